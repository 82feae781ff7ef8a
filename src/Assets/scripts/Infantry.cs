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
	
	public void init(GameObject mR, GameObject eR, GameObject b, bool pIsLeft, GameObject t, int type){
		weaponType = type;
		isLeft = pIsLeft;
		myRacks = mR;
		enemyRacks = eR;
		border = b;
		troop = t;
		
		if(isLeft){
			xUnhideVector = new Vector3(15, 0, 0);
		}else{
			xUnhideVector = new Vector3(-15,0, 0);
		}
		
		animation = troop.AddComponent<SoldierSpritesheet>();
		
		xMove = (enemyRacks.transform.position.x - myRacks.transform.position.x)*0.04f/Parameter.TIME_TAKEN_TO_REACH_ENEMY_RACKS;
		
		
		
		if(isLeft){
			if(weaponType == 0){
				troop.renderer.sharedMaterial = (Material) Instantiate(Battlefield.leftSoldier1);
			}else{
				troop.renderer.sharedMaterial = (Material) Instantiate(Battlefield.leftSoldier2);
			}
		}else{
			if(weaponType == 0){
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
		animation.index = Random.Range(1,3);
		
		if(isLeft){
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT;
		}else{
			troop.transform.position = myRacks.transform.position + Parameter.TROOP_HIDE_VECTOR_RIGHT;
		}
		
		currentState = 1;
		
		deathCounter = 0;
		fired = false;
		
		appropriateScale = new Vector3(troop.transform.localScale.x*imageXScale,troop.transform.localScale.y,troop.transform.localScale.z*imageYScale);
		troop.transform.localScale = appropriateScale;

		
		
		aPosition = new Vector3(0,0,0);
		yVar = new Vector3(0,0,0);
		
		
		if(isLeft){
			yVar.Set(0,-8 + 1.25f * (GameLoop.battlefield.barracksLeftOffset + GameLoop.battlefield.troopLeftCount % 10),(4 - GameLoop.battlefield.barracksLeftOffset)/4 * -10F);
			float divider = 10;
			float modr = (GameLoop.battlefield.troopLeftCount) % divider;
			appropriateScale.Set(troop.transform.localScale.x *(0.75f + (1f - modr/divider)*0.25f), troop.transform.localScale.y,troop.transform.localScale.z *(0.75f + (1f - modr/divider)*0.25f));
			
			GameLoop.battlefield.troopLeftCount++;
			if((GameLoop.battlefield.troopLeftCount) % divider > 5){
				GameLoop.battlefield.barracksLeftOffset = 4;
			}else{
				GameLoop.battlefield.barracksLeftOffset = 0;
				
			}
		}else{
			yVar.Set(0,-8 + 1.25f*(GameLoop.battlefield.barracksRightOffset + GameLoop.battlefield.troopRightCount % 10),(4 - GameLoop.battlefield.barracksRightOffset)/4*-10f);
			float divider = 10;
			float modr = (GameLoop.battlefield.troopRightCount) % divider;
			appropriateScale.Set(troop.transform.localScale.x *(0.75f + (1f - modr/divider)*0.25f), troop.transform.localScale.y,troop.transform.localScale.z *(0.75f + (1f - modr/divider)*0.25f));
			
			GameLoop.battlefield.troopRightCount++;
			if(GameLoop.battlefield.troopRightCount % divider > 5){
				GameLoop.battlefield.barracksRightOffset = 4;
			}else{
				GameLoop.battlefield.barracksRightOffset = 0;
				
			}
		}
		
		yMove = 0;
		zMove = yVar.y/Parameter.TROOP_DEPTH_CHANGE_DIVIDER;
		troop.transform.localScale = appropriateScale;
	}
	
	public void updatePosition(bool updateAnim){
		if(hidden) return;
		if(updateAnimation(updateAnim)){
			aPosition.Set(troop.transform.position.x + xMove, troop.transform.position.y + yMove, troop.transform.position.z);
			troop.transform.position = aPosition;
		}
	}
	
	private bool updateAnimation(bool updateAnim){
		
		bool isOnlyDead = true;
		
		if(updateAnim) animation.updateTiling();
		
		switch(currentState){
		case 3:{
			isOnlyDead = false;
			if(animation.isDone){
				animation.resetAnimation();
			}
			deathCounter++;
			if(deathCounter >= 75){
				deathCounter =0;
				fromDeathToHidden();
			}
			break;
		}
		case 2:{
			if(animation.isDone){
				currentState = 3;
				animation.currentAnimation = 3;
				animation.resetAnimation();
			}
			isOnlyDead = false;
			break;
		}
		case 0:{
			isOnlyDead = false;
			if((troop.transform.position.x - border.transform.position.x)/(myRacks.transform.position.x - enemyRacks.transform.position.x) <= 0.16f && Random.Range(0,4) == 0){
				if(!fired){
					fired = true;
					if(isLeft){
						GameLoop.lNation.aNetFirePower += firepower;
					}else{
						GameLoop.rNation.aNetFirePower += firepower;
					}
				}
				if((troop.transform.position.x - border.transform.position.x)/(myRacks.transform.position.x - enemyRacks.transform.position.x) <= 0.075f){
					SoundSystem.unitDies(weaponType);
					animation.currentAnimation = 2;
					currentState = 2;
				}
			}else{
				if(animation.isDone){
					if(Random.Range(0,3) == 0){
						animation.currentAnimation = 0;
						currentState = 0;
						SoundSystem.troopShoots(weaponType);
					}else{
						currentState = 1;
						animation.currentAnimation = 1;
					}
					
					animation.resetAnimation();
				}
			}
			break;
		}
		case 1:{
			
			if((troop.transform.position.x - border.transform.position.x)/(myRacks.transform.position.x - enemyRacks.transform.position.x) <= 0.16f && Random.Range(0,4) == 0){
				if(!fired){
					fired = true;
					if(isLeft){
						GameLoop.lNation.aNetFirePower += firepower;
					}else{
						GameLoop.rNation.aNetFirePower += firepower;
					}
				}
				if((troop.transform.position.x - border.transform.position.x)/(myRacks.transform.position.x - enemyRacks.transform.position.x) <= 0.075f){
					SoundSystem.unitDies(weaponType);
					animation.currentAnimation = 2;
					currentState = 2;
				}else{
					SoundSystem.troopShoots(weaponType);
					animation.currentAnimation = 0;
					currentState = 0;
				}
			}else{
				if(animation.isDone){
					if(Random.Range(0,10) == 0){
						SoundSystem.troopShoots(weaponType);
						animation.currentAnimation = 0;
						currentState = 0;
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
