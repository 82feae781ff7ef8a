/*
 * Runs one missile launcher through a cycle: hidden, advancing, waiting, exploding, then hidden
 * again. init clones the scene object named Explosion for its death effect, parks the launcher and
 * the explosion at the hide position, and fixes the shown offset in yVar. fromHiddenToShown places
 * the launcher. updateAnimation then advances it to a fixed point and holds it there until the
 * border passes it. It then plays the explosion and calls fromDeathToHidden.
 */
using UnityEngine;

public class MissileLauncher : Troop
{
	public GameObject deathExplosion;
	private ExplosionSpritesheet explosionAnimation;
	private Vector3 explosionAppearingVector;

	public MissileLauncher ()
	{
	}

	public void init (GameObject pMyRacks, GameObject pEnemyRacks, GameObject pBorder, bool pIsLeft, GameObject pTroop)
	{
		isLeft = pIsLeft;

		myRacks = pMyRacks;
		enemyRacks = pEnemyRacks;
		border = pBorder;
		troop = pTroop;
		weaponType = Parameter.MISSILE;

		if (isLeft) {
			xUnhideVector = new Vector3 (15, 0, 0);
		} else {
			xUnhideVector = new Vector3 (-15, 0, 0);
		}

		deathExplosion = (GameObject)Object.Instantiate (GameObject.Find ("Explosion"));
		explosionAnimation = deathExplosion.AddComponent<ExplosionSpritesheet> ();
		explosionAppearingVector = new Vector3 (0, 10, 0);
		animation = troop.AddComponent<SoldierSpritesheet> ();
		// This is 0.8 times the base crossing speed, signed toward the enemy racks.
		xMove = 0.8f * (enemyRacks.transform.position.x - myRacks.transform.position.x) * Parameter.TROOP_UPDATE_TIME / Parameter.TIME_TAKEN_TO_REACH_ENEMY_RACKS;

		//-- Initial sprite
		if (isLeft) {
			troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.leftMissileLauncher);
		} else {
			troop.renderer.sharedMaterial = (Material)Object.Instantiate (Battlefield.rightMissileLauncher);
		}

		imageXScale = 2.88f;
		imageYScale = 1.92f;

		//-- Decide the hidden vector based on which side
		if (isLeft) {
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT;
			deathExplosion.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT;
		} else {
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_RIGHT;
			deathExplosion.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_RIGHT;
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
			// Here yVar also carries an x offset. No counter is read or advanced, so every
			// launcher on a side gets the same slot and size.
			yVar.Set (Parameter.MISSILE_X_LEFT_BASE, myRacks.transform.position.y + Parameter.MISSILE_Y_BASE, Parameter.MISSILE_Z_BASE);
		} else {
			yVar.Set (Parameter.MISSILE_X_RIGHT_BASE, myRacks.transform.position.y + Parameter.MISSILE_Y_BASE, Parameter.MISSILE_Z_BASE);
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
	/// The launcher was already moved to the hide position when the explosion began, so only the
	/// explosion is moved back here.
	/// </summary>
	public void fromDeathToHidden ()
	{
		SoundSystem.unitDies (weaponType);

		if (isLeft) {
			deathExplosion.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT;
		} else {
			deathExplosion.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_RIGHT;
		}

		currentState = Parameter.TROOP_WALKING;
		hidden = true;
	}

	public void fromHiddenToShown ()
	{
		SoundSystem.unitCreated (weaponType);

		// The position is the racks plus the unhide, reset and slot offsets; zMove (yVar.y /
		// TROOP_DEPTH_CHANGE_DIVIDER) is then added to z, so a higher slot also sits at a larger
		// z.
		troop.transform.position = myRacks.transform.position + xUnhideVector + Parameter.TROOP_RESET_VECTOR + yVar;

		aPosition.Set (troop.transform.position.x, troop.transform.position.y, troop.transform.position.z + zMove);
		troop.transform.position = aPosition;
		hidden = false;
	}

	private bool updateAnimation (bool updateAnim)
	{
		bool goMove = true;

		switch (currentState) {
		//-- Play death
		case Parameter.TROOP_DEAD:
			goMove = false;
			// DEAD lasts a single update before the launcher is hidden again.
			fromDeathToHidden ();
			break;

		//-- Play final animation
		case Parameter.TROOP_DYING:
			// updateAnim gates only the explosion's tiling.
			if (updateAnim) {
				explosionAnimation.updateTiling ();
			}

			if (explosionAnimation.isDone == true) {
				currentState = Parameter.TROOP_DEAD;
			}

			goMove = false;
			break;

		//-- When in awake state
		case Parameter.TROOP_SHOOTING:
			// The launcher does not move in this state, so this fires once the border's x passes
			// it: the troop's x exceeds the border's for the left side and falls below it for the
			// right. The explosion then appears 10 units above the launcher, and the launcher goes
			// back to the hide position.
			if ((isLeft && (border.transform.position.x < troop.transform.position.x)) || (!isLeft && (border.transform.position.x > troop.transform.position.x))) {
				currentState = Parameter.TROOP_DYING;
				deathExplosion.transform.position = troop.transform.position + explosionAppearingVector;

				if (isLeft) {
					troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT;
				} else {
					troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_RIGHT;
				}
			}

			goMove = false;
			break;

		//-- When in hidden state
		case Parameter.TROOP_WALKING:
			if (isLeft) {
				// The launcher advances until it reaches its racks' x minus the side's MISSILE_X
				// base, then stops and waits in SHOOTING.
				goMove = troop.transform.position.x < (myRacks.transform.position.x - Parameter.MISSILE_X_LEFT_BASE);
			} else {
				goMove = troop.transform.position.x > (myRacks.transform.position.x - Parameter.MISSILE_X_RIGHT_BASE);
			}

			if (goMove) {
				currentState = Parameter.TROOP_WALKING;
			} else {
				currentState = Parameter.TROOP_SHOOTING;
			}
			break;
		}

		return goMove;
	}
}
