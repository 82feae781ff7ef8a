/*
 * Drives one aircraft unit. init picks a random plane or jet material and sets up its spritesheet
 * from the shared fighter settings. It parks the unit at its side's hide position and takes a size
 * and height slot from the battlefield's per-side troop counter, which helicopters also advance.
 * Each tick, updatePosition either swaps the sprite while the unit is hidden or runs
 * updateAnimation, whose state machine returns whether the unit may advance by xMove. Before the
 * border the aircraft targets enemy planes, past it the aircraft may drop bombs, and far past the
 * enemy racks it goes to DEAD or through fromHiddenToShown.
 */
using UnityEngine;

public class Aircraft : Troop
{
	public Aircraft ()
	{
	}

	public void init (GameObject pMyRacks, GameObject pEnemyRacks, GameObject pBorder, bool pIsLeft, GameObject pTroop)
	{
		isLeft = pIsLeft;

		myRacks = pMyRacks;
		enemyRacks = pEnemyRacks;
		border = pBorder;
		troop = pTroop;
		weaponType = Parameter.AIRCRAFT;

		if (isLeft) {
			xUnhideVector = new Vector3 (15, 0, 0);
		} else {
			xUnhideVector = new Vector3 (-15, 0, 0);
		}

		animation = troop.AddComponent<SoldierSpritesheet> ();

		// Signed step per update: the distance between the racks, spread over
		// TIME_TAKEN_TO_REACH_ENEMY_RACKS in TROOP_UPDATE_TIME steps and scaled by
		// FIGHTER_SPEED_MODIFIER. For example, racks at x = -50 and 50 with a modifier of 1, an
		// update time of 0.1 and a time taken of 10 give +1 per update for the left side and -1
		// for the right.
		xMove = Parameter.FIGHTER_SPEED_MODIFIER * (enemyRacks.transform.position.x - myRacks.transform.position.x) * Parameter.TROOP_UPDATE_TIME / Parameter.TIME_TAKEN_TO_REACH_ENEMY_RACKS;
			
		//-- Initial sprite
		if (isLeft) {
			// Random.Range with int bounds excludes the upper bound, so this is a 50/50 pick
			// between the two sprites.
			if (Random.Range (0, 2) == 1) {
				troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.leftPlane);
			} else {
				troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.leftJetFighter);
			}
		} else {
			if (Random.Range (0, 2) == 1) {
				troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.rightPlane);
			} else {
				troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.rightJetFighter);
			}
		}

		imageXScale = 4.8f;
		imageYScale = 1.5f;

		//-- spritesheet related setup
		animation.animationSize = Battlefield.animationFighter.animationSize;
		animation.animationStart = Battlefield.animationFighter.animationStart;
		animation.animationSpeed = Battlefield.animationFighter.animationSpeed;
		animation.columns = Battlefield.animationFighter.columns;
		animation.rows = Battlefield.animationFighter.rows;
		animation.framesPerSecond = Battlefield.animationFighter.framesPerSecond;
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
			// Each unit already counted on this side, helicopters included, shrinks this one
			// linearly and raises its slot by FIGHTER_Y_MODIFIER. With FIGHTER_SCALE 0.05 and a
			// count of 4, x and z are scaled by 1 - 0.2 = 0.8 on top of the image stretch.
			appropriateScale.Set (troop.transform.localScale.x * (1 - Parameter.FIGHTER_SCALE * GameLoop.battlefield.troopLeftCount),
				troop.transform.localScale.y, 
				troop.transform.localScale.z *  (1 - Parameter.FIGHTER_SCALE * GameLoop.battlefield.troopLeftCount));
			yVar.Set (0, myRacks.transform.position.y + Parameter.FIGHTER_Y_BASE + Parameter.FIGHTER_Y_MODIFIER * GameLoop.battlefield.troopLeftCount, Parameter.FIGHTER_Z_MODIFIER);
			GameLoop.battlefield.troopLeftCount++;
		} else {
			appropriateScale.Set (troop.transform.localScale.x * (1 - Parameter.FIGHTER_SCALE * GameLoop.battlefield.troopRightCount),
				troop.transform.localScale.y, 
				troop.transform.localScale.z *  (1 - Parameter.FIGHTER_SCALE * GameLoop.battlefield.troopRightCount));
			// A right-side aircraft sits 2 units higher than a left one with the same count.
			yVar.Set (0, myRacks.transform.position.y + Parameter.FIGHTER_Y_BASE + Parameter.FIGHTER_Y_MODIFIER * GameLoop.battlefield.troopRightCount + 2, Parameter.FIGHTER_Z_MODIFIER);
			GameLoop.battlefield.troopRightCount++;
		}
		yMove = 0.0f;
		zMove = yVar.y / Parameter.TROOP_DEPTH_CHANGE_DIVIDER;
		troop.transform.localScale = appropriateScale;
	}

	/// <summary>
	/// While hidden, the unit neither moves nor animates. Instead, each call destroys the current
	/// material and instantiates a new one: the plane with a 1-in-3 chance, otherwise the jet.
	/// </summary>
	public void updatePosition (bool updateAnim)
	{
		if (hidden == true) {
			Object.Destroy (troop.renderer.sharedMaterial);
			if (isLeft) {
				if (Random.Range (0, 3) == 0) {
					troop.renderer.material = (Material)Object.Instantiate (Battlefield.leftPlane);
				} else {
					troop.renderer.material = (Material)Object.Instantiate (Battlefield.leftJetFighter);
				}	
			} else {
				if (Random.Range (0, 3) == 0) {
					troop.renderer.material = (Material)Object.Instantiate (Battlefield.rightPlane);
				} else {
					troop.renderer.material = (Material)Object.Instantiate (Battlefield.rightJetFighter);
				}	
			}	
		} else {
			if (updateAnimation (updateAnim)) {
				aPosition.Set (troop.transform.position.x + xMove, troop.transform.position.y + yMove, troop.transform.position.z);
				troop.transform.position = aPosition;
			}
		}
	}

	/// <summary>
	/// Tiling advances only when updateAnim is true. Most transitions wait for animation.isDone.
	/// Only DEAD and DYING return false, so the aircraft keeps flying while shooting.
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

			// Counts every call, not just animation updates; the counter is reset before hiding so
			// that the next death starts at zero.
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
			if (animation.isDone) {
				if (beyondEnemyNation ()) {
					fromHiddenToShown ();
				} else {
					animation.currentAnimation = Parameter.TROOP_WALKING;
					currentState = Parameter.TROOP_WALKING;
				}
				animation.resetAnimation ();
			}
			break;
		case Parameter.TROOP_WALKING:
			if (animation.isDone) {
				// Past the border and beyond the enemy's far side, the aircraft goes straight to
				// DEAD; otherwise each finished cycle has a 50% chance to drop a bomb and start
				// shooting.
				if (beyondBorder ()) {
					if (beyondEnemyNation ()) {
						animation.currentAnimation = Parameter.TROOP_WALKING;
						currentState = Parameter.TROOP_DEAD;
					} else {
						if(Random.Range(0, 2) == 0) {
							GameLoop.battlefield.dropBomb (isLeft, this.troop.transform, weaponType);
							animation.currentAnimation = Parameter.TROOP_SHOOTING;
							currentState = Parameter.TROOP_SHOOTING;
						}
					}
				} else {
					GameLoop.battlefield.targetEnemyPlane (isLeft, this.troop.transform);
					animation.currentAnimation = Parameter.TROOP_SHOOTING;
					currentState = Parameter.TROOP_SHOOTING;
				}
				animation.resetAnimation ();
			}
			break;
		}

		return goMove;
	}

	public bool beyondBorder ()
	{
		if (isLeft) {
			return troop.transform.position.x > border.transform.position.x;
		} else {
			return troop.transform.position.x < border.transform.position.x;
		}
	}

	/// <summary>
	/// The threshold is the enemy racks plus one more distance between the racks. With own racks at
	/// -50 and enemy racks at 50, a left unit qualifies beyond x = 150; with the sides swapped, a
	/// right unit qualifies below -150.
	/// </summary>
	private bool beyondEnemyNation ()
	{
		if (isLeft) {
			return troop.transform.position.x > (enemyRacks.transform.position.x + (enemyRacks.transform.position.x - myRacks.transform.position.x)); 
		} else {
			return troop.transform.position.x < (enemyRacks.transform.position.x + (enemyRacks.transform.position.x - myRacks.transform.position.x)); 
		}
	}
}
