using UnityEngine;

public class BuildingSpritesheet : MonoBehaviour {
	public int columns = 1; 	// Number of columns in sprite sheet
	public int rows = 1;     	// Number of rows in sprite sheet
	public int index;			// Frame shown
	
	void Start () 
	{
		// Set the texture scale
		Vector2 newScale = new Vector2 ( 1.0f / columns, 1.0f / rows );
		renderer.sharedMaterial.SetTextureScale ("_MainTex", newScale);
	}
	
	public void updateTiling (int pIndex)
	{
		index = pIndex;
		Vector2 newOffSet = new Vector2( ((float)pIndex / columns) - pIndex / columns, (float)(pIndex / columns) / rows);
		renderer.sharedMaterial.SetTextureOffset("_MainTex", newOffSet); 
	}
}
