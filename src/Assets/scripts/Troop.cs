/*
 * Moves a troop between a hidden spot beside its own barracks and the field. unhide records the
 * firepower, clears fired and shows the troop. fromDeathToHidden parks it at its side's hide
 * offset and resets it and its animation to walking.
 */
using UnityEngine;

/// <summary>
/// Base of every unit on the battlefield: kept hidden beside its barracks until a sale unhides it.
/// </summary>
public class Troop : MonoBehaviour {
	
	public GameObject troop;
	public GameObject myRacks;
	public GameObject enemyRacks;
	public GameObject border;
	
	public bool isLeft;
	public bool hidden = true;
	public bool fired;
	
	public int weaponType;
	public int currentState;
	public int deathCounter;
	
	public float xMove;
	public float yMove;
	public float zMove;
	public float imageXScale;
	public float imageYScale;
	public float firepower;
	
	public Vector3 xUnhideVector;
	public Vector3 appropriateScale;
	public Vector3 aPosition;
	public Vector3 yVar;
	
	public SoldierSpritesheet animation;
	
	public void unhide(float pFirePower){
		firepower = pFirePower;
		fired = false;
		fromHiddenToShown();
	}
	
	public void fromHiddenToShown(){
		SoundSystem.unitCreated(weaponType);
		
		// The shown spot is the barracks plus the unhide, reset and yVar offsets. The z is then
		// shifted by zMove through the aPosition field.
		troop.transform.position = myRacks.transform.position + xUnhideVector + Parameter.TROOP_RESET_VECTOR + yVar;
		
		aPosition.Set(troop.transform.position.x, troop.transform.position.y, troop.transform.position.z + zMove);
		troop.transform.position = aPosition;
		hidden = false;
	}
	
	public void fromDeathToHidden(){
		if(isLeft){
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT;
		}else{
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_RIGHT;
		}
		
		currentState = Parameter.TROOP_WALKING;
		animation.currentAnimation = Parameter.TROOP_WALKING;
		hidden = true;
	}
}
