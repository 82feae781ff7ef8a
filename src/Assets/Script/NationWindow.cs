/*
 * Slides a side panel in and out of view, right or left by bIsR, and swaps materials on its two
 * operation buttons and optional two help buttons. init finds the buttons by scene object name.
 * unhide or hide sets a direction, and updateVisual must then be called each frame to move the
 * panel until its x passes the target. The help buttons form a toggle pair in which at most one is
 * active.
 */
using UnityEngine;

public class NationWindow : MonoBehaviour {
	/*
	 * Variables
	 */
	public bool bIsR;
	//Description
	public TextMesh aDescription;
	
	//Operation Selelction Buttons
	public Material aButtonActive;
	public Material aButtonDeactive;
	public Material aButtonSelected;
	
	public Material aHelpButtonActive;
	public Material aHelpButtonDeactive;
	public bool bHelpActive1;
	public bool bHelpActive2;
	
	GameObject aButton1;
	GameObject aButton2;
	
	GameObject aHelpButton1;
	GameObject aHelpButton2;
	
	//Position
	float aPosition;
	
	//Motion.
	float aSpeed;
	
	//State.
	bool bMoveToShow;
	bool bMoveToHide;
	
	public bool button1Pressed;
	public bool button2Pressed;
	
	/*
	 * Constructor
	 */
	
	// Use this for initialization
	public void init (string pButton1, string pHelpButton1, string pButton2,string pHelpButton2) {
		aButton1=GameObject.Find(pButton1);
		aButton2=GameObject.Find(pButton2);
		aHelpButton1=GameObject.Find(pHelpButton1);
		aHelpButton2=GameObject.Find(pHelpButton2);
		
	}
	public void init (string pButton1, string pButton2) {
		aButton1=GameObject.Find(pButton1);
		aButton2=GameObject.Find(pButton2);		
	}
	
	/*
	 * Methods
	 */
	
	public void unhide(){
		// Speed restarts at the initial value, and updateVisual subtracts NATION_WINDOW_SPEED on
		// every call, so each slide slows as it goes.
		aSpeed=Parameter.NATION_WINDOW_SPEED_INIT;
		bMoveToShow=true;
		bMoveToHide=false;
	}
	
	public void hide(){
		aSpeed=Parameter.NATION_WINDOW_SPEED_INIT;
		bMoveToHide=true;
		bMoveToShow=false;
		
		// Hiding clears both help toggles. The null checks cover the two-name init overload, which
		// never sets the help buttons.
		bHelpActive1=false;
		bHelpActive2=false;
		if(aHelpButton1!=null)
			aHelpButton1.renderer.material=aHelpButtonDeactive;
		if(aHelpButton2!=null)
			aHelpButton2.renderer.material=aHelpButtonDeactive;
		
	}
	
	public void updateVisual(){
		// aSpeed is decremented on every call, moving or not, and only unhide or hide reset it.
		aSpeed-=Parameter.NATION_WINDOW_SPEED;
		
		if(bMoveToShow){
			// The right panel shows by moving toward smaller x and the left toward larger x. Each
			// stops only after its x crosses the visible position, so it can overshoot by up to
			// one step.
			if(bIsR){
				if(transform.position.x>=Parameter.RNATION_WINDOW_VISIBLE_POSITION){
					transform.Translate(-aSpeed,0f,0f);
					
				}
				else
					bMoveToShow=false;
			}
			else{
				if(transform.position.x<=Parameter.LNATION_WINDOW_VISIBLE_POSITION){
					transform.Translate(aSpeed,0f,0f);
				
				}
				else
					bMoveToShow=false;
			}
		}
		
		// Hiding mirrors showing: each side moves the opposite way until it passes its hidden
		// position.
		if(bMoveToHide){
			if(bIsR){
				if(transform.position.x<=Parameter.RNATION_WINDOW_HIDDEN_POSITION){
					transform.Translate(aSpeed,0f,0f);
			
				}
				else
					bMoveToHide=false;
			}
			else{
				if(transform.position.x>=Parameter.LNATION_WINDOW_HIDDEN_POSITION){
					transform.Translate(-aSpeed,0f,0f);
			
				}
				else
					bMoveToHide=false;
			}
		}
	}
	
	public void setButton1(bool pActive){
		if(pActive){
			aButton1.renderer.material=aButtonActive;
		}
		else{
			aButton1.renderer.material=aButtonDeactive;
		}
	}
	
	public void setButton2(bool pActive){
		if(pActive){
			aButton2.renderer.material=aButtonActive;
		}
		else{
			aButton2.renderer.material=aButtonDeactive;
		}
	}
	/// <summary>
	/// Activating one help button deactivates the other, and clicking an active one turns it off.
	/// </summary>
	public void helpButton1Clicked(){
		if(!bHelpActive1){
			aHelpButton1.renderer.material=aHelpButtonActive;
			aHelpButton2.renderer.material=aHelpButtonDeactive;
			bHelpActive2=false;
			bHelpActive1=true;
		}
		else{
			aHelpButton1.renderer.material=aHelpButtonDeactive;
			bHelpActive1=false;
		}
	}
	public void helpButton2Clicked(){
		if(!bHelpActive2){
			aHelpButton2.renderer.material=aHelpButtonActive;
			aHelpButton1.renderer.material=aHelpButtonDeactive;
			bHelpActive1=false;
			bHelpActive2=true;
		}
		else{
			aHelpButton2.renderer.material=aHelpButtonDeactive;
			bHelpActive2=false;
		}
	}
	public void button1Clicked(){
		aButton1.renderer.material=aButtonSelected;
	}
	public void button2Clicked(){
		aButton2.renderer.material=aButtonSelected;
	}
	
	public void setDescription(string pDescription){
		aDescription.text=pDescription;
	}
	
}
