/*
 * Runs one nation's sale offer bubble: it grows while an offer is pending, shows the price at full
 * size, and performs the weapon sale when clicked. init binds the side's scene objects by name,
 * using the R or L suffix from the nation's bIsR, and must run before the other methods. pop sets
 * the amount and whether the bubble grows. popUpdate runs each frame to animate the growth, the
 * flying dollar signs and the combo timer. popClicked builds a combo streak, clears the opposing
 * popup's streak, moves money to GameLoop.factory with combo bonuses, adds to the death tolls and
 * sets the delay before the next pop.
 */
using UnityEngine;

public class PopUp : MonoBehaviour {
	/*
	 * Variables
	 */
	//constant
	Nation aMyNation;
	
	//for Click Counter
	public int aAmount;
	float aRate;
	
	//for Pop amount
	public TextMesh aNumber;
	/// <summary>
	/// Frames since the last accepted click. popUpdate increments it and compares it with popDelay
	/// and POPUP_DOLLAR_SIGN_DELAY.
	/// </summary>
	int counter;
	/// <summary>
	/// Frames the bubble stays hidden after a click, set in popClicked from the fire power gap.
	/// </summary>
	int popDelay;
	bool aShouldPop;
	
	//for Dollar Sign.
	public GameObject aDollarSign;
	Vector3 aInitialDollarSignScale;
	public Vector3 aDollarSignPos;
	public Material aGreenDollar;
	public Material aRedDollar;
	public bool bCompetitorDollar;
	
	//for Combo Counter & Streak.
	GameObject comboNumber;
	/// <summary>
	/// Current click streak. The other side's popup zeroes it whenever that side sells.
	/// </summary>
	public int aComboValue;
	/// <summary>
	/// Frames since the last click. Once it reaches COMBO_TIME, popUpdate ends the streak.
	/// </summary>
	int aComboCounter;
	GameObject aComboDollarSign1;
	GameObject aComboDollarSign2;
	GameObject aComboDollarSign3;
	GameObject aComboDollarSign4;
	
	Vector3 aComboDollarSign1Pos;
	Vector3 aComboDollarSign2Pos;
	Vector3 aComboDollarSign3Pos;
	Vector3 aComboDollarSign4Pos;
	
	//for Highlight.
	GameObject aHighLight;
	
	public bool bDrewFirstBlood;
	
	/*
	 * Constructor
	 */
	
	// Use this for initialization
	public void init (Nation pMyNation) {
		
		aMyNation = pMyNation;
		if(aMyNation.bIsR){
			comboNumber=GameObject.Find("ComboR");
			aNumber=GameObject.Find("OfferR").GetComponent<TextMesh>();
			aComboDollarSign1 = GameObject.Find("PopUpDollarR1");
			aComboDollarSign2 = GameObject.Find("PopUpDollarR2");
			aComboDollarSign3 = GameObject.Find("PopUpDollarR3");
			aComboDollarSign4 = GameObject.Find("PopUpDollarR4");
			aHighLight= GameObject.Find("PopUpRHighLight");
		}
		else{
			comboNumber=GameObject.Find("ComboL");
			aNumber=GameObject.Find("OfferL").GetComponent<TextMesh>();
			aComboDollarSign1 = GameObject.Find("PopUpDollarL1");
			aComboDollarSign2 = GameObject.Find("PopUpDollarL2");
			aComboDollarSign3 = GameObject.Find("PopUpDollarL3");
			aComboDollarSign4 = GameObject.Find("PopUpDollarL4");
			aHighLight= GameObject.Find("PopUpLHighLight");
		}
		
		bCompetitorDollar=false;
		
		//Click
		counter = 0;
		popDelay = 0;
		aShouldPop=true;
		
		//Pop
		aNumber.renderer.enabled=false;
		Vector3 pos = aNumber.transform.position;
		pos.Set(transform.position.x, transform.position.y, Parameter.HIDDEN);
		aNumber.renderer.material.color=new Color(0.2f,0.2f,0.2f);
		
		//Dollar Sign
		aDollarSign.renderer.enabled=false;
		aComboDollarSign1.renderer.enabled=false;
		aComboDollarSign2.renderer.enabled=false;
		aComboDollarSign3.renderer.enabled=false;
		aComboDollarSign4.renderer.enabled=false;
		
		// The starting scale and positions are stored so popUpdate can snap the dollar signs back
		// after each fly-up and after a streak ends.
		aInitialDollarSignScale=aDollarSign.transform.localScale;
		
		aDollarSignPos = aDollarSign.transform.position;
		aComboDollarSign1Pos = aComboDollarSign1.transform.position;
		aComboDollarSign2Pos = aComboDollarSign2.transform.position;
		aComboDollarSign3Pos = aComboDollarSign3.transform.position;
		aComboDollarSign4Pos = aComboDollarSign4.transform.position;
		
		comboNumber.renderer.enabled=false;
		comboNumber.renderer.material.color=new Color(0.2f,0.5f,0.2f);
		aComboCounter=0;
		aComboValue=0;
		
		aHighLight.renderer.enabled=false;
	}
	
	/*
	 * Method.
	 */
	public void setInvisible(){
		aComboDollarSign4.renderer.enabled=aComboDollarSign3.renderer.enabled=aComboDollarSign2.renderer.enabled=aComboDollarSign1.renderer.enabled=false;
	}
	public void pop(bool pShouldPop, int pAmount){
		
		aAmount=pAmount;
		
		// A non-positive amount forces no pop.
		if(aAmount<=0)
			pShouldPop=false;
		
		aShouldPop=pShouldPop;
		
		// Not popping zeroes the growth rate and resets the scale to 1, so the next pop grows from
		// the base size.
		if(!pShouldPop){
			aRate=0;
			transform.localScale= new Vector3(1f,1.0f,1f);
		}
	}
	public void popUpdate(){
		aHighLight.renderer.enabled=false;
		aNumber.renderer.enabled=false;
		
		// The bubble stays hidden until popDelay frames have passed since the last click. Growth
		// accelerates because aRate rises by POPUP_SIZE_RATE each frame and is added to the scale
		// while it is at or below POPUP_MAX_SIZE. After n frames the x scale has grown by
		// r+2r+…+nr, where r is the rate step.
		if(counter>=popDelay){	
			renderer.enabled=true;
			if(aShouldPop){
				aRate+=Parameter.POPUP_SIZE_RATE;
				
			}
			else
				renderer.enabled=false;
			if(aRate<=Parameter.POPUP_MAX_SIZE)
				transform.localScale +=new Vector3(aRate,0f,aRate/1.8f);
			
			//for show numbers
			if(aRate>=Parameter.POPUP_MAX_SIZE){
				aHighLight.renderer.enabled=true;
				aNumber.renderer.enabled=true;
				aNumber.text=aAmount.ToString();
			}
		}
		else
			renderer.enabled=false;
		
		//for dollar sign.
		if(aDollarSign.renderer.enabled&& !bCompetitorDollar){
			aDollarSign.transform.Translate(0f,0,0.7f);
			aComboDollarSign1.transform.Translate(0f,0,0.9f);
			aComboDollarSign2.transform.Translate(0f,0,1.0f);
			aComboDollarSign3.transform.Translate(0f,0,1.1f);
			aComboDollarSign4.transform.Translate(0f,0,1.2f);
				
			if(counter>Parameter.POPUP_DOLLAR_SIGN_DELAY){
				aDollarSign.renderer.enabled=false;
				aDollarSign.transform.position=aDollarSignPos;
				aComboDollarSign1.renderer.enabled=false;
				aComboDollarSign2.renderer.enabled=false;
				aComboDollarSign3.renderer.enabled=false;
				aComboDollarSign4.renderer.enabled=false;
				
				aComboDollarSign1.transform.position=aComboDollarSign1Pos;
				aComboDollarSign2.transform.position=aComboDollarSign2Pos;
				aComboDollarSign3.transform.position=aComboDollarSign3Pos;
				aComboDollarSign4.transform.position=aComboDollarSign4Pos;
			}
		}
		
		// The streak ends when COMBO_TIME frames pass without a click or when it exceeds
		// COMBO_STREAK_LEVEL_3. Ending it also restores the dollar sign's scale and hides the
		// multiplier.
		if(aComboCounter>=Parameter.COMBO_TIME||aComboValue>Parameter.COMBO_STREAK_LEVEL_3){
			aComboValue=0;
			aDollarSign.transform.localScale=aInitialDollarSignScale;
			comboNumber.renderer.enabled=false;
		}
		else
			aComboCounter++;
			
		// The "x" multiplier text appears only from a streak of 2.
		if(aComboValue>1){
			comboNumber.renderer.enabled=true;
			comboNumber.GetComponent<TextMesh>().text="x"+aComboValue.ToString();
		}
		counter++;
	}
	
	public void popClicked(){
		// Clicks count only while the bubble is visible and aRate has reached the
		// POPUP_CLICKABLE_SIZE fraction of the maximum.
		if(renderer.enabled&&aRate>=Parameter.POPUP_CLICKABLE_SIZE*Parameter.POPUP_MAX_SIZE){
			if(aMyNation.bIsR){
				// A sale on this side breaks the other side's streak.
				GameLoop.lNation.aPopUp.aComboValue=0;
			}
			else{
				GameLoop.rNation.aPopUp.aComboValue=0;
			}
			
			//raise combo.
			aComboCounter=0;
			aComboValue++;
			
			// Each click from the second one on enlarges the dollar sign by
			// aComboValue*COMBO_SCALE_INCREASE, so the growth accumulates. A streak of 3 has added
			// 2+3 = 5 steps.
			if(aComboValue>1)
				aDollarSign.transform.localScale +=new Vector3(aComboValue*Parameter.COMBO_SCALE_INCREASE,0f,aComboValue*Parameter.COMBO_SCALE_INCREASE);
			
			// The first accepted click of the game, on either side, sets the shared
			// GameLoop.bFirstBlood flag and plays the war-start sound once. bDrewFirstBlood
			// records that this side made it.
			if(!GameLoop.bFirstBlood){
				SoundSystem.warStarts();
				GameLoop.bFirstBlood=true;
				bDrewFirstBlood=true;
			}
			
			//change dollar sign to green dollar sign when selling.
			aDollarSign.renderer.enabled=true;
			
			// Streak levels add extra flying signs: two at level 1 and all four at level 2.
			if(aComboValue>=Parameter.COMBO_STREAK_LEVEL_1){
				aComboDollarSign1.renderer.enabled=true;
				aComboDollarSign2.renderer.enabled=true;
			}
			if(aComboValue>=Parameter.COMBO_STREAK_LEVEL_2){
				aComboDollarSign3.renderer.enabled=true;
				aComboDollarSign4.renderer.enabled=true;
			}
			aDollarSign.renderer.material=aGreenDollar;
			SoundSystem.clickMoneyPop(aMyNation.bIsR);

			// counter restarts, so the bubble stays hidden for popDelay frames.
			counter=0;
			//this prevents multiple clicks
			if(aMyNation.bIsR){
				// If the opponent's expected net fire power exceeds this side's by at least 1
				// after truncation, the base delay is divided by the integer gap, so a bigger gap
				// means a shorter wait. With a base of 60 and a gap of 3.7, the delay is 60/3 =
				// 20. Otherwise the full base delay applies.
				if((int)(GameLoop.lNation.aExpectedNetFirePower-GameLoop.rNation.aExpectedNetFirePower)>0)
					popDelay = Parameter.POPUP_BASE_DELAY/(int)Mathf.Abs(GameLoop.lNation.aExpectedNetFirePower-GameLoop.rNation.aExpectedNetFirePower);
				else
					popDelay = Parameter.POPUP_BASE_DELAY;
			
				// The factory's right-side weapon becomes this nation's weapon and is marked sold.
				// offerDeal then receives it, the opponent's weapon and the right side's territory
				// lost.
				GameLoop.rNation.aWeapon = GameLoop.factory.aRWeapon;
				GameLoop.rNation.aWeapon.setStatus(Parameter.WEAPON_SOLD);
				GameLoop.rNation.offerDeal(GameLoop.factory.aRWeapon,GameLoop.lNation.aWeapon,GameLoop.border.calculatePercentageTerritoryLost(true));
			
				// This restarts the wait count that AgentAnimation compares with
				// AGENT_WAITING_LIMIT.
				GameLoop.rNation.agent.offerWaiting=0;
			
				// Money moves only if hadWeaponSold confirms the sale. The nation's economy drops
				// by aAmount, and the factory gains aAmount plus the truncated bonus for the
				// highest streak level reached. With an amount of 100 and a level-2 multiplier of
				// 0.5, the factory gains 150.
				if(GameLoop.rNation.hadWeaponSold(GameLoop.factory.aRWeapon)){
					GameLoop.rNation.aEconomy-=aAmount;
					GameLoop.factory.aMoney+=aAmount;
					GameLoop.factory.gainedMoneyFromRed+=aAmount;
					
					if(aComboValue>=Parameter.COMBO_STREAK_LEVEL_3){
						GameLoop.factory.aMoney+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_3);
						GameLoop.factory.gainedMoneyFromRed+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_3);
					}
					else if(aComboValue>=Parameter.COMBO_STREAK_LEVEL_2){
						GameLoop.factory.aMoney+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_2);
						GameLoop.factory.gainedMoneyFromRed+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_2);
					}
					else if(aComboValue>=Parameter.COMBO_STREAK_LEVEL_1){
						GameLoop.factory.aMoney+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_1);
						GameLoop.factory.gainedMoneyFromRed+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_1);
					}
					GameLoop.factory.updateStatus();
				}
				
				// Civilian deaths are a random draw by weapon type. Int Random.Range excludes its
				// upper bound, so a pistol adds 0 to 2. WMD also adds to the military toll.
				if(GameLoop.rNation.aWeapon.aType==Parameter.PISTOL)
					GameLoop.aDeathToll+=Random.Range(0,3); //about 1 civ deaht per sell at start
				if(GameLoop.rNation.aWeapon.aType==Parameter.RIFLE)
					GameLoop.aDeathToll+=Random.Range(2,5);
				if(GameLoop.rNation.aWeapon.aType==Parameter.ARMORED_VEHICLES)
					GameLoop.aDeathToll+=Random.Range(5,20); 
				if(GameLoop.rNation.aWeapon.aType==Parameter.HELICOPTER)
					GameLoop.aDeathToll+=Random.Range(10,40); 
				if(GameLoop.rNation.aWeapon.aType==Parameter.AIRCRAFT)
					GameLoop.aDeathToll+=Random.Range(25,100); 
				if(GameLoop.rNation.aWeapon.aType==Parameter.MISSILE)
					GameLoop.aDeathToll+=Random.Range(50,200); 
				if(GameLoop.rNation.aWeapon.aType==Parameter.WMD){
					GameLoop.aDeathToll+=Random.Range(10000,1000000); 
					GameLoop.aMillitaryDeathToll+=Random.Range(10000,100000);
				}
				
				// Military deaths add (16 - type) times a draw from type+1 up to, but not
				// including, 2*(type+1). Type 2 gives 14 times 3 to 5.
				GameLoop.aMillitaryDeathToll+=(16-GameLoop.rNation.aWeapon.aType)*Random.Range(GameLoop.rNation.aWeapon.aType+1,(GameLoop.rNation.aWeapon.aType+1)*2);

			}//LEFT Nation Click it.
			else{
				// The left side mirrors the right, using the left factory weapon, the right side
				// as opponent and gainedMoneyFromBlue.
				if((int)(GameLoop.rNation.aExpectedNetFirePower-GameLoop.lNation.aExpectedNetFirePower)>0)
					popDelay = Parameter.POPUP_BASE_DELAY/(int)Mathf.Abs(GameLoop.rNation.aExpectedNetFirePower-GameLoop.lNation.aExpectedNetFirePower);
				else
					popDelay = Parameter.POPUP_BASE_DELAY;
			
				GameLoop.lNation.aWeapon = GameLoop.factory.aLWeapon;
				GameLoop.lNation.aWeapon.setStatus(Parameter.WEAPON_SOLD);
				GameLoop.lNation.offerDeal(GameLoop.factory.aLWeapon,GameLoop.rNation.aWeapon,GameLoop.border.calculatePercentageTerritoryLost(false));
			
				GameLoop.lNation.agent.offerWaiting=0;
			
				if(GameLoop.lNation.hadWeaponSold(GameLoop.factory.aLWeapon)){
					GameLoop.lNation.aEconomy-=aAmount;
					GameLoop.factory.aMoney+=aAmount;
					GameLoop.factory.gainedMoneyFromBlue+=aAmount;
					
					if(aComboValue>=Parameter.COMBO_STREAK_LEVEL_3){
						GameLoop.factory.aMoney+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_3);
						GameLoop.factory.gainedMoneyFromBlue+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_3);
					}
					else if(aComboValue>=Parameter.COMBO_STREAK_LEVEL_2){
						GameLoop.factory.aMoney+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_2);
						GameLoop.factory.gainedMoneyFromBlue+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_2);
					}
					else if(aComboValue>=Parameter.COMBO_STREAK_LEVEL_1){
						GameLoop.factory.aMoney+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_1);
						GameLoop.factory.gainedMoneyFromBlue+=(int)(aAmount*Parameter.COMBO_EXTRA_MONEY_LEVEL_1);
					}
					GameLoop.factory.updateStatus();
				}
				if(GameLoop.lNation.aWeapon.aType==Parameter.PISTOL)
					GameLoop.aDeathToll+=Random.Range(0,3); //about 1 civ deaht per sell at start
				if(GameLoop.lNation.aWeapon.aType==Parameter.RIFLE)
					GameLoop.aDeathToll+=Random.Range(2,5);
				if(GameLoop.lNation.aWeapon.aType==Parameter.ARMORED_VEHICLES)
					GameLoop.aDeathToll+=Random.Range(5,20); 
				if(GameLoop.lNation.aWeapon.aType==Parameter.HELICOPTER)
					GameLoop.aDeathToll+=Random.Range(10,40); 
				if(GameLoop.lNation.aWeapon.aType==Parameter.AIRCRAFT)
					GameLoop.aDeathToll+=Random.Range(25,100); 
				if(GameLoop.lNation.aWeapon.aType==Parameter.MISSILE)
					GameLoop.aDeathToll+=Random.Range(50,200); 
				if(GameLoop.lNation.aWeapon.aType==Parameter.WMD){
					GameLoop.aDeathToll+=Random.Range(10000,1000000); 
					GameLoop.aMillitaryDeathToll+=Random.Range(10000,100000);
				}
				
				// Here the factor is 17 - type, so type 2 gives 15 times 3 to 5.
				GameLoop.aMillitaryDeathToll+=(16-GameLoop.lNation.aWeapon.aType+1)*Random.Range(GameLoop.lNation.aWeapon.aType+1,(GameLoop.lNation.aWeapon.aType+1)*2);

			}
			
			//for tutorial
			GameLoop.tutorial.updateStatus();
		}
			
	}
	
	//ALERT!
	public void flash(){
		// A flash starts on the highlight only when none is running, so repeated calls do not
		// restart it.
		if(GameLoop.hasFlashStopped(aHighLight.renderer))
			GameLoop.flash(aHighLight.renderer);
	}
	
	//GAME OVER: Clean up Offer.
	public void gameOver(){
		// Game over hides only the price and combo text.
		aNumber.renderer.enabled=false;
		comboNumber.renderer.enabled=false;
	}
}
