/*
 * Shows one frame of a grid sprite sheet by scaling and offsetting the shared material's main
 * texture, and passes touches to a PopUp once setClickable has enabled it.
 */
using UnityEngine;

public class FixedSpritesheet : MonoBehaviour {
	public int columns = 1; 	// Number of columns in sprite sheet
	public int rows = 1;     	// Number of rows in sprite sheet
	public float framesPerSecond = 1f;
	
	private bool bClickable;
	private PopUp aPopUp;
	
	void Start () 
	{
		// Set the texture scale
		Vector2 newScale = new Vector2 ( 1.0f / columns, 1.0f / rows );
		// Changing sharedMaterial affects every renderer that uses this material, not just this
		// object.
		renderer.sharedMaterial.SetTextureScale ("_MainTex", newScale);
	}
	
	public void setPopUp( PopUp pPopUp)
	{
		aPopUp = pPopUp;
	}
	
	public void setClickable( bool pClickable)
	{
		bClickable = pClickable;
	}
	
	public void wasTouched ()
	{
		if ( bClickable && renderer.enabled)
		{
			// setPopUp must have been called before a touch arrives while clickable and visible.
			aPopUp.popClicked();
		}
	}
	
	public void updateTiling (int pIndex)
	{
		// Swaps indices 0 to 4 with 5 to 9; any other index passes through unchanged.
		switch ( pIndex)
		{
			case 0:
				pIndex =5;
				break;
			case 1:
				pIndex = 6;
				break;
			case 2:
				pIndex = 7;
				break;
			case 3:
				pIndex = 8;
				break;
			case 4:
				pIndex = 9;
				break;
			case 5:
				pIndex = 0;
				break;
			case 6:
				pIndex = 1;
				break;
			case 7:
				pIndex= 2;
				break;
			case 8:
				pIndex = 3;
				break;
			case 9:
				pIndex = 4;
				break;
		}
		// With columns 5 and rows 2, index 1 becomes 6, so x is 1.2 minus 1, which is 0.2, and y
		// is 1 divided by 2, which is 0.5.
		Vector2 newOffSet = new Vector2( ((float)pIndex / columns) - pIndex / columns, (float)(pIndex / columns) / rows);
		renderer.sharedMaterial.SetTextureOffset("_MainTex", newOffSet); 
	}
}
