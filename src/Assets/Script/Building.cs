/*
 * Shows one of four damage frames on the object's BuildingSpritesheet according to aStatus,
 * applied on Start and whenever setStatus is called.
 */
using UnityEngine;

public class Building : MonoBehaviour {
	public int aStatus;
	
	// Use this for initialization
	void Start () {
		setStatus(aStatus);
	}
	
	public void setStatus(int pStatus){
		aStatus=pStatus;
		// Frames are not in damage order: none uses 2, low 3, medium 0, high 1. Any other status
		// leaves the frame unchanged.
		if(aStatus==Parameter.BUILDING_NO_DMG)
			gameObject.GetComponent<BuildingSpritesheet>().updateTiling(2);
		else if(aStatus==Parameter.BUILDING_LOW_DMG)
			gameObject.GetComponent<BuildingSpritesheet>().updateTiling(3);
		else if(aStatus==Parameter.BUILDING_MEDIUM_DMG)
			gameObject.GetComponent<BuildingSpritesheet>().updateTiling(0);
		else if(aStatus==Parameter.BUILDING_HIGH_DMG)
			gameObject.GetComponent<BuildingSpritesheet>().updateTiling(1);
	}
}
