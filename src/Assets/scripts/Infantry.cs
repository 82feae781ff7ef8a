/*
 * Drives one foot soldier from its barracks toward the enemy barracks through walking, shooting,
 * dying and dead states. init picks the material for the side and weapon, copies the soldier
 * animation settings, parks the soldier at the side's hide offset and gives it a squad row. The
 * row comes from side counters on GameLoop.battlefield, so the order of init calls decides each
 * soldier's row and size. updatePosition then runs each tick, and updateAnimation advances the
 * state machine and reports whether the soldier should step forward along x.
 */
using UnityEngine;

/// <summary>
/// 
/// Structure
/// 
///                        ------------
///                      /             \
///    To Hidden ----> idle -----> combat -----> dead
///        ^             ^          /   
///        |           /           /
///        ------------------------
/// 
/// </summary>
public class Infantry : Troop{
	
	public void init(GameObject pMyRacks, GameObject pEnemyRacks, GameObject pBorder, bool pIsLeft, GameObject pTroop, int pType){
		weaponType = pType;
		isLeft = pIsLeft;
		myRacks = pMyRacks;
		enemyRacks = pEnemyRacks;
		border = pBorder;
		troop = pTroop;
		
		if(isLeft){
			xUnhideVector = new Vector3(15, 0, 0);
		}else{
			xUnhideVector = new Vector3(-15,0, 0);
		}
		
		animation = troop.AddComponent<SoldierSpritesheet>();
		
		// This is the x step per update: the distance between the racks split over
		// TIME_TAKEN_TO_REACH_ENEMY_RACKS / TROOP_UPDATE_TIME updates. It is negative when the
		// enemy racks lie at a smaller x. With racks at x 0 and 100, an update time of 0.1 and a
		// time taken of 10, the step is 1 unit.
		xMove = (enemyRacks.transform.position.x - myRacks.transform.position.x)*Parameter.TROOP_UPDATE_TIME/Parameter.TIME_TAKEN_TO_REACH_ENEMY_RACKS;
		
		
		
		if(isLeft){
			if(weaponType == Parameter.PISTOL){
				// Each soldier gets its own material instance, so the spritesheet offsets written
				// to sharedMaterial do not move other soldiers' frames.
				troop.renderer.sharedMaterial = (Material) Instantiate(Battlefield.leftSoldier1);
			}else{
				troop.renderer.sharedMaterial = (Material) Instantiate(Battlefield.leftSoldier2);
			}
		}else{
			if(weaponType == Parameter.PISTOL){
				troop.renderer.sharedMaterial = (Material) Instantiate(Battlefield.rightSoldier1);
			}else{
				troop.renderer.sharedMaterial = (Material) Instantiate(Battlefield.rightSoldier2);
			}
		}
		
		imageXScale =1f;
		imageYScale = 1f;
		
		
		animation.animationSize = Battlefield.animationSoldier.animationSize;
		animation.animationStart = Battlefield.animationSoldier.animationStart;
		animation.animationSpeed = Battlefield.animationSoldier.animationSpeed;
		animation.columns = Battlefield.animationSoldier.columns;
		animation.rows = Battlefield.animationSoldier.rows;
		animation.framesPerSecond = Battlefield.animationSoldier.framesPerSecond;
		// Random.Range with int arguments excludes the upper bound, so the starting frame index is
		// 1 or 2.
		animation.index = Random.Range(1,3);
		
		if(isLeft){
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT;
		}else{
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_RIGHT;
		}
		
		currentState = Parameter.TROOP_WALKING;
		
		deathCounter = 0;
		fired = false;
		
		appropriateScale = new Vector3(troop.transform.localScale.x*imageXScale,troop.transform.localScale.y,troop.transform.localScale.z*imageYScale);
		troop.transform.localScale = appropriateScale;

		
		
		aPosition = new Vector3(0,0,0);
		yVar = new Vector3(0,0,0);
		
		
		if(isLeft){
			// Row depth grows with the soldier's slot in the squad (the count modulo
			// TROOP_SQUAD_FITTING_COUNT) plus the side's barracks offset. The z term equals
			// TROOP_IN_FRONT_OF_FLAG when the offset is 0, and 0 when the offset is
			// BARRACKS_OFFSET.
			yVar.Set(0,Parameter.TROOP_MIN_BASE_DISTANCE + Parameter.TROOP_ADD_DISTANCE * (GameLoop.battlefield.barracksLeftOffset + GameLoop.battlefield.troopLeftCount % Parameter.TROOP_SQUAD_FITTING_COUNT),(Parameter.BARRACKS_OFFSET - GameLoop.battlefield.barracksLeftOffset)/Parameter.BARRACKS_OFFSET * Parameter.TROOP_IN_FRONT_OF_FLAG);
			float divider = Parameter.TROOP_SQUAD_FITTING_COUNT;
			float modr = (GameLoop.battlefield.troopLeftCount) % divider;
			// Later slots get a smaller x and z scale. For example, with a fitting count of 10 and
			// a count of 3, the factor is TROOP_BASE_SIZE + 0.7 * TROOP_BASE_REDUCTION.
			appropriateScale.Set(troop.transform.localScale.x *(Parameter.TROOP_BASE_SIZE + (1f - modr/divider)*Parameter.TROOP_BASE_REDUCTION), troop.transform.localScale.y,troop.transform.localScale.z *(Parameter.TROOP_BASE_SIZE + (1f - modr/divider)*Parameter.TROOP_BASE_REDUCTION));
			
			GameLoop.battlefield.troopLeftCount++;
			// The counter is bumped before this test, so it sets the offset for the next soldier,
			// who gets BARRACKS_OFFSET once its slot is past 5.
			if((GameLoop.battlefield.troopLeftCount) % divider > 5){
				GameLoop.battlefield.barracksLeftOffset = Parameter.BARRACKS_OFFSET;
			}else{
				GameLoop.battlefield.barracksLeftOffset = 0;
				
			}
		}else{
			yVar.Set(0,Parameter.TROOP_MIN_BASE_DISTANCE + Parameter.TROOP_ADD_DISTANCE*(GameLoop.battlefield.barracksRightOffset + GameLoop.battlefield.troopRightCount % Parameter.TROOP_SQUAD_FITTING_COUNT),(Parameter.BARRACKS_OFFSET - GameLoop.battlefield.barracksRightOffset)/Parameter.BARRACKS_OFFSET*Parameter.TROOP_IN_FRONT_OF_FLAG);
			float divider = Parameter.TROOP_SQUAD_FITTING_COUNT;
			float modr = (GameLoop.battlefield.troopRightCount) % divider;
			appropriateScale.Set(troop.transform.localScale.x *(Parameter.TROOP_BASE_SIZE + (1f - modr/divider)*Parameter.TROOP_BASE_REDUCTION), troop.transform.localScale.y,troop.transform.localScale.z *(Parameter.TROOP_BASE_SIZE + (1f - modr/divider)*Parameter.TROOP_BASE_REDUCTION));
			
			GameLoop.battlefield.troopRightCount++;
			if(GameLoop.battlefield.troopRightCount % divider > 5){
				GameLoop.battlefield.barracksRightOffset = Parameter.BARRACKS_OFFSET;
			}else{
				GameLoop.battlefield.barracksRightOffset = 0;
				
			}
		}
		
		yMove = 0;
		zMove = yVar.y/Parameter.TROOP_DEPTH_CHANGE_DIVIDER;
		// The squad scale replaces the scale applied earlier in init, so it is the scale the
		// soldier keeps.
		troop.transform.localScale = appropriateScale;
	}
	
	public void updatePosition(bool updateAnim){
		// Hidden soldiers are skipped, so neither their state nor their animation advances.
		if(hidden) return;
		if(updateAnimation(updateAnim)){
			aPosition.Set(troop.transform.position.x + xMove, troop.transform.position.y + yMove, troop.transform.position.z);
			troop.transform.position = aPosition;
		}
	}
	
	/// <summary>
	/// Returns true only in the walking state or a state not listed, which tells updatePosition to
	/// move the soldier. States are checked on every call, but frames advance only when updateAnim
	/// is set.
	/// </summary>
	private bool updateAnimation(bool updateAnim){
		
		bool isOnlyDead = true;
		
		if(updateAnim) animation.updateTiling();
		
		switch(currentState){
		case Parameter.TROOP_DEAD:{
			isOnlyDead = false;
			if(animation.isDone){
				animation.resetAnimation();
			}
			// deathCounter counts calls rather than frames, so a dead soldier stays visible for
			// TROOP_DEATH_TIME calls before fromDeathToHidden runs.
			deathCounter++;
			if(deathCounter >= Parameter.TROOP_DEATH_TIME){
				deathCounter =0;
				fromDeathToHidden();
			}
			break;
		}
		case Parameter.TROOP_DYING:{
			if(animation.isDone){
				currentState = Parameter.TROOP_DEAD;
				animation.currentAnimation = Parameter.TROOP_DEAD;
				animation.resetAnimation();
			}
			isOnlyDead = false;
			break;
		}
		case Parameter.TROOP_SHOOTING:{
			isOnlyDead = false;
			// The ratio is the soldier's distance from the border over the distance between the
			// racks, and it falls as the soldier advances. With racks at 0 and 100 and the border
			// at 50, a left soldier at 40 gives 0.1 and at 60 gives -0.1. Inside shooting range,
			// each call has a 1 in 4 chance to engage.
			if((troop.transform.position.x - border.transform.position.x)/(myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_SHOOTING && Random.Range(0,4) == 0){
				// fired ensures each soldier adds its firepower to its nation only once, and init
				// resets it.
				if(!fired){
					fired = true;
					if(isLeft){
						GameLoop.lNation.aNetFirePower += firepower;
					}else{
						GameLoop.rNation.aNetFirePower += firepower;
					}
				}
				// Beyond the dying range threshold, engaging kills this soldier instead of letting
				// it keep fighting.
				if((troop.transform.position.x - border.transform.position.x)/(myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_DYING){
					SoundSystem.unitDies(weaponType);
					animation.currentAnimation = Parameter.TROOP_DYING;
					currentState = Parameter.TROOP_DYING;
				}
			}else{
				// When the soldier is out of range or misses the roll, a finished shot repeats
				// with a 1 in 3 chance, and otherwise the soldier goes back to walking.
				if(animation.isDone){
					if(Random.Range(0,3) == 0){
						animation.currentAnimation = Parameter.TROOP_SHOOTING;
						currentState = Parameter.TROOP_SHOOTING;
						SoundSystem.troopShoots(weaponType);
					}else{
						currentState = Parameter.TROOP_WALKING;
						animation.currentAnimation = Parameter.TROOP_WALKING;
					}
					
					animation.resetAnimation();
				}
			}
			break;
		}
		case Parameter.TROOP_WALKING:{
			
			if((troop.transform.position.x - border.transform.position.x)/(myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_SHOOTING && Random.Range(0,4) == 0){
				if(!fired){
					fired = true;
					if(isLeft){
						GameLoop.lNation.aNetFirePower += firepower;
					}else{
						GameLoop.rNation.aNetFirePower += firepower;
					}
				}
				if((troop.transform.position.x - border.transform.position.x)/(myRacks.transform.position.x - enemyRacks.transform.position.x) <= Parameter.TROOP_RANGE_DYING){
					SoundSystem.unitDies(weaponType);
					animation.currentAnimation = Parameter.TROOP_DYING;
					currentState = Parameter.TROOP_DYING;
				}else{
					SoundSystem.troopShoots(weaponType);
					animation.currentAnimation = Parameter.TROOP_SHOOTING;
					currentState = Parameter.TROOP_SHOOTING;
				}
			}else{
				if(animation.isDone){
					// Out of range, a finished walk cycle starts a shot with a 1 in 10 chance, and
					// then the chosen animation restarts.
					if(Random.Range(0,10) == 0){
						SoundSystem.troopShoots(weaponType);
						animation.currentAnimation = Parameter.TROOP_SHOOTING;
						currentState = Parameter.TROOP_SHOOTING;
					}
					animation.resetAnimation();
				}
			}
			break;
		}
		}
		
				   
		return isOnlyDead;
	}
}
