/*
 * Drives one side's city crowd visuals from a population value and that side's bomb flag. init
 * looks up the scene objects by side-specific name: people parts, walking people, cars, protesters
 * and 13 fires. It must run before UpdateStatus, and every name must exist in the scene.
 * UpdateStatus runs each update. At high population, or during bombing, it shows the city scene.
 * Otherwise it hides the city and shows a protest crowd whose size and material follow population
 * tiers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class People : MonoBehaviour {
	private GameObject aPeoplePart1;
	private GameObject aPeoplePart2;
	private GameObject aPeoplePart3;
	private ArrayList aWalkingPeople;
	private ArrayList aCars;
	private ArrayList aFire;
	private GameObject aProtestCrowd;
	private List<GameObject> aProtesters;
	private Material protestIdle2;
	private Material protestIdle3;
	private Material protestIdle4;
	/// <summary>
	/// Selects the right-side ("R") scene objects in init. It also selects which GameLoop bomb flag
	/// applies.
	/// </summary>
	private bool bIsR;
	private bool bBombAlert;
	public People()
	{
	}
	public void init(bool pIsR, Material pProtestIdle2, Material pProtestIdle3, Material pProtestIdle4)
	{
		aWalkingPeople = new ArrayList();
		aCars = new ArrayList ();
		aProtesters = new List <GameObject>();
		aFire = new ArrayList();
		protestIdle2 = pProtestIdle2;
		protestIdle3 = pProtestIdle3;
		protestIdle4 = pProtestIdle4;
		bIsR = pIsR;
		if(bIsR){
			aPeoplePart1 = GameObject.Find("PeopleRPart1");
			aPeoplePart2 = GameObject.Find("PeopleRPart2");
			aPeoplePart3 = GameObject.Find("PeopleRPart3");
			// Each index adds two walkers, a male and a female, so the list holds twice
			// PEOPLE_WALKING_COUNT entries.
			for ( int i = 1; i <= Parameter.PEOPLE_WALKING_COUNT; i++){
				aWalkingPeople.Add (GameObject.Find("PersonMR_" + i));
				aWalkingPeople.Add (GameObject.Find("PersonFR_" + i));
			}
			for ( int i = 1; i <= Parameter.CAR_COUNT; i++){
				aCars.Add (GameObject.Find("CarR_" + i));
			}
			aProtestCrowd = GameObject.Find("PeopleProtestR");
			for(int i = 1; i <= Parameter.PEOPLE_PROTESTER_COUNT; i++){
				aProtesters.Add( GameObject.Find("ProtestersR_"+i));
			}
			for ( int i = 1; i <= 13; i++){
				aFire.Add (GameObject.Find("FireR_" + i));
			}
		}else{
			aPeoplePart1 = GameObject.Find("PeopleLPart1");
			aPeoplePart2 = GameObject.Find("PeopleLPart2");
			aPeoplePart3 = GameObject.Find("PeopleLPart3");
			for ( int i = 1; i <= Parameter.PEOPLE_WALKING_COUNT; i++){
				aWalkingPeople.Add (GameObject.Find("PersonML_" + i));
				aWalkingPeople.Add (GameObject.Find("PersonFL_" + i));
			}
			for ( int i = 1; i <= Parameter.CAR_COUNT; i++){
				aCars.Add (GameObject.Find("CarL_" + i));
			}
			aProtestCrowd = GameObject.Find("PeopleProtestL");
			for(int i = 1; i <= Parameter.PEOPLE_PROTESTER_COUNT; i++){
				aProtesters.Add( GameObject.Find("ProtestersL_"+i));
			}
			for ( int i = 1; i <= 13; i++){
				aFire.Add (GameObject.Find("FireL_" + i));
			}
		}
		
		foreach (GameObject walkingPerson in aWalkingPeople) {
			walkingPerson.GetComponent<Person>().init();
		}
		
		foreach (GameObject car in aCars) {
			// Cars are driven through the same Person component as walkers.
			car.GetComponent<Person>().init();
		}
		
		// The protest crowd starts hidden until UpdateStatus decides otherwise.
		aProtestCrowd.renderer.enabled = false;
	}
	
	public void UpdateStatus(float pPopulation, bool pbombing){
		bBombAlert = false;
		if( !bIsR && GameLoop.leftIsBombed ||
		   bIsR && GameLoop.rightIsBombed){
			bBombAlert = true;
		}
		
		// All protesters are hidden first, so each branch below only has to enable the ones it
		// wants.
		foreach (GameObject protester in aProtesters) {
			protester.renderer.enabled = false;
		}


		// A bomb alert forces this branch whatever the population is. The city parts and cars are
		// hidden, walkers switch from walking to running, and fires are shown.
		if( pPopulation >= Parameter.PEOPLE_IDLE_2 || bBombAlert) {
			aPeoplePart1.renderer.enabled = !bBombAlert;
			aPeoplePart2.renderer.enabled = !bBombAlert;
			aPeoplePart3.renderer.enabled = !bBombAlert;
			
			foreach (GameObject walkingPerson in aWalkingPeople) {
				if( bBombAlert){
					walkingPerson.GetComponent<Person>().run();
				}else{
					walkingPerson.GetComponent<Person>().walk();
				}
				walkingPerson.renderer.enabled = true;
				// The walk cycle advances every update in this branch, whether the person is
				// walking or running.
				walkingPerson.GetComponent<Person>().UpdateWalkCycle();
			}

			foreach (GameObject car in aCars) {
				car.renderer.enabled = !bBombAlert;
				// Cars keep cycling even while hidden by a bomb alert.
				car.GetComponent<Person>().UpdateWalkCycle();
			}

			
			aProtestCrowd.renderer.enabled = false;
			foreach( GameObject fire in aFire){
				fire.renderer.enabled = bBombAlert;
			}
		}else{

			foreach (GameObject fire in aFire) {
				fire.renderer.enabled = false;
			}
			foreach (GameObject walkingPerson in aWalkingPeople) {
				walkingPerson.renderer.enabled = false;
			}
			foreach (GameObject car in aCars) {
				car.renderer.enabled = false;
			}
			aPeoplePart1.renderer.enabled = false;
			aPeoplePart2.renderer.enabled = false;
			aPeoplePart3.renderer.enabled = false;
			
			aProtestCrowd.renderer.enabled = true;
			// Three protesters are always visible in the protest branch. The tiers below add to
			// them and choose the crowd material.
			aProtesters[0].renderer.enabled = true;
			aProtesters[1].renderer.enabled = true;
			aProtesters[2].renderer.enabled = true;
			if (pPopulation >= Parameter.PEOPLE_IDLE_3) {
				aProtesters[0].renderer.enabled = true;
				aProtesters[1].renderer.enabled = true;
				aProtesters[2].renderer.enabled = true;
				aProtesters[3].renderer.enabled = true;
				aProtesters[4].renderer.enabled = true;
				aProtestCrowd.renderer.material = protestIdle2;
			} else if (pPopulation >= Parameter.PEOPLE_IDLE_4) {
				aProtesters[0].renderer.enabled = true;
				aProtesters[1].renderer.enabled = true;
				aProtesters[2].renderer.enabled = true;
				aProtesters[3].renderer.enabled = true;
				aProtesters[4].renderer.enabled = true;
				aProtesters[5].renderer.enabled = true;
				// Indexing up to 6 needs at least seven protesters to have been found in init.
				aProtesters[6].renderer.enabled = true;
				aProtestCrowd.renderer.material = protestIdle3;
			} else {
				// The final tier shows every protester found in init and uses the protestIdle4
				// crowd material.
				foreach (GameObject protester in aProtesters) {
					protester.renderer.enabled = true;
				}
				aProtestCrowd.renderer.material = protestIdle4;
			}
		}
	}
}
