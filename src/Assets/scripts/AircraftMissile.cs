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
		hideVector = new Vector3(racks.transform.position.x, racks.transform.position.y, racks.transform.position.z + 100);
		newPosition = new Vector3(hideVector.x, hideVector.y, hideVector.z);
		if(isLeft){
			missile.renderer.sharedMaterial = (Material) Instantiate(Battlefield.leftMissile);
		}else{
			missile.renderer.sharedMaterial = (Material) Instantiate(Battlefield.rightMissile);
		}
		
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
			if(Mathf.Abs(targetPosition.x - missile.transform.position.x) < 4){ 
				xMove = targetPosition.x - missile.transform.position.x; 
			}else if(targetPosition.x - missile.transform.position.x < 0){ 
				xMove = -4;
			}else{
				xMove = 4;
			}
			
			
			if(Mathf.Abs(targetPosition.y - missile.transform.position.y) < 8){ 
				yMove = targetPosition.y - missile.transform.position.y; 
			}else if(targetPosition.y - missile.transform.position.y < 0){ 
				yMove = -8;
			}else{
				yMove = 8;
			}
			
			
			if(Mathf.Abs(targetPosition.z - missile.transform.position.z) < 8){ 
				zMove = targetPosition.z - missile.transform.position.z; 
			}else if(targetPosition.z - missile.transform.position.z < 0){ 
				zMove = -8;
			}else{
				zMove = 8;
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
	
	public void fromHiddenToShown(Transform t, GameObject targ, Vector3 targPos){
		isActive = true;
		SoundSystem.missileLaunched();
		newPosition.Set(t.position.x, t.position.y, t.position.z);
		missile.transform.position = newPosition;
		target = targ;
		targetPosition = targPos;
		
		xMove = (targetPosition.x - missile.transform.position.x)*0.04f/3;
		yMove = (targetPosition.y - missile.transform.position.y)*0.04f/3;
		zMove = (targetPosition.z - missile.transform.position.z)*0.04f/3;
	}
	
	private bool updateAnimation(bool updateAnim){
		if(updateAnim){
			if(!isExploding){
				if(target!=null){
					targetPosition.Set(target.transform.position.x, target.transform.position.y, target.transform.position.z);
				}
				
				if(Mathf.Abs(missile.transform.position.x - targetPosition.x) < 10 && Mathf.Abs(missile.transform.position.y - targetPosition.y) < 10){
					newPosition.Set(missile.transform.position.x, missile.transform.position.y + 15, targetPosition.z - 0.1f);
					newPosition.Set(hideVector.x, hideVector.y, hideVector.z);
					missile.transform.position = newPosition;
					isExploding = true;
					if(target != null && target.GetComponent<Troop>() != null && Random.Range(0f,1f) < 0.4f){
						target.GetComponent<Troop>().currentState = 2;
						target.GetComponent<Troop>().animation.currentAnimation = 2;
						SoundSystem.missileExploding();
					}
				}else{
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
