using UnityEngine;

using System.Collections.Generic;
using System.Linq;

public class AgentAnimation : MonoBehaviour {

	/*
	 * Variable
	 */
	public int currentState;
	public AgentSpritesheet currentAnimations;
	public List<AgentSpritesheet> allAnimations;
	public int offerWaiting;
	
	bool bIsR;
	/*
	 * Constructor
	 */
	// Use this for initialization
	public void init (bool pBIsR) {
		currentAnimations.isDone=true;
		currentAnimations=allAnimations.ElementAt(currentState);
		renderer.material=currentAnimations.renderer.material;
		offerWaiting = 0;
		bIsR=pBIsR;
	}
	/*
	 * Method
	 */
	public void changeState(int newState){
		if(newState!=currentState){			
			if(currentState==0 && newState==1)			{
				currentAnimations.currentAnimation=2;			}	
			else{
				currentState=newState;
				currentAnimations=allAnimations.ElementAt(currentState);
				renderer.material=currentAnimations.renderer.material;
			}
		}
		else if(newState==1){
			currentAnimations.currentAnimation=0;
		}
		
		currentAnimations.resetAnimation();
	}
	
	public void updateAgentStatus(){
		if(currentAnimations.isDone){
			switch (currentState){
				case 0:
					if(currentAnimations.currentAnimation==0||currentAnimations.currentAnimation==1){
						if(Random.Range(0,20)==0)
							currentAnimations.currentAnimation=0;
						else
							currentAnimations.currentAnimation=1;
						currentAnimations.resetAnimation();
					}
					else{
						currentState=1;
						currentAnimations=allAnimations.ElementAt(currentState);
						currentAnimations.currentAnimation=0;
						renderer.material=currentAnimations.renderer.material;
					}
					break;
				case 1: 
					if(currentAnimations.currentAnimation==0){
						if(offerWaiting>2){
							currentAnimations.currentAnimation=2;
							if(bIsR){
								GameLoop.rNation.aPopUp.flash();
							}
							else{
								GameLoop.lNation.aPopUp.flash();
							}
						}
						else
							currentAnimations.currentAnimation=1;
					}
					break;
				case 2: 
					currentState=3;
					currentAnimations=allAnimations.ElementAt(currentState);
					renderer.material=currentAnimations.renderer.material;
					currentAnimations.currentAnimation=Random.Range(0,3);
					break;
				
			}
			currentAnimations.resetAnimation();
		}
		currentAnimations.updateTiling();
	}
}
