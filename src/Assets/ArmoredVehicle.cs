/*
 * Drives one tank. init sets up its sprite and spritesheet from the shared tank settings and parks
 * it at the hide position. It also takes a size and height slot from the battlefield's per-side
 * tank counter, which repeats every TANK_SQUAD_COUNT tanks. While the tank is shown,
 * updatePosition runs updateAnimation and moves the tank by xMove only when that returns true,
 * which among the handled states happens only while walking. Near the border, random rolls make
 * the tank fire. Closer in, the same roll sends it to dying, then dead, then through
 * fromDeathToHidden after TROOP_DEATH_TIME updates.
 */
using UnityEngine;

public class ArmoredVehicle : Troop
{
	public ArmoredVehicle ()
	{
	}

	public void init (GameObject pMyRacks, GameObject pEnemyRacks, GameObject pBorder, bool pIsLeft, GameObject pTroop)
	{
		isLeft = pIsLeft;
		myRacks = pMyRacks;
		enemyRacks = pEnemyRacks;
		border = pBorder;
		troop = pTroop;
		weaponType = Parameter.ARMORED_VEHICLES;

		if (isLeft) {
			xUnhideVector = new Vector3 (15, 0, 0);
		} else {
			xUnhideVector = new Vector3 (-15, 0, 0); 
		}

		animation = troop.AddComponent<SoldierSpritesheet> ();

		xMove = Parameter.TANK_SPEED_MODIFIER * (enemyRacks.transform.position.x - myRacks.transform.position.x) * Parameter.TROOP_UPDATE_TIME / Parameter.TIME_TAKEN_TO_REACH_ENEMY_RACKS;

		//-- Initial sprite
		if (isLeft) {
			troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.leftTank);
		} else {
			troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.rightTank);
		}

		imageXScale = Parameter.TANK_X_SCALE;
		imageYScale = Parameter.TANK_Y_SCALE;

		//-- spritesheet related setup
		animation.animationSize = Battlefield.animationTank.animationSize;
		animation.animationStart = Battlefield.animationTank.animationStart;
		animation.animationSpeed = Battlefield.animationTank.animationSpeed;
		animation.columns = Battlefield.animationTank.columns;
		animation.rows = Battlefield.animationTank.rows;
		animation.framesPerSecond = Battlefield.animationTank.framesPerSecond;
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
			float incrementCount = Parameter.TANK_SQUAD_COUNT;
			// rank cycles through 0 to TANK_SQUAD_COUNT - 1, so the first tank of each squad is
			// the largest and lowest. With a squad count of 4 and a tankLeftCount of 6, rank is 2,
			// the size factor is TANK_BASE_SIZE + 0.5 * TANK_BASE_REDUCTION, and the height is
			// TANK_BASE_DISTANCE + 2 * TANK_ADD_DISTANCE.
			float rank = GameLoop.battlefield.tankLeftCount % incrementCount;
			appropriateScale.Set (troop.transform.localScale.x * (Parameter.TANK_BASE_SIZE + (1 - rank / incrementCount) * Parameter.TANK_BASE_REDUCTION),
				troop.transform.localScale.y, 
				troop.transform.localScale.z * (Parameter.TANK_BASE_SIZE + (1  - rank / incrementCount) * Parameter.TANK_BASE_REDUCTION));
			// Unlike for aircraft, this height is not offset from the racks' y.
			yVar.Set (0, Parameter.TANK_BASE_DISTANCE + Parameter.TANK_ADD_DISTANCE * (GameLoop.battlefield.tankLeftCount % incrementCount), 0);
			GameLoop.battlefield.tankLeftCount++;
		} else {
			float incrementCount = Parameter.TANK_SQUAD_COUNT;
			float rank = (GameLoop.battlefield.tankRightCount % incrementCount);
			appropriateScale.Set (troop.transform.localScale.x * (Parameter.TANK_BASE_SIZE + (1 - rank / incrementCount) * Parameter.TANK_BASE_REDUCTION),
				troop.transform.localScale.y, 
				troop.transform.localScale.z * (Parameter.TANK_BASE_SIZE + (1 - rank / incrementCount) * Parameter.TANK_BASE_REDUCTION));
			yVar.Set (0, Parameter.TANK_BASE_DISTANCE + Parameter.TANK_ADD_DISTANCE * (GameLoop.battlefield.tankRightCount % incrementCount), 0);
			GameLoop.battlefield.tankRightCount++;
		}
		yMove = 0.0f;

		if (weaponType == Parameter.ARMORED_VEHICLES) {
			// weaponType was set to ARMORED_VEHICLES at the top of init, so this is always taken:
			// the depth comes from the slot height minus a fixed adjustment.
			zMove = (yVar.y - Parameter.TANK_Y_SIZE_ADJUST_DEPTH_MODIFIER) / Parameter.TROOP_DEPTH_CHANGE_DIVIDER;
		}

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
	/// true, so the tank stands still while shooting, reloading, dying or dead.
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
                
			deathCounter++;
			// Counts every call, not just animation updates, and is cleared before hiding.
			if (deathCounter >= Parameter.TROOP_DEATH_TIME) {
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
		case Parameter.TROOP_RELOADING:
			goMove = false;
			if (animation.isDone) {
				// On each finished reload cycle, 1 in 10 resumes shooting; otherwise a second
				// 1-in-3 roll resumes walking. Overall that is 10% shoot, 30% walk and 60% keep
				// reloading.
				if (Random.Range (0, 10) == 0) {
					currentState = Parameter.TROOP_SHOOTING;
					animation.currentAnimation = Parameter.TROOP_SHOOTING;
					SoundSystem.troopShoots (weaponType);
				} else if (Random.Range (0, 3) == 0) {
					currentState = Parameter.TROOP_WALKING;					
					animation.currentAnimation = Parameter.TROOP_WALKING;
				}
				animation.resetAnimation ();
			}
			break;
		//Tank after shooting with no target
		case Parameter.TROOP_SHOOTING:
			goMove = false;
			// The ratio is the tank's distance to the border as a fraction of the distance between
			// the racks. For either side it is positive before the border and negative past it.
			// With racks at -50 and 50 and the border at 0, a left tank at x = -20 gives -20 /
			// -100 = 0.2. Inside TROOP_RANGE_SHOOTING, each update rolls 1 in 4 to fire.
			if ((troop.transform.position.x - border.transform.position.x) / (myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_SHOOTING && Random.Range (0, 4) == 0) {
				fired = true;
				// Only inside TROOP_RANGE_DYING does a successful roll destroy the tank. Farther
				// out it stays shooting and the animation is not reset.
				if ((troop.transform.position.x - border.transform.position.x) / (myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_DYING) {
					//Requires rocket impact 
					animation.currentAnimation = Parameter.TROOP_DYING;
					currentState = Parameter.TROOP_DYING;
					SoundSystem.unitDies (weaponType);
				}
			} else if (animation.isDone) {
				// On a finished shooting cycle, 1 in 3 shoots again. The rest go to RELOADING,
				// which shows the walking animation without moving.
				if (Random.Range (0, 3) == 0) {
					animation.currentAnimation = Parameter.TROOP_SHOOTING;
					currentState = Parameter.TROOP_SHOOTING;
					SoundSystem.troopShoots (weaponType);
				} else {
					currentState = Parameter.TROOP_RELOADING;					
					animation.currentAnimation = Parameter.TROOP_WALKING;
				}
				animation.resetAnimation ();
			}
			break;
		//Tank moving (with or without target)
		case Parameter.TROOP_WALKING:
			// This uses the same range roll as SHOOTING. Inside the dying range it starts dying,
			// otherwise it starts shooting and stops moving.
			if ((troop.transform.position.x - border.transform.position.x) / (myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_SHOOTING && Random.Range (0, 4) == 0) {
				fired = true;
				if ((troop.transform.position.x - border.transform.position.x) / (myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_DYING) {
					animation.currentAnimation = Parameter.TROOP_DYING;
					SoundSystem.unitDies (weaponType);
					currentState = Parameter.TROOP_DYING;

				} else {
					SoundSystem.troopShoots (weaponType);
					animation.currentAnimation = Parameter.TROOP_SHOOTING;
					currentState = Parameter.TROOP_SHOOTING;
				}
			} else if (animation.isDone) {
				// Out of range or on a failed roll, each finished walk cycle still has a 1-in-10
				// chance to start shooting.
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
