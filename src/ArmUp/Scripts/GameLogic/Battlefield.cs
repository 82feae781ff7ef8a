/*
 * Builds and drives both armies of a side-scrolling battle, with every unit held in paired left
 * and right pools. init() reads the shared materials and spritesheets from named scene objects and
 * fetches the barracks and border from GameLoop. It then creates all ground units, aircraft,
 * launcher missiles, aircraft missiles and bombs up front, each as a plane primitive with a
 * component attached. UpdateBattlefield() counts calls and only moves units once a counter reaches
 * its threshold, and it passes on a flag that says whether the animation frame should advance.
 * Bombs and aircraft missiles are reused: dropBomb and targetEnemyPlane take the first inactive
 * one in the firing side's pool. init() must run before any update, because every list it uses is
 * created there.
 */
using UnityEngine;
using System.Collections.Generic;

public class Battlefield : MonoBehaviour 
{
	/// <summary>
	/// Taken from GameLoop in init and handed to every unit. A left unit gets leftRacks as its own
	/// barracks and rightRacks as the enemy's, and a right unit gets them the other way round.
	/// </summary>
	private GameObject leftRacks;
	private GameObject rightRacks;
	private GameObject border;

	/// <summary>
	/// Unit pools, one per unit type and side, replaced by the matching init method. Index i of a
	/// left list and index i of the matching right list were created in the same loop step.
	/// </summary>
	public List<Infantry> leftPistolInfantry;
	public List<Infantry> rightPistolInfantry;
	public List<Infantry> leftRifleInfantry;
	public List<Infantry> rightRifleInfantry;
	public List<ArmoredVehicle> leftTanks;
	public List<ArmoredVehicle> rightTanks;
	public List<Helicopter> leftChoppaaas;
	public List<Helicopter> rightChoppaaas;
	public List<Aircraft> leftPlanes;
	public List<Aircraft> rightPlanes;
	public List<MissileLauncher> leftLaunchers;
	public List<MissileLauncher> rightLaunchers;

	/// <summary>
	/// Projectile pools of MISSILES_COUNT entries per side, filled by initMissiles. An entry counts
	/// as free while its isActive flag is false.
	/// </summary>
	public List<Bomb> leftBombs;
	public List<Bomb> rightBombs;

    public List<AircraftMissile> leftAircraftMissiles;
    public List<AircraftMissile> rightAircraftMissiles;
    
    public List<Missile> leftMissiles;
    public List<Missile> rightMissiles;


	/// <summary>
	/// Shared materials read from named scene objects in init, so every unit can use the same
	/// material instance instead of its own copy.
	/// </summary>
	public static Material leftSoldier1;
	public static Material leftSoldier2;
	public static Material leftTank;
	public static Material leftChoppa;
	public static Material leftJetFighter;
	public static Material leftPlane;
	public static Material leftMissileLauncher;
	public static Material leftMissile;
	public static Material leftBomb;

	public static Material rightSoldier1;
	public static Material rightSoldier2;
	public static Material rightTank;
	public static Material rightChoppa;
	public static Material rightJetFighter;
	public static Material rightPlane;
	public static Material rightMissileLauncher;
	public static Material rightMissile;
	public static Material rightBomb;

	/// <summary>
	/// Animation data read only from the left-side scene objects, so both sides use the same
	/// spritesheets.
	/// </summary>
	public static SoldierSpritesheet animationSoldier;
	public static SoldierSpritesheet animationTank;
	public static SoldierSpritesheet animationChoppa;
	public static SoldierSpritesheet animationFighter;
	public static SoldierSpritesheet animationMissile;
	public static SoldierSpritesheet animationNuke;

	public int leftPistolSoldierOnFieldCount;
	public int leftRifleSoldierOnFieldCount;
	public int rightPistolSoldierOnFieldCount;
	public int rightRifleSoldierOnFieldCount;
	public int currentWeapon;

	/// <summary>
	/// Call counters that throttle movement and animation. Each one is reset to 0 when it reaches
	/// its threshold.
	/// </summary>
	private int troopUpdateCounter;
	private int troopAnimationCounter;
	private int planeUpdateCounter;
	private int planeAnimationCounter;

	/// <summary>
	/// Counts updateMissiles calls since that side's launcher last sent a missile. It is compared
	/// with Parameter.MISSILE_DELAY.
	/// </summary>
	private int leftMissileDelay = 0;
	private int rightMissileDelay = 0;

	public int tankLeftCount;
	public int tankRightCount;
	public int troopLeftCount;
	public int troopRightCount;
	public int barracksRightOffset;
	public int barracksLeftOffset;

	/// <summary>
	/// Scratch values reused by dropBomb. Vector3 is a struct, so the target handed to a bomb is
	/// copied, and later drops do not change it.
	/// </summary>
	private Vector3 bombTarget;
	/// <summary>
	/// Every unit plane primitive is turned by this rotation right after it is created.
	/// </summary>
	private Vector3 troopRotation;
	private Vector3 missileRotationVectorLeft;
	private Vector3 missileRotationVectorRight;
	private Vector3 planeMissileRotationVectorLeft;
	private Vector3 planeMissileRotationVectorRight;

	private float dist;

	void start()
	{
		troopUpdateCounter = 0;
		troopAnimationCounter = 0;
		planeUpdateCounter = 0;
		planeAnimationCounter = 0;
		currentWeapon = 0;
	}

	/// <summary>
	/// Must run before UpdateBattlefield. The rotation vectors and barracks must be set before
	/// initMissiles runs, and the projectile lists must be created before it adds to them, which is
	/// why the steps come in this order.
	/// </summary>
	public void init()
	{
		leftPistolSoldierOnFieldCount = 0;
		leftRifleSoldierOnFieldCount = 0;
		rightPistolSoldierOnFieldCount = 0;
		rightRifleSoldierOnFieldCount = 0;

		bombTarget = new Vector3(0, 0, 0);
		troopRotation = new Vector3(90, 180, 0);
		missileRotationVectorLeft =  new Vector3(60, 90, 270);
		missileRotationVectorRight = new Vector3(60, 270, 90);
		planeMissileRotationVectorLeft =  new Vector3(40, 270, 90);
		planeMissileRotationVectorRight = new Vector3(40, 90, 270);
		
		// Each named object must exist in the scene with a renderer. GameObject.Find returns null
		// otherwise, and the chained access would then throw, stopping init part way through.
		leftSoldier1 = GameObject.Find("L1Troop").renderer.sharedMaterial;
		rightSoldier1 = GameObject.Find("R1Troop").renderer.sharedMaterial;
		
		leftSoldier2 = GameObject.Find("L2Troop").renderer.sharedMaterial;
		rightSoldier2 = GameObject.Find("R2Troop").renderer.sharedMaterial;
		
		leftTank = GameObject.Find("L3Troop").renderer.sharedMaterial;
		rightTank = GameObject.Find("R3Troop").renderer.sharedMaterial;
		
		leftChoppa = GameObject.Find("L4Troop").renderer.sharedMaterial;
		rightChoppa = GameObject.Find("R4Troop").renderer.sharedMaterial;
		
		leftJetFighter = GameObject.Find("L5Troop").renderer.sharedMaterial;
		rightJetFighter = GameObject.Find("R5Troop").renderer.sharedMaterial;
		
		leftPlane = GameObject.Find("L5TroopPlane").renderer.sharedMaterial;
		rightPlane = GameObject.Find("R5TroopPlane").renderer.sharedMaterial;
		
		leftMissile = GameObject.Find("L5TroopMissile").renderer.sharedMaterial;
		rightMissile = GameObject.Find("R5TroopMissile").renderer.sharedMaterial;
		
		leftBomb = GameObject.Find("L5TroopBomb").renderer.sharedMaterial;
		rightBomb = GameObject.Find("R5TroopBomb").renderer.sharedMaterial;


		leftMissileLauncher = GameObject.Find("L6Troop").renderer.sharedMaterial;
		rightMissileLauncher = GameObject.Find("R6Troop").renderer.sharedMaterial;


		animationSoldier = GameObject.Find("L1Troop").GetComponent<SoldierSpritesheet>();
		animationTank = GameObject.Find("L3Troop").GetComponent<SoldierSpritesheet>();
		animationChoppa = GameObject.Find("L4Troop").GetComponent<SoldierSpritesheet>();
		animationFighter = GameObject.Find("L5Troop").GetComponent<SoldierSpritesheet>();
		animationMissile = GameObject.Find("L5TroopMissile").GetComponent<SoldierSpritesheet>();


		// Needs GameLoop.lNation, rNation and border to be built before this method is called.
		leftRacks = GameLoop.lNation.barracks;
		rightRacks = GameLoop.rNation.barracks;
		border = GameLoop.border.border;

		// Only the projectile lists are created here, because initMissiles adds to them. The unit
		// init methods create their own lists.
		leftBombs = new List<Bomb>();
		rightBombs = new List<Bomb>();

		leftMissiles = new List<Missile>();
		rightMissiles = new List<Missile>();

		leftAircraftMissiles = new List<AircraftMissile>();
		rightAircraftMissiles = new List<AircraftMissile>();
	
		
		tankLeftCount = 0;
		tankRightCount = 0;
		troopLeftCount = 0;
		troopRightCount = 0;
		
		barracksLeftOffset = 0;
		barracksRightOffset = 0;

		initMissiles();

		// Each init method creates both sides at once and sets the troop counts back to 0 when it
		// ends.
		initInfantries(Parameter.PISTOL);
		initInfantries(Parameter.RIFLE);
		initTanks();
		initHelicopters();
		initAircrafts();
		initMissileLaunchers();


	}


	//update the position of all troops
	public void UpdateBattlefield()
	{
		// Movement runs once every TROOP_UPDATE_TIME / FIXED_UPDATE_RATE calls. The animation
		// counter keeps counting between those steps. For example, with thresholds of 2 for moving
		// and 4 for animation, units move on calls 2, 4, 6 and 8, and the flag is true only on
		// calls 4 and 8.
		troopUpdateCounter++;
		troopAnimationCounter++;

		if(troopUpdateCounter >= Parameter.TROOP_UPDATE_TIME / Parameter.FIXED_UPDATE_RATE) 
		
		{
			troopUpdateCounter = 0;
			foreach(Infantry inf in leftPistolInfantry)
			{
				// The animation flag is worked out again for each unit, but the counter is only
				// reset after all units have moved. So every unit in one step gets the same flag.
				inf.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(Infantry inf in leftRifleInfantry)
			{
				inf.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(ArmoredVehicle tank in leftTanks)
			{
				tank.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(Helicopter helicopter in leftChoppaaas)
			{
				helicopter.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(MissileLauncher launcher in leftLaunchers)
			{
				launcher.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(Infantry inf in rightPistolInfantry)
			{
				inf.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(Infantry inf in rightRifleInfantry)
			{
				inf.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(ArmoredVehicle tank in rightTanks)
			{
				tank.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(Helicopter helicopter in rightChoppaaas)
			{
				helicopter.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			foreach(MissileLauncher launcher in rightLaunchers)
			{
				launcher.updatePosition(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
			// Each call increases planeUpdateCounter by one, so the plane counter grows by two for
			// each troop step. Planes therefore reach their own threshold in half as many troop
			// steps.
			updatePlanes();
			updatePlanes();

			// The reset happens after the loops, so it also covers the planes' use of their
			// separate counter.
			if(troopAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE)
			{
				
				troopAnimationCounter = 0;
			}

		}
	}


	/// <summary>
	/// Steps planes and then every projectile on its own counter, which uses the same threshold as
	/// troops. Missiles and bombs move only on plane steps.
	/// </summary>
	public void updatePlanes()
	{
		planeUpdateCounter++;
		planeAnimationCounter++;

		if(planeUpdateCounter >= Parameter.TROOP_UPDATE_TIME / Parameter.FIXED_UPDATE_RATE)
		{
			planeUpdateCounter = 0;
			foreach(Aircraft plane in leftPlanes)
			{
				plane.updatePosition(planeAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
				// The flag is set when any left plane is still shown after its move. Nothing in
				// this class clears it.
				if(!plane.hidden)
				{
					GameLoop.rightIsBombed = true;
				}
			}
			foreach(Aircraft plane in rightPlanes)
			{
				plane.updatePosition(planeAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
				if(!plane.hidden)
				{
					GameLoop.leftIsBombed = true;
				}
			}
			// Passes the counter before it is reset, so projectiles get the same animation flag as
			// the planes in this step.
			updateMissiles(planeAnimationCounter);
			
			if(planeAnimationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE)
			{
				planeAnimationCounter = 0;
			}
			
		}
	}

	
	//updating missiles = bombs = aircraftMissiles
	private void updateMissiles(int animationCounter)
	{
		// Both delays grow once per plane step, whether or not a launcher is shooting.
		leftMissileDelay ++;
		rightMissileDelay ++;

		//go through bombs
		foreach(Bomb bom in leftBombs)
		{
			// Inactive bombs are parked in the pool and are skipped until dropBomb activates them.
			if(bom.isActive)
			{
				bom.updatePosition(animationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
		}

		foreach(Bomb bom in rightBombs)
		{
			if(bom.isActive)
			{
				bom.updatePosition(animationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
		}



		foreach(Missile miss in leftMissiles)
		{
			// Only the first launcher of a side can fire, from its own transform, so leftLaunchers
			// must not be empty. Once a missile is sent the delay drops to 0, which is not above
			// MISSILE_DELAY, so at most one missile per side leaves in each call.
			if(miss.waitingToBeShot && leftLaunchers[0].currentState == Parameter.TROOP_SHOOTING && leftMissileDelay > Parameter.MISSILE_DELAY)
			{
                leftMissileDelay = 0;
				miss.sendMissile(leftLaunchers[0].transform);
			}
			if(miss.isActive)
			{
				miss.updatePosition(animationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
		}

		// Aircraft missiles are started by targetEnemyPlane. Here they are only moved.
		foreach(AircraftMissile missile in leftAircraftMissiles)
		{
			if(missile.isActive)
			{
				missile.updatePosition(animationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
		}
		
		foreach(Missile miss in rightMissiles)
        {
            // Same rule for the right side: the first right launcher must be shooting and the
            // right delay must have passed.
            if (miss.waitingToBeShot && rightLaunchers[0].currentState == Parameter.TROOP_SHOOTING && rightMissileDelay > Parameter.MISSILE_DELAY)
			{
                rightMissileDelay = 0;
                miss.sendMissile(rightLaunchers[0].transform);
			}
			if(miss.isActive)
			{
				miss.updatePosition(animationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
		}
		
		foreach(AircraftMissile missile in rightAircraftMissiles)
		{
			if(missile.isActive)
			{
				missile.updatePosition(animationCounter >= Parameter.TROOP_UPDATE_ANIM_TIME / Parameter.FIXED_UPDATE_RATE);
			}
		}
	}


	//dropping bomb from a plane
	public void dropBomb(bool isLeft, Transform t, int weaponType)
	{
		// The drop sound plays before a free bomb is looked for. If every bomb in the pool is
		// active, the sound still plays but nothing is dropped.
		SoundSystem.bombDropped();
			if(isLeft)
			{
				// Left planes drop from leftBombs and right planes from rightBombs. Only the first
				// inactive bomb is used, and the method returns at once after that.
				foreach(Bomb bom in leftBombs)
				{
					if(!bom.isActive)
					{
						// The same random distance is used for x and y, so the target lies on a 45
						// degree line below the plane. For example, a left plane at (100, 50, 0)
						// with a distance of 20 aims at (120, 30, -1).
						dist = Random.Range(10.0f, 60.0f );
						bombTarget.x = t.transform.position.x + dist;
						bombTarget.y = t.transform.position.y - dist;
						bombTarget.z = t.transform.position.z - 1;

						bom.fromHiddenToShown(t, null, bombTarget);
						return;
					}
				}
			}
			else
			{
				foreach(Bomb bom in rightBombs)
				{
					if(!bom.isActive)
					{
						dist = Random.Range(10.0f, 60.0f );
						// This is the mirror image of the left case: x moves by minus the
						// distance, and z stays at the plane's depth.
						bombTarget.x = t.transform.position.x - dist;
						bombTarget.y = t.transform.position.y - dist;
						bombTarget.z = t.transform.position.z ;

						bom.fromHiddenToShown(t, null, bombTarget);
						return;
					}
				}
			}
	}
	
	

	/// <summary>
	/// Fires at most one of the calling side's aircraft missiles from t at the first enemy plane
	/// that is alive, shown and not beyond the border. The target position is copied when the
	/// missile is fired.
	/// </summary>
	public void targetEnemyPlane(bool isLeft, Transform t)
	{
		if(isLeft)
		{
			foreach(Aircraft cft in rightPlanes)
			{
				// If the first suitable plane finds no free missile, the inner loop ends without
				// returning, and each further suitable plane searches the same full pool again.
				if(cft.currentState != Parameter.TROOP_DEAD 
				   && !cft.hidden && !cft.beyondBorder())
				{
					foreach(AircraftMissile missile in leftAircraftMissiles)
					{
						if(!missile.isActive)
						{
							// The missile gets the enemy's troop object and its current position.
							// Any later tracking is up to AircraftMissile.
							missile.fromHiddenToShown(t, 
								cft.troop, 
								cft.transform.position);
							return;
						}
					}
				}
			}
		}
		else
		{
			foreach(Aircraft cft in leftPlanes)
			{
				if(cft.currentState != Parameter.TROOP_DEAD 
				   && !cft.hidden && !cft.beyondBorder())
				{
					foreach(AircraftMissile missile in rightAircraftMissiles)
					{
						if(!missile.isActive)
						{
							missile.fromHiddenToShown(t, 
						    	cft.troop, 
						        cft.transform.position);
							return;
						}
					}
				}
			}
		}
		
	}



	//Initializing all infantry troops
	private void initInfantries(int type)
	{

		// Replaces the pistol lists or the rifle lists, depending on type. Any type other than
		// Parameter.PISTOL fills the rifle lists.
		if(type == Parameter.PISTOL)
		{
			leftPistolInfantry = new List<Infantry>();
			rightPistolInfantry = new List<Infantry>();
		}
		else
		{

			leftRifleInfantry = new List<Infantry>();
			rightRifleInfantry = new List<Infantry>();
		}

		
		// Creates TROOP_SQUAD_COUNT times TROOP_SQUAD_SIZE units per side. For example, 3 squads
		// of 5 give 15 left and 15 right units.
		for(int i = 0; i < Parameter.TROOP_SQUAD_COUNT; i++)
		{
			for(int j = 0; j < Parameter.TROOP_SQUAD_SIZE; j++)
			{
				GameObject leftNew = GameObject.CreatePrimitive(PrimitiveType.Plane);
				GameObject rightNew = GameObject.CreatePrimitive(PrimitiveType.Plane);

				leftNew.transform.Rotate(troopRotation);
				rightNew.transform.Rotate(troopRotation);



				Infantry left = leftNew.AddComponent<Infantry>();
				Infantry right = rightNew.AddComponent<Infantry>();

				// The arguments are: own barracks, enemy barracks, border, a flag that is true for
				// the left side, the unit's own GameObject, and the weapon type.
				left.init(leftRacks, rightRacks, border, true, leftNew, type); //left  
				right.init(rightRacks, leftRacks, border, false, rightNew, type); //right


				if(type == Parameter.PISTOL)
				{
					leftPistolInfantry.Add(left);
					rightPistolInfantry.Add(right);
				}
				else
				{
					leftRifleInfantry.Add(left);
					rightRifleInfantry.Add(right);
				}
			}		
		}
		
		// Every init method resets these counters. The last call in init leaves them at 0.
		troopLeftCount = 0;
		troopRightCount = 0;
	}


	//Initializing all tanks troops
	private void initTanks()
	{

		// Same pattern as infantry: TANK_SQUAD_COUNT times TANK_SQUAD_SIZE paired units, each side
		// told its own barracks first.
		leftTanks = new List<ArmoredVehicle>();
		rightTanks = new List<ArmoredVehicle>();
		

		for(int i = 0; i < Parameter.TANK_SQUAD_COUNT; i++)
		{
			for(int j = 0; j < Parameter.TANK_SQUAD_SIZE; j++)
			{
				GameObject leftNew = GameObject.CreatePrimitive(PrimitiveType.Plane);
				GameObject rightNew = GameObject.CreatePrimitive(PrimitiveType.Plane);

				leftNew.transform.Rotate(troopRotation);
				rightNew.transform.Rotate(troopRotation);


				ArmoredVehicle left= leftNew.AddComponent<ArmoredVehicle>();
				ArmoredVehicle right= rightNew.AddComponent<ArmoredVehicle>();

				left.init(leftRacks, rightRacks, border, true, leftNew);
				right.init(rightRacks, leftRacks, border, false, rightNew);

				leftTanks.Add(left);
				rightTanks.Add(right);
			}		
		}
		
		troopLeftCount = 0;
		troopRightCount = 0;
	}



	
	//Initializing all Choppa troops
	private void initHelicopters()
	{
		
		// Helicopters are paired and given their barracks the same way as tanks.
		leftChoppaaas = new List<Helicopter>();
		rightChoppaaas = new List<Helicopter>();
		
		
		for(int i = 0; i < Parameter.HELICOPTER_SQUAD_COUNT; i++)
		{
			for(int j = 0; j < Parameter.HELICOPTER_SQUAD_SIZE; j++)
			{
				GameObject leftNew = GameObject.CreatePrimitive(PrimitiveType.Plane);
				GameObject rightNew = GameObject.CreatePrimitive(PrimitiveType.Plane);

				leftNew.transform.Rotate(troopRotation);
				rightNew.transform.Rotate(troopRotation);
				
				Helicopter left= leftNew.AddComponent<Helicopter>();
				Helicopter right= rightNew.AddComponent<Helicopter>();
				
				left.init(leftRacks, rightRacks, border, true, leftNew);
				right.init(rightRacks, leftRacks, border, false, rightNew);
				
				leftChoppaaas.Add(left);
				rightChoppaaas.Add(right);
			}		
		}
		
		troopLeftCount = 0;
		troopRightCount = 0;
	}


	
	
	//Initializing all aircraft troops
	private void initAircrafts()
	{
		
		// The planes created here are the ones updatePlanes moves and targetEnemyPlane searches
		// for targets.
		leftPlanes = new List<Aircraft>();
		rightPlanes = new List<Aircraft>();
		
		
		for(int i = 0; i < Parameter.FIGHTER_SQUAD_COUNT; i++)
		{
			for(int j = 0; j < Parameter.FIGHTER_SQUAD_SIZE; j++)
			{
				GameObject leftNew = GameObject.CreatePrimitive(PrimitiveType.Plane);
				GameObject rightNew = GameObject.CreatePrimitive(PrimitiveType.Plane);

				leftNew.transform.Rotate(troopRotation);
				rightNew.transform.Rotate(troopRotation);
				
				Aircraft left= leftNew.AddComponent<Aircraft>();
				Aircraft right= rightNew.AddComponent<Aircraft>();

				left.init(leftRacks, rightRacks, border,true, leftNew);
				right.init(rightRacks, leftRacks, border,false,rightNew);
				
				leftPlanes.Add(left);
				rightPlanes.Add(right);
			}		
		}
		
		troopLeftCount = 0;
		troopRightCount = 0;
	}
	


	//Initializing all missile launchers
	private void initMissileLaunchers()
	{
		// updateMissiles only reads index 0 of these lists, so MISSILE_SQUAD_COUNT and
		// MISSILE_SQUAD_SIZE must each be at least 1, or indexing fails.
		leftLaunchers = new List<MissileLauncher>();
		rightLaunchers = new List<MissileLauncher>();
		
		
		for(int i = 0; i < Parameter.MISSILE_SQUAD_COUNT; i++)
		{
			for(int j = 0; j < Parameter.MISSILE_SQUAD_SIZE; j++)
			{
				GameObject leftNew = GameObject.CreatePrimitive(PrimitiveType.Plane);
				GameObject rightNew = GameObject.CreatePrimitive(PrimitiveType.Plane);

				leftNew.transform.Rotate(troopRotation);
				rightNew.transform.Rotate(troopRotation);

				MissileLauncher left= leftNew.AddComponent<MissileLauncher>();
				MissileLauncher right= rightNew.AddComponent<MissileLauncher>();
								
				left.init(leftRacks, rightRacks, border, true, leftNew);
				right.init(rightRacks, leftRacks, border, false, rightNew);
				
				leftLaunchers.Add(left);
				rightLaunchers.Add(right);
			}		
		}
		
		troopLeftCount = 0;
		troopRightCount = 0;
	}

	/// <summary>
	/// Fills three pools of MISSILES_COUNT per side, in this order: launcher missiles, aircraft
	/// missiles, bombs. Each projectile is given only its own side's barracks.
	/// </summary>
	private void initMissiles()
	{

		for(int i = 0; i < Parameter.MISSILES_COUNT; i++)
		{
			GameObject leftNew = GameObject.CreatePrimitive(PrimitiveType.Plane);
			GameObject rightNew = GameObject.CreatePrimitive(PrimitiveType.Plane);

			// Builds the scale from its own components, so launcher missiles keep the primitive's
			// full size.
			leftNew.transform.localScale = new Vector3(leftNew.transform.localScale.x  , 
			                                           leftNew.transform.localScale.y , 
			                                           leftNew.transform.localScale.z  );

			rightNew.transform.localScale = new Vector3(rightNew.transform.localScale.x  , 
			                                            rightNew.transform.localScale.y , 
			                                            rightNew.transform.localScale.z );


			// The two sides use mirrored rotations: the y and z angles are swapped.
			leftNew.transform.Rotate(missileRotationVectorLeft);
			rightNew.transform.Rotate(missileRotationVectorRight);
			
			// The missile objects of both sides share one name, so a lookup by this name cannot
			// tell them apart.
			leftNew.name = "MISSILAAA";
			rightNew.name = "MISSILAAA";
			
			Missile missileL = leftNew.AddComponent<Missile>();
			Missile missileR = rightNew.AddComponent<Missile>();
			
			missileL.init(leftNew,true, leftRacks);
			missileR.init(rightNew,false, rightRacks);
			
			leftMissiles.Add(missileL);		
			rightMissiles.Add(missileR);
		}



		for(int i = 0; i < Parameter.MISSILES_COUNT; i++)
		{
			GameObject leftNew = GameObject.CreatePrimitive(PrimitiveType.Plane);
			GameObject rightNew = GameObject.CreatePrimitive(PrimitiveType.Plane);

			// Aircraft missiles are shrunk to 40 percent on every axis.
			leftNew.transform.localScale = new Vector3(leftNew.transform.localScale.x * 0.4f , 
				leftNew.transform.localScale.y * 0.4f, 
			                                           leftNew.transform.localScale.z *0.4f );

			rightNew.transform.localScale = new Vector3(rightNew.transform.localScale.x * 0.4f, 
				rightNew.transform.localScale.y * 0.4f, 
			                                            rightNew.transform.localScale.z * 0.4f );


			// These mirrored angles swap y and z compared with the launcher missiles and use a
			// smaller x tilt of 40.
			leftNew.transform.Rotate(planeMissileRotationVectorLeft);
			rightNew.transform.Rotate(planeMissileRotationVectorRight);
			
			leftNew.name = "MISSILAAA";
			rightNew.name = "MISSILAAA";
			
			AircraftMissile missileL = leftNew.AddComponent<AircraftMissile>();
			AircraftMissile missileR = rightNew.AddComponent<AircraftMissile>();
			
			missileL.init(leftNew,true, leftRacks);
			missileR.init(rightNew,false, rightRacks);
			
			leftAircraftMissiles.Add(missileL);		
			rightAircraftMissiles.Add(missileR);
		}

		// Bombs use the same 40 percent scale but keep the default primitive name.
		for(int i = 0; i < Parameter.MISSILES_COUNT; i++)
		{
			GameObject leftNew = GameObject.CreatePrimitive(PrimitiveType.Plane);
			GameObject rightNew = GameObject.CreatePrimitive(PrimitiveType.Plane);

			leftNew.transform.localScale = new Vector3(leftNew.transform.localScale.x * 0.4f, 
			                                           leftNew.transform.localScale.y * 0.4f,  
			                                           leftNew.transform.localScale.z * 0.4f );
			
			rightNew.transform.localScale = new Vector3(rightNew.transform.localScale.x * 0.4f, 
				rightNew.transform.localScale.y * 0.4f, 
			                                            rightNew.transform.localScale.z * 0.4f );
			
			
			// Bombs use the upright troop rotation and not a missile tilt.
			leftNew.transform.Rotate(troopRotation);
			rightNew.transform.Rotate(troopRotation);

			
			Bomb missileL = leftNew.AddComponent<Bomb>();
			Bomb missileR = rightNew.AddComponent<Bomb>();
			
			missileL.init(leftNew,true, leftRacks);
			missileR.init(rightNew,false, rightRacks);
			
			leftBombs.Add(missileL);		
			rightBombs.Add(missileR);
		}
	}
}
