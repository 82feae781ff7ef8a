/*
 * Steps an explosion through its sheet's cells: Start scales the shared material to one cell, each
 * updateTiling call shows a cell and advances, and resetAnimation rewinds.
 */
using UnityEngine;

public class ExplosionSpritesheet : MonoBehaviour {
	
	//the explosion sheet, as Bomb sets it
	public int columns = 2;
	public int rows = 4;
	public int size = 8;
	public bool isDone;
	
	private int index;
	
	void Start () {
		Vector2 textureScale = new Vector2(1.0f / columns, 1.0f / rows);
		
		renderer.sharedMaterial.SetTextureScale ("_MainTex", textureScale);
	}
	
	public void resetAnimation(){
		index = 0;
		isDone = false;
	}
	
	public void updateTiling(){
		if(index >= size - 1){
			index = size - 1;
			isDone = true;
		}
		
		// Rows count from the top. With 2 columns and 4 rows, index 3 gives offset (0.5, 0.5).
		Vector2 offset = new Vector2((float)index / columns - (index / columns), 
		                             (rows - 1f) / rows - (float)(index / columns) / rows);
		renderer.sharedMaterial.SetTextureOffset("_MainTex", offset);
		if(!isDone) index++;
	}
}
