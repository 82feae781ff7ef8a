/*
 * Moves a missile sprite from a launch point toward a target, which may be moving, and resolves
 * the hit. init has to run first: it parks the missile at a hide position offset in z from its
 * barracks and sets up its own material copy and spritesheet. fromHiddenToShown launches it. Each
 * updatePosition call then runs updateAnimation, which refreshes the target position and checks
 * for impact, and the missile only steps forward while it is not exploding. fromExplodeToHidden
 * clears the flags so the missile can be launched again.
 */
using UnityEngine;

public class AircraftMissile : MonoBehaviour{
	
	private GameObject missile;
	private SoldierSpritesheet missileAnimation;
	public bool isActive;
	private bool isExploding;
	private Vector3 hideVector;
	
	private GameObject target;
	
	private Vector3 newPosition;
	private Vector3 targetPosition;
	
	private float xMove;
	private float yMove;
	private float zMove;
	private int moveCounter;
	
	public void init(GameObject m, bool isLeft, GameObject racks){
		missile = m;
		isActive = false;
		isExploding = false;
		// The hide position is the racks position shifted along z by MISSILE_Z_HIDER, and the
		// impact branch below moves the missile back to it.
		hideVector = new Vector3(racks.transform.position.x, racks.transform.position.y, racks.transform.position.z + Parameter.MISSILE_Z_HIDER);
		newPosition = new Vector3(hideVector.x, hideVector.y, hideVector.z);
		if(isLeft){
			// Instantiating the material gives this missile its own copy, so the texture offsets
			// that SoldierSpritesheet writes to sharedMaterial animate only this missile.
			missile.renderer.sharedMaterial = (Material) Instantiate(Battlefield.leftMissile);
		}else{
			missile.renderer.sharedMaterial = (Material) Instantiate(Battlefield.rightMissile);
		}
		
		// The settings are copied from the Battlefield template, so each missile keeps its own
		// frame index and done flag.
		missileAnimation = missile.AddComponent<SoldierSpritesheet>();
		missileAnimation.animationSize = Battlefield.animationMissile.animationSize;
		missileAnimation.animationStart = Battlefield.animationMissile.animationStart;
		missileAnimation.animationSpeed = Battlefield.animationMissile.animationSpeed;
		missileAnimation.columns = Battlefield.animationMissile.columns;
		missileAnimation.rows = Battlefield.animationMissile.rows;
		missileAnimation.framesPerSecond = Battlefield.animationMissile.framesPerSecond;
		missileAnimation.index = 11;
		missileAnimation.currentAnimation = 0;
		
		
		missile.transform.position = newPosition;
		
		xMove = 0;
		yMove = 0;
		zMove = 0;
		target = null;
		moveCounter = 0;
	}
	
	public void updatePosition(bool updateAnim){
		if(updateAnimation(updateAnim)){
			// Each axis moves by at most its speed per call and snaps onto the target when the gap
			// is smaller than that. With a speed of 8, a gap of 5 gives xMove 5 and a gap of -50
			// gives -8.
			if(Mathf.Abs(targetPosition.x - missile.transform.position.x) < Parameter.MISSILE_X_SPEED){ 
				xMove = targetPosition.x - missile.transform.position.x; 
			}else if(targetPosition.x - missile.transform.position.x < 0){ 
				xMove = -Parameter.MISSILE_X_SPEED;
			}else{
				xMove = Parameter.MISSILE_X_SPEED;
			}
			
			
			if(Mathf.Abs(targetPosition.y - missile.transform.position.y) < Parameter.MISSILE_Y_SPEED){ 
				yMove = targetPosition.y - missile.transform.position.y; 
			}else if(targetPosition.y - missile.transform.position.y < 0){ 
				yMove = -Parameter.MISSILE_Y_SPEED;
			}else{
				yMove = Parameter.MISSILE_Y_SPEED;
			}
			
			
			if(Mathf.Abs(targetPosition.z - missile.transform.position.z) < Parameter.MISSILE_Z_SPEED){ 
				zMove = targetPosition.z - missile.transform.position.z; 
			}else if(targetPosition.z - missile.transform.position.z < 0){ 
				zMove = -Parameter.MISSILE_Z_SPEED;
			}else{
				zMove = Parameter.MISSILE_Z_SPEED;
			}
			
			newPosition.Set(missile.transform.position.x + xMove, missile.transform.position.y + yMove, missile.transform.position.z + zMove);		
			missile.transform.position = newPosition;
			moveCounter++;
		}
	}
	
	public void fromExplodeToHidden(){
		newPosition.Set(hideVector.x, hideVector.y, hideVector.z);
		isActive = false;
		isExploding = false;
	}
	
	/// <summary>
	/// Launch places the missile at t and stores a fallback destination targPos. When targ is not
	/// null, updateAnimation replaces that destination with the target's live position on each
	/// animated call.
	/// </summary>
	public void fromHiddenToShown(Transform t, GameObject targ, Vector3 targPos){
		isActive = true;
		SoundSystem.missileLaunched();
		newPosition.Set(t.position.x, t.position.y, t.position.z);
		missile.transform.position = newPosition;
		target = targ;
		targetPosition = targPos;
		
		xMove = (targetPosition.x - missile.transform.position.x)*Parameter.TROOP_UPDATE_TIME/3;
		yMove = (targetPosition.y - missile.transform.position.y)*Parameter.TROOP_UPDATE_TIME/3;
		zMove = (targetPosition.z - missile.transform.position.z)*Parameter.TROOP_UPDATE_TIME/3;
	}
	
	/// <summary>
	/// Returns true while the missile should keep flying. Impact is tested only on calls with
	/// updateAnim set. Once isExploding is true this returns false on every call until
	/// fromExplodeToHidden clears it.
	/// </summary>
	private bool updateAnimation(bool updateAnim){
		if(updateAnim){
			if(!isExploding){
				if(target!=null){
					targetPosition.Set(target.transform.position.x, target.transform.position.y, target.transform.position.z);
				}
				
				// Impact happens within 10 units in both x and y, and z is ignored. The missile
				// moves to its hide position and has a 40% chance to put a Troop target into the
				// dying state. The explosion sound plays only on a kill.
				if(Mathf.Abs(missile.transform.position.x - targetPosition.x) < 10 && Mathf.Abs(missile.transform.position.y - targetPosition.y) < 10){
					newPosition.Set(missile.transform.position.x, missile.transform.position.y + 15, targetPosition.z - 0.1f);
					newPosition.Set(hideVector.x, hideVector.y, hideVector.z);
					missile.transform.position = newPosition;
					isExploding = true;
					if(target != null && target.GetComponent<Troop>() != null && Random.Range(0f,1f) < 0.4f){
						target.GetComponent<Troop>().currentState = Parameter.TROOP_DYING;
						target.GetComponent<Troop>().animation.currentAnimation = Parameter.TROOP_DYING;
						SoundSystem.missileExploding();
					}
				}else{
					// While the missile is in flight, its animation loops by rewinding once the
					// last frame has been shown.
					missileAnimation.updateTiling();
					if(missileAnimation.isDone){
						missileAnimation.resetAnimation();
					}
				}
			}
			
			
		}
		return !isExploding;
	}
}
