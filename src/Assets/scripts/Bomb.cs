/*
 * Drops a bomb sprite onto a target and plays a separate explosion sprite where it lands. init
 * parks both objects at a hide position offset in z from the barracks and clones the scene object
 * named Explosion for this bomb. After fromHiddenToShown, each updatePosition call runs
 * updateAnimation, which either advances the explosion or checks for impact. The bomb only steps
 * toward the target while it is not exploding. When the explosion animation finishes,
 * updateAnimation calls fromExplodeToHidden itself.
 */
using UnityEngine;

public class Bomb : MonoBehaviour{
	
	private GameObject bomb;
	private GameObject explosion;
	private ExplosionSpritesheet explosionAnimation;
	public bool isActive;
	private bool isExploding;
	private Vector3 hideVector;
	
	private GameObject target;
	
	private Vector3 newPosition;
	private Vector3 targetPosition;
	
	private float xMove;
	private float yMove;
	private float zMove;
	
	
	public void init(GameObject b, bool isLeft, GameObject racks){
		bomb = b;
		isActive = false;
		isExploding = false;
		hideVector = new Vector3(racks.transform.position.x, racks.transform.position.y, racks.transform.position.z + Parameter.MISSILE_Z_HIDER);
		newPosition = new Vector3(hideVector.x, hideVector.y, hideVector.z);
		if(isLeft){
			bomb.renderer.sharedMaterial = (Material) Instantiate(Battlefield.leftBomb);
		}else{
			bomb.renderer.sharedMaterial = (Material) Instantiate(Battlefield.rightBomb);
		}
		explosion = (GameObject) Instantiate(GameObject.Find("Explosion"));
		explosionAnimation = explosion.AddComponent<ExplosionSpritesheet>();
		// The explosion sheet has 2 columns and 4 rows, for 8 frames.
		explosionAnimation.columns = 2;
		explosionAnimation.rows = 4;
		explosionAnimation.size = 8;
		
		bomb.transform.position = newPosition;
		explosion.transform.position = newPosition;
		
		xMove = 0;
		yMove = 0;
		zMove = 0;
		target = null;
	}
	
	public void updatePosition(bool updateAnim){
		if(updateAnimation(updateAnim)){
			// Each axis step is clamped to the BOMB speeds, and the bomb lands exactly on the
			// target when the gap is smaller than one step.
			if(Mathf.Abs(targetPosition.x - bomb.transform.position.x) < Parameter.BOMB_X_SPEED){ 
				xMove = targetPosition.x - bomb.transform.position.x; 
			}else if(targetPosition.x - bomb.transform.position.x < 0){ 
				xMove = -Parameter.BOMB_X_SPEED;
			}else{
				xMove = Parameter.BOMB_X_SPEED;
			}
			
			
			if(Mathf.Abs(targetPosition.y - bomb.transform.position.y) < Parameter.BOMB_Y_SPEED){ 
				yMove = targetPosition.y - bomb.transform.position.y; 
			}else if(targetPosition.y - bomb.transform.position.y < 0){ 
				yMove = -Parameter.BOMB_Y_SPEED;
			}else{
				yMove = Parameter.BOMB_Y_SPEED;
			}
			
			
			if(Mathf.Abs(targetPosition.z - bomb.transform.position.z) < Parameter.BOMB_Z_SPEED){ 
				zMove = targetPosition.z - bomb.transform.position.z; 
			}else if(targetPosition.z - bomb.transform.position.z < 0){ 
				zMove = -Parameter.BOMB_Z_SPEED;
			}else{
				zMove = Parameter.BOMB_Z_SPEED;
			}
			
			newPosition.Set(bomb.transform.position.x + xMove, bomb.transform.position.y + yMove, bomb.transform.position.z + zMove);		
			bomb.transform.position = newPosition;
		}
	}
	
	/// <summary>
	/// Only the explosion is moved back to the hide position, because the bomb was already hidden
	/// at impact. Clearing isActive ends this drop.
	/// </summary>
	public void fromExplodeToHidden(){
		newPosition.Set(hideVector.x, hideVector.y, hideVector.z);
		explosion.transform.position = newPosition;
		isActive = false;
		isExploding = false;
	}
	
	/// <summary>
	/// The launch stores targPos as the destination, and updateAnimation overwrites it with the
	/// live position of targ when targ is not null.
	/// </summary>
	public void fromHiddenToShown(Transform t, GameObject targ, Vector3 targPos){
		isActive = true;
		SoundSystem.bombDropped();
		newPosition.Set(t.position.x, t.position.y, t.position.z);
		bomb.transform.position = newPosition;
		target = targ;
		targetPosition = targPos;
		
		xMove = (targetPosition.x - bomb.transform.position.x)*Parameter.TROOP_UPDATE_TIME/3;
		yMove = (targetPosition.y - bomb.transform.position.y)*Parameter.TROOP_UPDATE_TIME/3;
		zMove = (targetPosition.z - bomb.transform.position.z)*Parameter.TROOP_UPDATE_TIME/3;
	}
	
	/// <summary>
	/// Returns false while exploding, so updatePosition stops moving the hidden bomb.
	/// </summary>
	private bool updateAnimation(bool updateAnim){
		if(updateAnim){
			if(isExploding){
				// Once the explosion's last frame has been shown, the explosion is hidden and
				// rewound for the next drop.
				if(explosionAnimation.isDone){
					fromExplodeToHidden();
					explosionAnimation.resetAnimation();
				}else{
					explosionAnimation.updateTiling();
				}
			}else{
				if(target!=null){
					targetPosition.Set(target.transform.position.x, target.transform.position.y, target.transform.position.z);
				}
				
				// Impact needs the bomb within 3 units of the target in both x and y. The
				// explosion is placed at the bomb's x and y, at a z 0.1 below the target's, and
				// the bomb is hidden. A Troop target always starts dying, unlike the missile's 40%
				// chance.
				if(Mathf.Abs(bomb.transform.position.x - targetPosition.x) < 3){
					if(Mathf.Abs(bomb.transform.position.y - targetPosition.y) < 3){
						newPosition.Set(bomb.transform.position.x, bomb.transform.position.y, targetPosition.z - 0.1f);
						explosion.transform.position = newPosition;
						newPosition.Set(hideVector.x, hideVector.y, hideVector.z);
						bomb.transform.position = newPosition;
						explosionAnimation.resetAnimation();
						isExploding = true;
						SoundSystem.bombExploding();
						if(target != null && target.GetComponent<Troop>() != null){
							target.GetComponent<Troop>().currentState = Parameter.TROOP_DYING;
							target.GetComponent<Troop>().animation.currentAnimation = Parameter.TROOP_DYING;	
						}
					}
				}
				
			}
			
			
		}
		return !isExploding;
	}
}
