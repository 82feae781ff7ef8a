/*
 * Maps a 0–100 value to a BuildingSpritesheet frame.
 */
using UnityEngine;

public class BuildingProgress : MonoBehaviour {


	/*
	 * Constructor	
	 */
	public void init(float pValue){
		setStatus(pValue);
	}
	/*
	 * Methods
	 */
	public void setStatus(float pValue){
		int index = (int)pValue/10;
		// Worked example: 0 gives frame 2, 50 gives frame 5, 100 gives frame 8.
		index=(1+index)/4*4+(10-index)%4;
		gameObject.GetComponent<BuildingSpritesheet>().updateTiling(index);
	}
}
