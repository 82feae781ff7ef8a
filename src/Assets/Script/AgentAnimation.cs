/*
 * Drives an agent sprite as a small state machine: currentState indexes allAnimations to pick the
 * active AgentSpritesheet, whose material is copied onto this renderer. changeState requests a
 * state, and updateAgentStatus runs each frame. Once the current clip finishes, updateAgentStatus
 * picks the next clip, then advances the tiling. The bIsR flag from init picks which nation's
 * popup flashes when an offer waits too long.
 */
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
		// The previously assigned sheet is marked done before the switch, so currentAnimations
		// must already be set before init runs.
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
			// Going from start to offer does not switch sheets yet. The start sheet plays its
			// drop-cigarette clip, and updateAgentStatus moves to the offer sheet when that clip
			// ends.
			if(currentState==Parameter.AGENT_START && newState==Parameter.AGENT_OFFER)			{
				currentAnimations.currentAnimation=Parameter.AGENT_DROPS_CIGARETTE;			}	
			else{
				currentState=newState;
				currentAnimations=allAnimations.ElementAt(currentState);
				renderer.material=currentAnimations.renderer.material;
			}
		}
		else if(newState==Parameter.AGENT_OFFER){
			currentAnimations.currentAnimation=Parameter.AGENT_MAKES_OFFER;
		}
		
		currentAnimations.resetAnimation();
	}
	
	public void updateAgentStatus(){
		if(currentAnimations.isDone){
			switch (currentState){
				case Parameter.AGENT_START:
					// While smoking, each finished clip picks smoking with odds of 1 in
					// AGENT_SMOKE_FREQUENCY_INVERSE, and holding otherwise. Any other finished
					// clip leads on to the offer state.
					if(currentAnimations.currentAnimation==Parameter.AGENT_SMOKES||currentAnimations.currentAnimation==Parameter.AGENT_HOLDS_CIGARETTE){
						if(Random.Range(0,Parameter.AGENT_SMOKE_FREQUENCY_INVERSE)==0)
							currentAnimations.currentAnimation=Parameter.AGENT_SMOKES;
						else
							currentAnimations.currentAnimation=Parameter.AGENT_HOLDS_CIGARETTE;
						currentAnimations.resetAnimation();
					}
					else{
						currentState=Parameter.AGENT_OFFER;
						currentAnimations=allAnimations.ElementAt(currentState);
						currentAnimations.currentAnimation=Parameter.AGENT_MAKES_OFFER;
						renderer.material=currentAnimations.renderer.material;
					}
					break;
				case Parameter.AGENT_OFFER: 
					if(currentAnimations.currentAnimation==Parameter.AGENT_MAKES_OFFER){
						// offerWaiting is zeroed by PopUp on each accepted sale. Past the limit,
						// the offer turns impatient and this side's popup highlight flashes.
						if(offerWaiting>Parameter.AGENT_WAITING_LIMIT){
							currentAnimations.currentAnimation=Parameter.AGENT_IMPATIENT_OFFER;
							if(bIsR){
								GameLoop.rNation.aPopUp.flash();
							}
							else{
								GameLoop.lNation.aPopUp.flash();
							}
						}
						else
							currentAnimations.currentAnimation=Parameter.AGENT_HOLDS_OFFER;
					}
					break;
				case Parameter.AGENT_COMPETITOR: 
					currentState=Parameter.AGENT_IDLE;
					currentAnimations=allAnimations.ElementAt(currentState);
					renderer.material=currentAnimations.renderer.material;
					// Random.Range with ints excludes its upper bound, so the idle clip runs from
					// 0 to AGENT_IDLE_SIZE-1.
					currentAnimations.currentAnimation=Random.Range(0,Parameter.AGENT_IDLE_SIZE);
					break;
				
			}
			currentAnimations.resetAnimation();
		}
		currentAnimations.updateTiling();
	}
}
