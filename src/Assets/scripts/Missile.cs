/*
 * Moves a missile from a hidden rack position along an arc toward a random point beyond the
 * border, then shows an explosion animation there and returns to hiding. init must run first: it
 * copies the missile material, clones the scene's "Explosion" object and attaches animators.
 * sendMissile launches the missile. updatePosition is then called every tick: it advances the
 * flight until the missile descends past its target, then plays the explosion frames.
 * fromExplodeToHidden ends the cycle and clears isActive.
 */
using UnityEngine;

public class Missile : MonoBehaviour{

	private GameObject missile;
	private GameObject explosion;
	private ExplosionSpritesheet explosionAnimation;
	private SoldierSpritesheet missileAnimation;
	public bool isActive;
	public bool waitingToBeShot;
	private bool isExploding;


	private Vector3 hideVector;
	private Vector3 newPosition;
	private Vector3 targetPosition;
	private float xMove, yMove, zMove, maxHeight;
	private bool isLeft;

	// Use this for initialization
	public void init (GameObject m, bool isL, GameObject racks) {
		isLeft = isL;
		missile = m;
		isActive = false;
		waitingToBeShot = false;
		isExploding = false;
		
		// The hide spot is the rack's position pushed along z by MISSILE_Z_HIDER. Both the missile
		// and the explosion are parked there whenever they are not in use.
		hideVector = new Vector3(racks.transform.position.x,racks.transform.position.y,racks.transform.position.z + Parameter.MISSILE_Z_HIDER);
		newPosition = new Vector3 (hideVector.x, hideVector.y, hideVector.z);
		
		if (isLeft) {
			// Instantiating gives this missile its own copy of the side's material, rather than
			// the material held by Battlefield.
			missile.renderer.sharedMaterial = (Material)Instantiate (Battlefield.leftMissile);
		} else {
			missile.renderer.sharedMaterial = (Material)Instantiate (Battlefield.rightMissile);
		}
		explosion = (GameObject)Instantiate (GameObject.Find("Explosion"));
		explosionAnimation = explosion.AddComponent<ExplosionSpritesheet>();
		missileAnimation = missile.AddComponent<SoldierSpritesheet>();
		
		missileAnimation.animationSize = Battlefield.animationMissile.animationSize;
		missileAnimation.animationStart = Battlefield.animationMissile.animationStart;
		missileAnimation.animationSpeed = Battlefield.animationMissile.animationSpeed;
		missileAnimation.columns = Battlefield.animationMissile.columns;
		missileAnimation.rows = Battlefield.animationMissile.rows;
		missileAnimation.framesPerSecond = Battlefield.animationMissile.framesPerSecond;
		
		// The missile's frame cycle starts at this index instead of at animationStart.
		missileAnimation.index = 11;
		missileAnimation.currentAnimation = 0;
		
		
		missile.transform.position = newPosition;
		explosion.transform.position = newPosition;
		
		xMove = 0;
		yMove = 0;
		zMove = 0;
		maxHeight = 0;
	}
	
	
	public void updatePosition(bool updateAnim){
		
		
		
		// Movement is applied only while not exploding. With updateAnim false, the missile still
		// moves, but neither animation advances and no explosion can be triggered.
		if (updateAnimation (updateAnim)) {
			newPosition.Set (missile.transform.position.x + xMove, missile.transform.position.y + yMove, missile.transform.position.z + zMove);
			missile.transform.position = newPosition;
			
			
			if (isLeft) {
				// maxHeight is the flight length in ticks, so the missile turns by a total of
				// about MISSILE_ROTATION_BASE over the whole flight.
				missile.transform.Rotate(0,(Parameter.MISSILE_ROTATION_BASE / maxHeight),0);
			} else {
				missile.transform.Rotate(0,(-Parameter.MISSILE_ROTATION_BASE / maxHeight),0);
			}
			
			
			// The gravity step is added after the move, so it takes effect from the next tick.
			yMove += Parameter.MISSILE_Y_GRAVITY_EFFECT;
		}
		
	}
	
	public void fromExplodeToHidden(){
		newPosition.Set(hideVector.x,hideVector.y,hideVector.z);
		explosion.transform.position = newPosition;
		isActive = false;
		isExploding = false;
		if (isLeft) {
			// Restores the launch orientation. This undoes the rotation built up tick by tick
			// during flight.
			missile.transform.eulerAngles = new Vector3(60,90,270);
		} else {
			missile.transform.eulerAngles = new Vector3(60,270,90);
		}
	}
	

	public void fromHiddenToShown(Transform t){
		isActive = true;
		SoundSystem.missileLaunched();
		if (isLeft) {
			// The missile appears 10 units ahead of the launcher, toward the enemy side: +x for
			// left, -x for right.
			newPosition.Set (t.position.x - 10, t.position.y, t.position.z);
		} else {
			newPosition.Set (t.position.x + 10, t.position.y, t.position.z);
		}
		missile.transform.position = newPosition;
		
		
		float randomY = Random.Range(-20f, 20f);
		if (isLeft) {
			// The target lands 50 to 100 units past the border. Its z shifts with the random y so
			// that the depth follows the height.
			targetPosition = new Vector3(Random.Range(GameLoop.border.border.transform.position.x + 50f, GameLoop.border.border.transform.position.x + 100f), randomY,  missile.transform.position.z + randomY / Parameter.TROOP_DEPTH_CHANGE_DIVIDER);
			// Flight length in ticks, equal to distance over speed. For example, a target 80 units
			// away at speed 2 gives maxHeight 40.
			maxHeight = (targetPosition.x - t.position.x) / Parameter.MISSILE_GROUND_X_SPEED;
			xMove = Parameter.MISSILE_GROUND_X_SPEED;
		} else {
			targetPosition = new Vector3(Random.Range(GameLoop.border.border.transform.position.x - 50f, GameLoop.border.border.transform.position.x - 100f), randomY,  missile.transform.position.z + randomY / Parameter.TROOP_DEPTH_CHANGE_DIVIDER);
			maxHeight = (t.position.x - targetPosition.x) / Parameter.MISSILE_GROUND_X_SPEED;
			xMove = -Parameter.MISSILE_GROUND_X_SPEED;
		}
		// The initial climb speed scales with the flight length, so longer shots arc higher.
		yMove = Parameter.MISSILE_Y_INITIAL_BASE_SPEED * maxHeight;
		zMove = -0.05f;
	}
	
	private bool updateAnimation(bool updateAnim){
		
		if (updateAnim) {
			if (isExploding) {
				if (explosionAnimation.isDone) {
					fromExplodeToHidden();
					explosionAnimation.resetAnimation();
				}else{
					explosionAnimation.updateTiling();
				}
			}else if( (isLeft && yMove < 0 && missile.transform.position.x > targetPosition.x) 
			         || (!isLeft && yMove < 0 && missile.transform.position.x < targetPosition.x)){
				
				// The explosion is placed 10 units above the missile's last point, at the target's
				// depth. The missile itself is moved back to the hide spot.
				newPosition.Set(missile.transform.position.x, missile.transform.position.y + 10f, targetPosition.z);
				explosion.transform.position = newPosition;
				
				newPosition.Set(hideVector.x, hideVector.y, hideVector.z);
				missile.transform.position = newPosition;
				
				explosionAnimation.resetAnimation();
				isExploding = true;
				SoundSystem.missileExploding();
			}else{
				missileAnimation.updateTiling();
				if (missileAnimation.isDone) {
					missileAnimation.resetAnimation();
				}
			}
		}
		// True while the missile is in flight, which tells updatePosition to keep moving it.
		return !isExploding;
	}
	
	public void sendMissile(Transform t) {
		waitingToBeShot = false;
		fromHiddenToShown (t);
	}
}
