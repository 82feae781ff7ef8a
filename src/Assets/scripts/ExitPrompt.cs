/*
 * Shows and hides an exit confirmation box with its text and yes/no buttons, and grows the box
 * open when it is shown. init must run first to find the objects and record their position and
 * scale; pop starts the grow, and repeated updateStatus calls apply it.
 */
using UnityEngine;

public class ExitPrompt : MonoBehaviour
{
	public GameObject aBox;
	public bool bVisible;
	
	private Vector3 aInitialPosition;
	private Vector3 aHiddenPosition;
	private Vector3 aInitialSize;
	private Vector3 aTmpSize;
	
	private bool bPop;
	
	private Renderer aText;
		
	private Renderer aYesButton;
	private Renderer aYesText;
	
	private Renderer aNoButton;
	private Renderer aNoText;
	
	public void init()
	{
		aBox = GameObject.Find("ExitPrompt");
		
		aHiddenPosition = aInitialPosition = aBox.transform.localPosition;
		// The hidden copy is pushed back to z 200.
		aHiddenPosition.z = 200.0f;
		
		aText = GameObject.Find("ExitText").renderer;
		
		aYesButton = GameObject.Find("YesButton").renderer;
		aYesText = GameObject.Find("Yes").renderer;
		
		aNoButton = GameObject.Find("NoButton").renderer;
		aNoText = GameObject.Find("No").renderer;
		
		bVisible = false;
		
		aInitialSize = aBox.transform.localScale;
		aTmpSize = new Vector3(aInitialSize.x/100, aInitialSize.y, aInitialSize.z/100);
		
		bPop = false;
	}
	
	public void updateStatus()
	{
		if(bVisible)
		{
			aBox.transform.localPosition = aInitialPosition;
			
			if(bPop)
			{
				// Adds a twentieth per call: from 0.01 of full width, 20 calls reach 1.01, so the
				// check below clamps to the initial scale.
				aTmpSize.x += aInitialSize.x/20;
				aTmpSize.z += aInitialSize.z/20;
				aBox.transform.localScale = aTmpSize;
				
				if(aBox.transform.localScale.x >= aInitialSize.x)
				{
					bPop = false;
					aBox.transform.localScale = aInitialSize;
				}
			}
		}
		else
		{
			aBox.transform.localPosition = aHiddenPosition;
		}
		
		aBox.renderer.enabled = bVisible;
		
		aText.enabled = aYesButton.enabled = aYesText.enabled = aNoButton.enabled = aNoText.enabled = bVisible;
	}
	
	public void pop()
	{
		// Restarts the grow from one hundredth on every pop.
		aTmpSize.x = aInitialSize.x/100;
		aTmpSize.z = aInitialSize.z/100;
		
		bPop = bVisible = true;
	}
}
