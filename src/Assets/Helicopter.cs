/*
 * Drives one helicopter. init sets up its sprite and spritesheet from the shared helicopter
 * settings and parks it at the hide position. It takes a size and height slot from the same
 * per-side troop counter that aircraft advance. While the helicopter is shown, updatePosition runs
 * updateAnimation and moves it by xMove only when that returns true. It walks and shoots like a
 * tank but goes back to walking after shooting instead of reloading. Near the border a random roll
 * may send it to dying, then dead, then through fromDeathToHidden after TROOP_FLYING_DEATH_TIME
 * updates.
 */
using UnityEngine;

public class Helicopter : Troop
{
	public Helicopter ()
	{
	}

	public void init (GameObject pMyRacks, GameObject pEnemyRacks, GameObject pBorder, bool pIsLeft, GameObject pTroop)
	{
		isLeft = pIsLeft;
		myRacks = pMyRacks;
		enemyRacks = pEnemyRacks;
		border = pBorder;
		troop = pTroop;
		weaponType = Parameter.HELICOPTER;

		if (isLeft) {
			xUnhideVector = new Vector3 (15, 0, 0);
		} else {
			xUnhideVector = new Vector3 (-15, 0, 0);
		}

		animation = troop.AddComponent<SoldierSpritesheet> ();

		// Signed step per update toward the enemy racks: the distance between the racks times
		// HELICOPTER_SPEED_MODIFIER times TROOP_UPDATE_TIME, divided by
		// TIME_TAKEN_TO_REACH_ENEMY_RACKS.
		xMove = Parameter.HELICOPTER_SPEED_MODIFIER * (enemyRacks.transform.position.x - myRacks.transform.position.x) * Parameter.TROOP_UPDATE_TIME / Parameter.TIME_TAKEN_TO_REACH_ENEMY_RACKS;

		//-- Initial sprite
		if (isLeft) {
			troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.leftChoppa);
		} else {
			troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.rightChoppa);
		}

		imageXScale = 2.4f;
		imageYScale = 1.6f;

		//-- spritesheet related setup
		animation.animationSize = Battlefield.animationChoppa.animationSize;
		animation.animationStart = Battlefield.animationChoppa.animationStart;
		animation.animationSpeed = Battlefield.animationChoppa.animationSpeed;
		animation.columns = Battlefield.animationChoppa.columns;
		animation.rows = Battlefield.animationChoppa.rows;
		animation.framesPerSecond = Battlefield.animationChoppa.framesPerSecond;
		animation.index = Random.Range (1, 3);

		//-- Decide the hidden vector based on which side
		if (isLeft) {
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT;
		} else {
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_RIGHT;
		}

		//-- Start off as hidden troops
		currentState = Parameter.TROOP_WALKING;
		deathCounter = 0;
		fired = false;

		appropriateScale = new Vector3 (troop.transform.localScale.x * imageXScale, troop.transform.localScale.y, troop.transform.localScale.z * imageYScale);
		troop.transform.localScale = appropriateScale;

		aPosition = new Vector3 (0, 0, 0);

		yVar = new Vector3 (0, 0, 0);

		if (isLeft) {
			// Each unit already counted on this side, aircraft included, shrinks this one by
			// HELICOPTER_SCALE and raises it by HELICOPTER_Y_MODIFIER. With a count of 3 and a
			// HELICOPTER_SCALE of 0.05, x and z are scaled by 0.85.
			appropriateScale.Set (troop.transform.localScale.x * (1 - Parameter.HELICOPTER_SCALE * GameLoop.battlefield.troopLeftCount),
				troop.transform.localScale.y, 
				troop.transform.localScale.z *  (1 - Parameter.HELICOPTER_SCALE * GameLoop.battlefield.troopLeftCount));
			yVar.Set (0, myRacks.transform.position.y + Parameter.HELICOPTER_Y_BASE + Parameter.HELICOPTER_Y_MODIFIER * GameLoop.battlefield.troopLeftCount, Parameter.HELICOPTER_Z_MODIFIER);
			GameLoop.battlefield.troopLeftCount++;
		} else {
			// This follows the same slot rule as the left side with no extra height. Neither value
			// depends on the other, so the order of the two Set calls does not matter.
			yVar.Set (0, myRacks.transform.position.y + Parameter.HELICOPTER_Y_BASE + Parameter.HELICOPTER_Y_MODIFIER * GameLoop.battlefield.troopRightCount, Parameter.HELICOPTER_Z_MODIFIER);
			appropriateScale.Set (troop.transform.localScale.x * (1 - Parameter.HELICOPTER_SCALE * GameLoop.battlefield.troopRightCount),
				troop.transform.localScale.y, 
				troop.transform.localScale.z *  (1 - Parameter.HELICOPTER_SCALE * GameLoop.battlefield.troopRightCount));
			GameLoop.battlefield.troopRightCount++;
		}
		yMove = 0.0f;
		zMove = yVar.y / Parameter.TROOP_DEPTH_CHANGE_DIVIDER;
		troop.transform.localScale = appropriateScale;
	}

	public void updatePosition (bool updateAnim)
	{
		if (hidden == false) {
			if (updateAnimation (updateAnim)) {
				aPosition.Set (troop.transform.position.x + xMove, troop.transform.position.y + yMove, troop.transform.position.z);
				troop.transform.position = aPosition;
			}
		}
	}

	/// <summary>
	/// Tiling advances only when updateAnim is true. Of the handled states only WALKING returns
	/// true, so the helicopter stays in place while shooting, dying or dead.
	/// </summary>
	private bool updateAnimation (bool updateAnim)
	{
		bool goMove = true;

		if (updateAnim) {
			animation.updateTiling ();
		}

		switch (currentState) {
		//ZeroHealth
		case Parameter.TROOP_DEAD:
			goMove = false;
			if (animation.isDone) {
				animation.resetAnimation ();
			}

			// Counts every call up to TROOP_FLYING_DEATH_TIME, then resets before hiding.
			deathCounter++;
			if (deathCounter >= Parameter.TROOP_FLYING_DEATH_TIME) {
				deathCounter = 0;
				fromDeathToHidden ();
			}
			break;
		//Missile Hit
		case Parameter.TROOP_DYING:

			if (animation.isDone) {
				currentState = Parameter.TROOP_DEAD;
				animation.currentAnimation = Parameter.TROOP_DEAD;
				animation.resetAnimation ();
			}
			goMove = false;
			break;
		case Parameter.TROOP_SHOOTING:
			goMove = false;
			// This is the signed fraction of the distance between the racks still left before the
			// border, positive on the near side for either team. With racks at 50 and -50 and the
			// border at 0, a right helicopter at x = 20 gives 20 / 100 = 0.2. Inside
			// TROOP_RANGE_SHOOTING, each update rolls 1 in 4 to fire.
			if ((troop.transform.position.x - border.transform.position.x) / (myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_SHOOTING && Random.Range (0, 4) == 0) {
				fired = true;
				// Only inside TROOP_RANGE_DYING does a successful roll bring it down; otherwise it
				// keeps shooting and the animation is not reset.
				if ((troop.transform.position.x - border.transform.position.x) / (myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_DYING) {
					//Requires rocket impact 
					animation.currentAnimation = Parameter.TROOP_DYING;
					currentState = Parameter.TROOP_DYING;
					SoundSystem.unitDies (Parameter.HELICOPTER);
				}
			} else if (animation.isDone) {
				// On a finished shooting cycle, 1 in 3 shoots again and the rest go back to
				// walking.
				if (Random.Range (0, 3) == 0) {
					animation.currentAnimation = Parameter.TROOP_SHOOTING;
					currentState = Parameter.TROOP_SHOOTING;
					SoundSystem.troopShoots (weaponType);
				} else {
					currentState = Parameter.TROOP_WALKING;		
					animation.currentAnimation = Parameter.TROOP_WALKING;				
				}
				animation.resetAnimation ();
			}
			break;
		case Parameter.TROOP_WALKING:
			if ((troop.transform.position.x - border.transform.position.x) / (myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_SHOOTING && Random.Range (0, 4) == 0) {
				fired = true;
				if ((troop.transform.position.x - border.transform.position.x) / (myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_DYING) {
					//Requires rocket impact 
					SoundSystem.unitDies (Parameter.HELICOPTER);
					animation.currentAnimation = Parameter.TROOP_DYING;
					currentState = Parameter.TROOP_DYING;
				} else {
					SoundSystem.troopShoots (weaponType);
					animation.currentAnimation = Parameter.TROOP_SHOOTING;
					currentState = Parameter.TROOP_SHOOTING;
				}
			} else if (animation.isDone) {
				// Outside the range roll, each finished walking cycle still has a 1-in-10 chance
				// to start shooting.
				if (Random.Range (0, 10) == 0) {
					//more shooting
					SoundSystem.troopShoots (weaponType);
					animation.currentAnimation = Parameter.TROOP_SHOOTING;
					currentState = Parameter.TROOP_SHOOTING;
				}
				animation.resetAnimation ();
			}
			break;
		}

		return goMove;
	}
}
