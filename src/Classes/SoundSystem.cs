using System;
using System.Collections.Generic; 
using UnityEngine;

/// <summary>
/// All state is static. initialize must run before any other method, because every source and mixer
/// reference is null until it does. Calling it again resets the flags, counters and references.
/// </summary>
public class SoundSystem : MonoBehaviour
{
	// These are the constants for each sound mixer and how much to increase it with each gameplay level advancement

	private const int PISTOL_MAX_INIT = 5;
	private const int PISTOL_MAX_TWO = 2;
	private const int PISTOL_MAX_THREE = 2;
	private static SoundMixable pistolMix = null;
	private const float PISTOL_C_INIT = 0.03222f;
	private const float PISTOL_C_TWO = 0.03222f;
	private const float PISTOL_C_THREE = 0.03222f;
	
	private const int RIFLE_MAX_INIT = 5;
	private const int RIFLE_MAX_TWO = 2;
	private const int RIFLE_MAX_THREE = 2;
	private static SoundMixable rifleMix;
	private const float RIFLE_C_INIT = 0.03222f;
	private const float RIFLE_C_TWO = 0.03222f;
	private const float RIFLE_C_THREE = 0.03222f;
	
	private const int SOLDIER_MAX_INIT = 5;
	private const int SOLDIER_MAX_TWO = 4;
	private const int SOLDIER_MAX_THREE = 3;
	private static SoundMixable soldierMix;
	private const float SOLDIER_C_INIT = 0.0557f;
	private const float SOLDIER_C_TWO = 0.01475f;
	private const float SOLDIER_C_THREE = 0.0038f;

	private const int TANK_MAX_INIT = 2;
	private const int TANK_MAX_TWO = 2;
	private static SoundMixable tankMix;
	private const float TANK_C_INIT = 0.11895f;
	private const float TANK_C_TWO = 0.118965f;

	private const int HELI_MAX_INIT = 2;
	private const int HELI_MAX_TWO = 1;
	private static SoundMixable heliMix;
	private const float HELI_C_INIT = 0.57143f;
	private const float HELI_C_TWO = 0.42265f;

	private const int TANK_BUSTS_MAX_INIT = 3;
	private const int TANK_BUSTS_MAX_TWO = 2;
	private static SoundMixable tankBustMix;
	private const float TANK_BUSTS_C_INIT = 1.0f;
	private const float TANK_BUSTS_C_TWO = 1.0f;

	private const int HELI_BUSTS_MAX_INIT = 1;
	private const int HELI_BUSTS_MAX_TWO = 1;
	private static SoundMixable heliBustMix;
	private const float HELI_BUSTS_C_INIT = 1.0f;
	private const float HELI_BUSTS_C_TWO = 1.0f;
	
	private const int PLANES_PASSING_MAX = 4;
	private const int BOMB_DROP_MAX = 2;
	private const int MISSILE_LAUNCH_MAX = 2;
	private const int BOMB_EXPLOSION_MAX = 4;
	private const int MISSILE_EXPLOSION_MAX = 2;
	private static SoundMixable planesPassMix;
	private static SoundMixable bombDropMix;
	private static SoundMixable bombExplodeMix;
	private static SoundMixable missileLaunchMix;
	private static SoundMixable missileExplodeMix;
	private const float PLANES_PASSING_C = 1f;
	private const float BOMB_DROP_C = 0.03222f;
	private const float MISSILE_LAUNCH_C = 0.03222f;
	private const float BOMB_EXPLOSION_C = 1f;
	private const float MISSILE_EXPLOSION_C = 1f;
	
	// Agent has increased the country's military power enough for the level to increase
	private static bool levelTwoStarted = false; 
	private static bool levelThreeStarted = false;

	// Sources for all the sounds
	
	// Music
	private static AudioSource gameplayMusic;		// Gameplay music
	private static AudioSource menuMusic;			// Menu music
	private static AudioSource competitorMusic;		// Other gameplay music after competitor kicks in
	private static AudioSource endGameMusic;		// End of Gamemusic
	private static AudioSource topScreenMusic;		// Music on top screen
	private static AudioSource endGameMusicLoop;	// End of Gamemusic loop
	private static AudioSource endGameStopStinger;
	private static AudioSource currentGameplayMusic;
	private static AudioSource notCurrentGameplayMusic;
	
	// Ambiance
	private static AudioSource gameStart;			// Crowd, hey! on game start
	private static AudioSource preWarAmbiant1;		// Before war city sound 1
	private static AudioSource preWarAmbiant2;		// Before war city sound 2
	private static AudioSource lightWarAmbiant;		// Light level war sound
	private static AudioSource heavyWarAmbiant;		// Heavy level war sound
	private static AudioSource cityAmbiance;		// City ambiance
	private static AudioSource cityBombarded;		// City bombarded
	private static AudioSource cityDestroyed;		// City destroyed
	private static AudioSource cityRiot;			// Ciy riot
	private static AudioSource cityRiot2;			// City riot 2
	private static List<AudioSource> cityPoliceRiotSpeak;	// Loud speakers in the city

	// Impact sounds
	
	// Unit appearings
	private static AudioSource pistolAppear;
	private static AudioSource rifleAppear;
	private static AudioSource tankAppear;

	// Nuke
	private static AudioSource nukeLaunched;
	
	// A boolean var that remembers if a nuke is launched so that other sounds on top don't play
	private static bool nukeOngoing;
	private static List<AudioSource> tankOneShot; // for the tankAppearUI
	private static List<AudioSource> helicopterOneShot; // for the heliAppearUI
	
	
	// Generic actions
	private static AudioSource agentCardSelect1;
	private static AudioSource agentCardSelect2;
	private static AudioSource bribePolitician;
	private static AudioSource clickEliminate;
	private static AudioSource clickMoneyPopL;
	private static AudioSource clickMoneyPopR;
	private static AudioSource screenSwipe;
	private static AudioSource buyWeapon;
	private static AudioSource selectWeapon;
	private static AudioSource menuSelect;
	
	// Speech clicks
	private static List<AudioSource> clickMedia;
	private static List<AudioSource> clickRisePropaganda;
	private static List<AudioSource> clickGovernment;

	// World events
	private static AudioSource warningEventBribe;
	private static AudioSource warningEventCompetitor;
	private static AudioSource warningEventCompetitorAvoided;
	private static AudioSource warningEventCompetitorKicksIn;
	private static AudioSource warningEventElimination;
	private static AudioSource warningEventPropaganda;
	private static AudioSource warningEventRiot;
	private static AudioSource warningEventSurrendering;

	// Helper variables for initialization
	private static bool heaviesNotStarted = true;
	private static bool gameStarted = false;
	private static bool warStarted = false;
	private static bool ontoTopScreen = false;
	private static bool gameEnded = false;
	private static bool gameEndedPlayed = false;
	private static bool pistolAppeared = false;
	private static bool rifleAppeared = false;
	private static bool tankAppeared = false;
	private static int delayForPolice;
	private static int delayCounterForPolice;
	private static int lastPolicePlayed;
	private static int lastRisePropaganda;
	private static int endGameStingerDelayCounter;
	private static bool gameWasEnded = false;
	private static List<int> pistolSecondShotDelay;
	private static int noMusicCounter;
	private static int timeToStartMusic;

	public static void initialize()
	{
		delayForPolice = UnityEngine.Random.Range(40, 100);
		delayCounterForPolice = 0;
		lastPolicePlayed = -1;
		lastRisePropaganda = -1;
		
		// Each call adds twelve more SoundMixable components to SoundListener and points the
		// statics at the new ones.
		pistolMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		rifleMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		soldierMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		heliMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		heliBustMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		tankMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		tankBustMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		planesPassMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		bombDropMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		bombExplodeMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		missileLaunchMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		missileExplodeMix = GameObject.Find("SoundListener").AddComponent<SoundMixable>();
		
		levelTwoStarted = false; 
		levelThreeStarted = false;

		// Sources for all the sounds
		
		// Music
		gameplayMusic = GameObject.Find("GamePlayMusic").GetComponent<AudioSource>();
		menuMusic = GameObject.Find("MenuMusic").GetComponent<AudioSource>();
		competitorMusic = GameObject.Find("CompetitorMusic").GetComponent<AudioSource>();
		endGameMusic = GameObject.Find("EndGameMusic").GetComponent<AudioSource>();
		topScreenMusic = GameObject.Find("TopScreenMusic").GetComponent<AudioSource>();
		endGameStopStinger = GameObject.Find("EndGameStopStinger").GetComponent<AudioSource>();
		endGameMusicLoop = GameObject.Find("EndGameMusicLoop").GetComponent<AudioSource>();
		currentGameplayMusic = gameplayMusic;
		notCurrentGameplayMusic = competitorMusic;

		// Ambiance
		gameStart = GameObject.Find("GameStart").GetComponent<AudioSource>();
		preWarAmbiant1 = GameObject.Find("AmbiantPreWar1").GetComponent<AudioSource>();
		preWarAmbiant2 = GameObject.Find("AmbiantPreWar2").GetComponent<AudioSource>();
		lightWarAmbiant = GameObject.Find("AmbiantLight").GetComponent<AudioSource>();
		heavyWarAmbiant = GameObject.Find("AmbiantHeavy").GetComponent<AudioSource>();
		cityPoliceRiotSpeak = new List<AudioSource>();
		cityAmbiance = GameObject.Find("CityAmbiance").GetComponent<AudioSource>();
		cityBombarded = GameObject.Find("CityBombarded").GetComponent<AudioSource>();
		cityDestroyed = GameObject.Find("CityDestroyed").GetComponent<AudioSource>();
		cityRiot = GameObject.Find("CityRiot").GetComponent<AudioSource>();
		cityRiot2 = GameObject.Find("CityRiot2").GetComponent<AudioSource>();

		// Nine voices, CityPoliceRiotSpeak1 to CityPoliceRiotSpeak9.
		for(int i = 1; i < 10; i++)
		{
			cityPoliceRiotSpeak.Add(GameObject.Find("CityPoliceRiotSpeak" + i).GetComponent<AudioSource>());
		}

		List<AudioSource> tempPistolShootList = new List<AudioSource>();
		List<AudioSource> tempRifleShootList = new List<AudioSource>();
		List<AudioSource> tempSoldierDeathList = new List<AudioSource>();
		List<AudioSource> tempTankShootList = new List<AudioSource>();
		List<AudioSource> tempTankDestroyedList = new List<AudioSource>();
		List<AudioSource> tempHelicopterMgList = new List<AudioSource>();
		List<AudioSource> tempHelicopterDestroyedList = new List<AudioSource>();
		List<AudioSource> tempPlanePassList = new List<AudioSource>();
		List<AudioSource> tempBombExplosionList = new List<AudioSource>();
		List<AudioSource> tempBombFallList = new List<AudioSource>();
		List<AudioSource> tempMissileExplosionList = new List<AudioSource>();
		List<AudioSource> tempMissileLaunchList = new List<AudioSource>();
		tankOneShot = new List<AudioSource>();
		helicopterOneShot = new List<AudioSource>();

		nukeLaunched = GameObject.Find("AtomicBomb").GetComponent<AudioSource>();
		nukeOngoing = false;

		for(int i = 1; i <= 6; i++)
		{
			tempPistolShootList.Add(GameObject.Find("PistolShoot"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 6; i++)
		{
			tempRifleShootList.Add(GameObject.Find("RifleShoot"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 12; i++)
		{
			tempSoldierDeathList.Add(GameObject.Find("SoldierDeath"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 5; i++)
		{
			tempTankShootList.Add(GameObject.Find("TankShoot"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 3; i++)
		{
			tempTankDestroyedList.Add(GameObject.Find("TankDestroyed"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 5; i++)
		{
			tankOneShot.Add(GameObject.Find("TankOneShot"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 3; i++)
		{
			tempHelicopterMgList.Add(GameObject.Find("HelicopterMG"+i).GetComponent<AudioSource>());
		}
		// A single source; the object name has no numeric suffix.
		for(int i = 1; i <= 1; i++)
		{
			tempHelicopterDestroyedList.Add(GameObject.Find("HelicopterDestroyed").GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 1; i++)
		{
			helicopterOneShot.Add(GameObject.Find("HelicopterOneShot").GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 5; i++)
		{
			tempPlanePassList.Add(GameObject.Find("PlanePassBy"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 4; i++)
		{
			tempBombExplosionList.Add(GameObject.Find("BombExplosion"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 5; i++)
		{
			tempBombFallList.Add(GameObject.Find("BombFall"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 7; i++)
		{
			tempMissileExplosionList.Add(GameObject.Find("MissileExplosion"+i).GetComponent<AudioSource>());
		}
		for(int i = 1; i <= 2; i++)
		{
			tempMissileLaunchList.Add(GameObject.Find("MissileLaunch"+i).GetComponent<AudioSource>());
		}

		// Every mixer starts with its INIT constants, or its only constants. levelTwoStarts and
		// levelThreeStarts later pass new values through updateLevel.
		pistolMix.init(tempPistolShootList, PISTOL_C_INIT, PISTOL_C_INIT, PISTOL_MAX_INIT, 0.6f, 1.0f, 0.6f, 1.0f);
		rifleMix.init(tempRifleShootList, RIFLE_C_INIT, RIFLE_C_INIT, RIFLE_MAX_INIT, 0.5f, 0.9f, 0.8f, 1.2f);
		soldierMix.init(tempSoldierDeathList, SOLDIER_C_INIT, SOLDIER_C_INIT, SOLDIER_MAX_INIT, 0.35f, 0.45f, 0.9f, 1.0f);
		heliMix.init(tempHelicopterMgList, HELI_C_INIT, HELI_C_INIT, HELI_MAX_INIT, 0.25f, 0.32f, 0.85f, 1.0f);
		heliBustMix.init(tempHelicopterDestroyedList, HELI_BUSTS_C_INIT, HELI_BUSTS_C_INIT, HELI_BUSTS_MAX_INIT, 0.35f, 0.4f, 1.0f, 1.01f);
		tankMix.init(tempTankShootList, TANK_C_INIT, TANK_C_INIT, TANK_MAX_INIT, 0.2f, 0.35f, 0.5f, 0.7f);
		tankBustMix.init(tempTankDestroyedList, TANK_BUSTS_C_INIT, TANK_BUSTS_C_INIT, TANK_BUSTS_MAX_INIT, 0.15f, 0.2f, 1.0f, 1.01f);
		planesPassMix.init(tempPlanePassList, PLANES_PASSING_C, PLANES_PASSING_C, PLANES_PASSING_MAX, 0.7f, 0.8f, 1.0f, 1.01f);
		bombDropMix.init(tempBombFallList, BOMB_DROP_C, BOMB_DROP_C, BOMB_DROP_MAX, 0.05f, 0.1f, 0.5f, 0.8f);
		bombExplodeMix.init(tempBombExplosionList, BOMB_EXPLOSION_C, BOMB_EXPLOSION_C, BOMB_EXPLOSION_MAX, 0.2f, 0.25f, 0.7f, 1.0f);
		missileLaunchMix.init(tempMissileLaunchList, MISSILE_LAUNCH_C, MISSILE_LAUNCH_C, MISSILE_LAUNCH_MAX, 0.25f, 0.3f, 1.0f, 1.01f);
		missileExplodeMix.init(tempMissileExplosionList, MISSILE_EXPLOSION_C, MISSILE_EXPLOSION_C, MISSILE_EXPLOSION_MAX, 0.2f, 0.25f, 1.0f, 1.01f);
		
		// Unit appearings
		pistolAppear = GameObject.Find("PistolAppear").GetComponent<AudioSource>();
		rifleAppear = GameObject.Find("RifleAppear").GetComponent<AudioSource>();
		tankAppear = GameObject.Find("TankAppear").GetComponent<AudioSource>();
		
		// Generic actions
		agentCardSelect1 = GameObject.Find("AgentCardSelect1").GetComponent<AudioSource>();
		agentCardSelect2 = GameObject.Find("AgentCardSelect2").GetComponent<AudioSource>();
		bribePolitician = GameObject.Find("BribePolitician").GetComponent<AudioSource>();
		clickEliminate = GameObject.Find("ClickEliminate").GetComponent<AudioSource>();
		clickMoneyPopL = GameObject.Find("ClickMoneyPopL").GetComponent<AudioSource>();
		clickMoneyPopR = GameObject.Find("ClickMoneyPopR").GetComponent<AudioSource>();
		screenSwipe = GameObject.Find("ScreenSwipe").GetComponent<AudioSource>();
		buyWeapon = GameObject.Find("BuyWeapon").GetComponent<AudioSource>();
		selectWeapon = GameObject.Find("SelectWeapon").GetComponent<AudioSource>();
		menuSelect = GameObject.Find("MenuSelect").GetComponent<AudioSource>();
		
		clickRisePropaganda = new List<AudioSource>();
		for(int i = 1; i <= 7; i++)
		{
			clickRisePropaganda.Add(GameObject.Find("ClickRisePropaganda" + i).GetComponent<AudioSource>());
		}
		
		clickMedia = new List<AudioSource>();
		for(int i = 1; i <= 3; i++)
		{
			clickMedia.Add(GameObject.Find("ClickMedia" + i).GetComponent<AudioSource>());
		}
		
		clickGovernment = new List<AudioSource>();
		for(int i = 1; i <= 4; i++)
		{
			clickGovernment.Add(GameObject.Find("ClickGovernment" + i).GetComponent<AudioSource>());
		}

		warningEventBribe = GameObject.Find("WarningEventBribe").GetComponent<AudioSource>();
		warningEventCompetitor = GameObject.Find("WarningEventCompetitor").GetComponent<AudioSource>();
		warningEventCompetitorAvoided = GameObject.Find("WarningEventCompetitorAvoided").GetComponent<AudioSource>();
		warningEventCompetitorKicksIn = GameObject.Find("WarningEventCompetitorKicksIn").GetComponent<AudioSource>();
		warningEventElimination = GameObject.Find("WarningEventElimination").GetComponent<AudioSource>();
		warningEventPropaganda = GameObject.Find("WarningEventPropaganda").GetComponent<AudioSource>();
		warningEventRiot = GameObject.Find("WarningEventRiot").GetComponent<AudioSource>();
		warningEventSurrendering = GameObject.Find("WarningEventSurrendering").GetComponent<AudioSource>();

		// The five city loops start here at zero volume and are never stopped. The city screen
		// methods only move their volume, so these loops must already be playing for a fade to be
		// heard.
		cityAmbiance.Play();
		cityBombarded.Play();
		cityDestroyed.Play();
		cityRiot.Play();
		cityRiot2.Play();

		cityAmbiance.volume = 0.0f;
		cityBombarded.volume = 0.0f;
		cityDestroyed.volume = 0.0f;
		cityRiot.volume = 0.0f;
		cityRiot2.volume = 0.0f;
		// Pre-war and war ambiance and both gameplay tracks also start silent.
		// turnUpMainScreenVolume and notOnTopScreen fade them in after Play.
		preWarAmbiant1.volume = 0.0f;
		preWarAmbiant2.volume = 0.0f;
		gameplayMusic.volume = 0.0f;
		competitorMusic.volume = 0.0f;
		lightWarAmbiant.volume = 0.0f;
		heavyWarAmbiant.volume = 0.0f;

		gameStarted = false;
		warStarted = false;
		ontoTopScreen = false;
		gameEnded = false;
		gameEndedPlayed = false;
		heaviesNotStarted = true;
		pistolAppeared = false;
		rifleAppeared = false;
		tankAppeared = false;

		// One delay slot per pistol source, six in all. 0 marks a free slot; any positive value
		// counts calls since the first shot.
		pistolSecondShotDelay = new List<int>();
		for(int i = 0; i < tempPistolShootList.Count; i++)
		{
			pistolSecondShotDelay.Add(0);
		}
		
		// GetInt returns 0 when the key was never saved, so a fresh start goes straight to menu
		// music. A non-zero flag is cleared here, so it applies to one initialize only.
		if(PlayerPrefs.GetInt("ReturningToMenu") == 0)
		{
			menuMusic.Play();
			gameWasEnded = false;
		}
		else
		{
			PlayerPrefs.SetInt("ReturningToMenu", 0);
			endGameStopStinger.Play();
			gameWasEnded = true;
			endGameStingerDelayCounter = 0;
		}


		noMusicCounter = 0;

		timeToStartMusic = 0;
	}

	/*
	 * Plays sound of a soldier shooting
	 * = 0 is the soldier is armed with a pistol (unlocked at the start of the game)
	 * = 1 if the soldier is armed with a rifle
	 */
	public static void troopShoots(int unitType)
	{
		// nukeOngoing is set only by nukeHappens and cleared only by initialize. After it is set,
		// combat and unit sounds stay silent, while music and ambiance fades still run.
		if(!nukeOngoing)
		{

			switch(unitType)
			{
			case Parameter.PISTOL: // pistol
				pistolMix.mixAndPlaySound();
				// Each pistol shot also claims a slot in pistolSecondShotDelay.
				// turnUpMainScreenVolume advances claimed slots and replays the pistol mix when a
				// slot reaches 40, so every shot gets a delayed second shot. Returning here skips
				// the break below.
				for(int i = 0; i < pistolSecondShotDelay.Count; i++)
				{
					if(pistolSecondShotDelay[i] == 0)
					{
						pistolSecondShotDelay[i]++;
						return;
					}
				}
				// If the loop wasn't returned from, there is no empty space
				// Override the smallest delay
				int smallestValueInd = 0;
				for(int i = 1; i < pistolSecondShotDelay.Count; i++)
				{
					if(pistolSecondShotDelay[i] < pistolSecondShotDelay[smallestValueInd])
					{
						smallestValueInd = i;
					}
				}
				pistolSecondShotDelay[smallestValueInd] = 1;
				break;
			case Parameter.RIFLE: // rifle
				rifleMix.mixAndPlaySound();
				break;
			case Parameter.ARMORED_VEHICLES: // tank
				tankMix.mixAndPlaySound();
				break;
			case Parameter.HELICOPTER: // helicopter
				heliMix.mixAndPlaySound();
				break;
			}
		}
	}

	/*
	 * Plays sound of a unit being created
	 * = 0 is the peasant is armed with a pistol (unlocked at the start of the game)
	 * = 1 if the soldier is armed with a rifle
	 */
	public static void unitCreated(int unitType)
	{
		if(!nukeOngoing)
		{
			switch(unitType)
			{
			case Parameter.PISTOL: // pistol
				// Appearance sounds play once per initialize, for the first pistol or first rifle
				// unit only.
				if(!pistolAppeared)
				{
					pistolAppeared = true;
					pistolAppear.Play();
				}
				break;
			case Parameter.RIFLE: // rifle
				if(!rifleAppeared)
				{
					rifleAppeared = true;
					rifleAppear.Play();
				}
				break;
			case Parameter.ARMORED_VEHICLES: // tank
				// A random tank one-shot is used. Stop then Play makes a busy source start over
				// rather than be skipped.
				int indForTankAppear = UnityEngine.Random.Range(0, tankOneShot.Count);
				if(tankOneShot[indForTankAppear].isPlaying)
				{
					tankOneShot[indForTankAppear].Stop();
				}
				tankOneShot[indForTankAppear].Play();
				if(!tankAppeared)
				{
					tankAppeared = true;
					tankAppear.Play();
				}

				// The first tank or helicopter applies the level-two values once. levelTwoStarted
				// is reset only by initialize.
				if (!levelTwoStarted) 
				{
					levelTwoStarted = true;
					levelTwoStarts ();
				}
				break;
			case Parameter.HELICOPTER: // helicopter
				helicopterOneShot[0].Stop();
				helicopterOneShot[0].Play();

				if (!levelTwoStarted) 
				{
					levelTwoStarted = true;
					levelTwoStarts ();
				}
				break;
			case Parameter.AIRCRAFT: // bomber
			case Parameter.MISSILE: // missile launcher
				if (!levelThreeStarted) 
				{
					levelThreeStarted = true;
					levelThreeStarts ();
				}
				break;
			}
		}
	}

	/*
	 * Plays sound of a soldier dying
	 * = 0 is the peasant is armed with a pistol (unlocked at the start of the game)
	 * = 1 if the soldier is armed with a rifle
	 */
	public static void unitDies(int unitType)
	{
		if(!nukeOngoing)
		{
			switch(unitType)
			{
			case Parameter.PISTOL: // pistol
			case Parameter.RIFLE: // rifle
					soldierMix.mixAndPlaySound();
				break;
			case Parameter.ARMORED_VEHICLES: // tank
				tankBustMix.mixAndPlaySound();
				break;
			case Parameter.HELICOPTER: // helicopter
				heliBustMix.mixAndPlaySound();
				break;
			}
		}
	}

	// Play a sound when bomb is dropped
	public static void bombDropped()
	{
		if(!nukeOngoing)
		{
			bombDropMix.mixAndPlaySound();
		}
	}

	// Play a sound when missile is launched
	public static void missileLaunched()
	{
		if(!nukeOngoing)
		{
			missileLaunchMix.mixAndPlaySound();
		}
	}

	// Play a sound when bomb is exploding
	public static void bombExploding()
	{
		if(!nukeOngoing)
		{
			// Explosions are heard on the main screen, or on a nation screen only while that
			// nation is bombed.
			if(GameLoop.aView == Parameter.MAIN_SCREEN || (GameLoop.aView == Parameter.LNATION_SCREEN && GameLoop.leftIsBombed) || (GameLoop.aView == Parameter.RNATION_SCREEN && GameLoop.rightIsBombed))
			{
				bombExplodeMix.mixAndPlaySound();
			}
		}
	}

	// Play a sound when missile is exploding
	public static void missileExploding()
	{
		if(!nukeOngoing)
		{
			missileExplodeMix.mixAndPlaySound();
		}
	}

	// Play a sound when a plane is in the sky
	public static void planeShows()
	{
		if(!nukeOngoing)
		{
			planesPassMix.mixAndPlaySound();
		}
	}
	
	/*
	 * Starts the before war ambiance and hey! crowd
	 * Called when game starts
	 */
	public static void gameStarts()
	{
		gameStarted = true;
		gameStart.Play();
		preWarAmbiant1.Play();
		preWarAmbiant2.Play();
	}

	/*
	 * Starts the competitor gameplay music
	 */
	public static void gameMusicStarts()
	{
		// Competitor music starts at volume 0. As notCurrentGameplayMusic, it is held at 0 by
		// updateAmbiance until competitorKicksIn makes it current.
		competitorMusic.Play();
	}
	
	/*
	 * Starts the wartime ambience and the gameplay music, and stops the before war ambiance
	 */
	public static void warStarts()
	{
		warStarted = true;
		lightWarAmbiant.Play();
		gameplayMusic.Play();
		preWarAmbiant1.Stop();
		preWarAmbiant2.Stop();
	}

	/*
	 * Heavy guns means a lot of casualties, increasing the war level
	 * 
	 * The heavy war sound starts playing
	 * when heavy guns are out in the field
	 */
	public static void heavyGunsOnTheField()
	{
		// Heavy ambiance starts once, at the volume 0 set in initialize. It is heard only as the
		// main screen fades it in.
		if(heaviesNotStarted)
		{				
			heaviesNotStarted = false;
			heavyWarAmbiant.Play();
		}
	}

	/*
	 * Gameplay Reset would override the game ending. This stinger ends the previous 
	 * game or returning to main menu while some other music is playing
	 */
	public static void playEndGameStopStinger()
	{
		endGameStopStinger.Play();
	}

	/*
	 * When deployment of level 2 units is unlocked,
		increase the volumes of the existing sounds for level 2
	 */
	public static void levelTwoStarts()
	{
		pistolMix.updateLevel(PISTOL_C_TWO, PISTOL_MAX_TWO);
		rifleMix.updateLevel(RIFLE_C_TWO, RIFLE_MAX_TWO);
		soldierMix.updateLevel(SOLDIER_C_TWO, SOLDIER_MAX_TWO);
	}
	
	/*
	 * When deployment of level 3 units is unlocked,
		increase the volumes of the existing sounds for level 3
	 */
	public static void levelThreeStarts()
	{
		pistolMix.updateLevel(PISTOL_C_THREE, PISTOL_MAX_THREE);
		rifleMix.updateLevel(RIFLE_C_THREE, RIFLE_MAX_THREE);
		soldierMix.updateLevel(SOLDIER_C_THREE, SOLDIER_MAX_THREE);
		// Tank and helicopter mixers have only INIT and TWO constants, so their TWO values are
		// applied at level three.
		tankMix.updateLevel(TANK_C_TWO, TANK_MAX_TWO);
		tankBustMix.updateLevel(TANK_BUSTS_C_TWO, TANK_BUSTS_MAX_TWO);
		heliMix.updateLevel(HELI_C_TWO, HELI_MAX_TWO);
		heliBustMix.updateLevel(HELI_BUSTS_C_TWO, HELI_BUSTS_MAX_TWO);
	}
	
	/*
	 * The nuclear missile is launched so that the war sounds and the music stop and
	 * the missile launching sound plays
	 */
	public static void nukeHappens()
	{
		heavyWarAmbiant.Stop();
		lightWarAmbiant.Stop();
		currentGameplayMusic.Stop();

		nukeLaunched.Play();
		nukeOngoing = true;
	}

	/*
	 * For any swipe of the screen, there is a swipe sound being played
	 */
	public static void swipeScreen()
	{
		screenSwipe.Play();
	}

	/*
	 * There is only one money pop sound for the left of the screen and one for the right
	 * Each one is played with a random volume and pitch
	 */
	public static void clickMoneyPop(bool bIsR)
	{
		if(bIsR)
		{
			// Each pop gets a fresh random volume, 0.15 to 0.7, and pitch, 0.9 to 1.1. The single
			// source restarts on every call.
			clickMoneyPopR.volume = UnityEngine.Random.Range(0.15f, 0.7f); 
			clickMoneyPopR.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			clickMoneyPopR.Play();
		}
		else
		{
			clickMoneyPopL.volume = UnityEngine.Random.Range(0.15f, 0.7f); 
			clickMoneyPopL.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
			clickMoneyPopL.Play();
		}
	}

	/*
	 * Bribe the media and the government
	 */
	public static void bribery()
	{
		foreach(AudioSource clickOnMedia in clickMedia)
		{
			clickOnMedia.Stop();
		}
		foreach(AudioSource clickOnGov in clickGovernment)
		{
			clickOnGov.Stop();
		}

		// Repeated bribes do not restart the clip while it is still playing.
		if(!bribePolitician.isPlaying)
		{
			bribePolitician.Play();
		}
	}

	/*
	 * Eliminate the population
	 */
	public static void elimination()
	{
		foreach(AudioSource clickOnMedia in clickMedia)
		{
			clickOnMedia.Stop();
		}
		foreach(AudioSource clickOnGov in clickGovernment)
		{
			clickOnGov.Stop();
		}
		clickEliminate.Play();
	}

	/*
	 * Picking on the secret services and stuff like that
	 */
	public static void clickOnGov()
	{
		// Only one chat at a time
		foreach(AudioSource clickOnMedia in clickMedia)
		{
			clickOnMedia.Stop();
		}
		// Picks a government clip that is not playing, then stops all of them (media was stopped
		// above), so only the picked one is heard.
		int indToPlaying = UnityEngine.Random.Range(0, clickGovernment.Count);
		while(true)
		{
			indToPlaying = UnityEngine.Random.Range(0, clickGovernment.Count);
			if(!clickGovernment[indToPlaying].isPlaying)
			{
				break;
			}
		}
		foreach(AudioSource clickOnGov in clickGovernment)
		{
			clickOnGov.Stop();
		}
		clickGovernment[indToPlaying].volume = 0.4f;
		clickGovernment[indToPlaying].Play();
	}

	/*
	 * Picking the media
	 */
	public static void clickOnMedia()
	{
		// Only one chat at a time
		foreach(AudioSource clickOnGov in clickGovernment)
		{
			clickOnGov.Stop();
		}
		int indToPlaying = UnityEngine.Random.Range(0, clickMedia.Count);
		while(true)
		{
			indToPlaying = UnityEngine.Random.Range(0, clickMedia.Count);
			if(!clickMedia[indToPlaying].isPlaying)
			{
				break;
			}
		}
		foreach(AudioSource clickOnMedia in clickMedia)
		{
			clickOnMedia.Stop();
		}
		clickMedia[indToPlaying].volume = 0.4f;
		clickMedia[indToPlaying].Play();
	}

	/*
	 * Actions that increase propaganda
	 */
	public static void increasePropaganda()
	{
		// Only one propaganda clip plays at a time. A call made while one is playing is dropped,
		// not queued.
		foreach(AudioSource risePropaganda in clickRisePropaganda)
		{
			if(risePropaganda.isPlaying)
			{
				return;
			}
		}
		// This check will prevent the sounds to conflict with each other
		int indToPlaying = UnityEngine.Random.Range(0, clickRisePropaganda.Count);
		// This avoids repeating the previous clip; with seven clips the loop ends. The -1 set in
		// initialize lets any clip play first.
		while(indToPlaying == lastRisePropaganda) // Avoid playing the same
		{
			indToPlaying = UnityEngine.Random.Range(0, clickRisePropaganda.Count);
		}
		lastRisePropaganda = indToPlaying;
		clickRisePropaganda[indToPlaying].volume = 0.5f;
		clickRisePropaganda[indToPlaying].Play();
	}

	/*
	 * Buy weapon upgrade
	 */
	public static void weaponBuy()
	{
		buyWeapon.Play();
	}

	/*
	 * Select weapon upgrade
	 */
	public static void weaponSelect()
	{
		selectWeapon.Play();
	}

	/*
	 * Select options at the menu, like story, mission number, reset game
	 */
	public static void menuClick()
	{
		menuSelect.Play();
	}

	/*
	 * Choose the agent at the title of the level
	 */
	public static void selectCard()
	{
		// Integer Range(0, 2) returns 0 or 1, so each card sound has even odds.
		int card = UnityEngine.Random.Range (0,2);
		if(card == 1)
		{
			agentCardSelect1.Play();
		}
		else
		{
			agentCardSelect2.Play();
		}
	}

	/*
	 * Schedule warning for bribe event
	 */
	public static void eventBribe()
	{
		warningEventBribe.Play();
	}

	/*
	 * Schedule warning for competitor uprising event
	 */
	public static void eventCompetitorWarning()
	{
		warningEventCompetitor.Play();
	}

	/*
	 * Avoid the competitor event
	 */
	public static void eventCompetitorAvoided()
	{
		warningEventCompetitorAvoided.Play();
	}

	/*
	 * Competitor kicks in event
	 */
	public static void eventCompetitorKicksIn()
	{
		warningEventCompetitorKicksIn.Play();
	}

	/*
	 * Schedule warning for elimination event
	 */
	public static void eventElimination()
	{
		warningEventElimination.Play();
	}
	
	/*
	 * Schedule warning for propaganda increase event
	 */
	public static void eventProgaganda()
	{
		warningEventPropaganda.Play();
	}

	/*
	 * Schedule warning for riot
	 */
	public static void eventRiot()
	{
		warningEventRiot.Play();
	}

	/*
	 * Schedule warning for surrender
	 */
	public static void eventSurrenderingWarning()
	{
		warningEventSurrendering.Play();
	}

	/*
	 * The competitor music restarts and becomes the current gameplay music
	 * The reason why this method doesn't start the music by fading it in 
	 * is because Update needs to know about that music being stopped or started
	 * and play only the necessary one, not both
	 */
	public static void competitorKicksIn()
	{
		// Stop before Play restarts the track from the beginning, even if gameMusicStarts already
		// had it running silently.
		currentGameplayMusic = competitorMusic;
		notCurrentGameplayMusic = gameplayMusic;
		competitorMusic.Stop();
		competitorMusic.Play();
	}

	/*
	 * The gameplay music must resume
	 */
	public static void competitorIsDone()
	{
		// This only swaps roles. The competitor track keeps playing and updateAmbiance fades it
		// out, while notOnTopScreen fades the gameplay music up.
		currentGameplayMusic = gameplayMusic;
		notCurrentGameplayMusic = competitorMusic;
	}

	/*
	 * The music that ends the game, plays at the next update
	 */
	public static void gameOver()
	{
		gameEnded = true;
	}


	private static void updatePoliceRiotStatus(bool propSpeechOngoing)
	{
		// The police chants must only play one at the time
		bool hasSpeech = false;
		// Only the first playing voice is ducked or raised. The loop stops there because at most
		// one voice is started at a time below.
		foreach(AudioSource policeVoice in cityPoliceRiotSpeak)
		{
			if(policeVoice.isPlaying)
			{
				hasSpeech = true;
				if(propSpeechOngoing)
				{
					policeVoice.volume = 0.1f;
				}
				else if(policeVoice.volume < 0.6f)
				{
					increaseVolume(policeVoice, Parameter.VOLUME_CHANGE_RATE);
				}
				break;
			}
		}

		// Start one more, that will override the current and/or play
		if(!hasSpeech)
		{
			// The delay counts calls with no voice playing. The first wait is 40 to 99 calls, set
			// in initialize; later waits are 60 to 89. Integer Random.Range excludes its upper
			// bound.
			if(delayCounterForPolice >= delayForPolice)
			{
				delayCounterForPolice = 0;
				delayForPolice = UnityEngine.Random.Range(60, 90);
				int policeToPlay = UnityEngine.Random.Range(0, cityPoliceRiotSpeak.Count);
				// This avoids repeating the last voice and ends because there are nine voices.
				// lastPolicePlayed starts at -1, so the first pick is free.
				while(policeToPlay == lastPolicePlayed)
				{
					policeToPlay = UnityEngine.Random.Range(0, cityPoliceRiotSpeak.Count);
				}
				lastPolicePlayed = policeToPlay;
				cityPoliceRiotSpeak[policeToPlay].Play();
				if(propSpeechOngoing)
				{
					cityPoliceRiotSpeak[policeToPlay].volume = 0.1f;
				}
				else
				{
					cityPoliceRiotSpeak[policeToPlay].volume = 0.6f;
				}
			}
			else
			{
				// Delay must be counted before it's passed, so the delay can be random
				delayCounterForPolice++;
			}
		}
	}
	
	// Updates the music and ambiance volumes for the current view
	public static void updateAmbiance(int pView, int pPrevView, int cameraMove)
	{
		// While the game is running, fade out the menu and the other gameplay music
		if(gameStarted && !gameEnded)
		{
			// because at transition from menu to the start or from the end of the 
			// game screen, the fade out needs to happen, until it's time for the main
			// game to kick in 
			if(menuMusic.volume > 0.0f)
			{
				// Menu music uses the slow rate, so it lingers into the start of the game.
				decreaseVolume(menuMusic, Parameter.VOLUME_CHANGE_RATE_SLOW);
			}
			// This fades whichever track is not current, so swapping the two references in
			// competitorKicksIn and competitorIsDone is enough to cross-fade.
			if(notCurrentGameplayMusic.volume > 0.0f)
			{
				decreaseVolume (notCurrentGameplayMusic, Parameter.VOLUME_CHANGE_RATE);
			}
		}
		else
		{
			/*
			 * pos = 1 is the main, pos = 2 is the left, pos = 3 is the right 
			 * pos = 4 is left or right, from pos = 1 to 2/3 or 2/3 to 1 is transition
			 * Transition is happening in the switch below
			 * there's a need to remember pPrevView, when switching from left to right or vice versa
			 */
			if(gameEnded)
			{
				turnDownCityScreenVolume(GameLoop.lNation);
				turnDownCityScreenVolume(GameLoop.rNation);
				
				turnDownMainScreenVolume();

				if(currentGameplayMusic.volume > 0.0f)
				{
					decreaseVolume(currentGameplayMusic, Parameter.VOLUME_CHANGE_RATE);
				}

				if(!gameEndedPlayed)
				{
					endGameMusic.Play();
					gameEndedPlayed = true;
					endGameStingerDelayCounter = 0;
				}

				// The counter is reset to 0 when the end music starts. The loop starts once, on
				// the 200th call; the counter keeps rising past 200, so the == test never fires
				// again.
				endGameStingerDelayCounter++;

				if(endGameStingerDelayCounter == 200)
				{
					endGameMusicLoop.Play();
				}

				// While the game is over, the view switch below is skipped, so no view can fade
				// anything back up.
				return;
			}
			else if(gameWasEnded)
			{
				// Was end game, wasn't reset game
				if(endGameStingerDelayCounter < 75)
				{
					endGameStingerDelayCounter++;
				}
				else
				{
					gameWasEnded = false;
					menuMusic.Play();
				}
			}
		}

		switch(pView)
		{
		case Parameter.LNATION_SCREEN:
			// Eliminate the top screen sound
			notOnTopScreen();
			
			turnUpCityScreenVolume(GameLoop.lNation);
			
			turnDownMainScreenVolume();
			break;
		case Parameter.RNATION_SCREEN:
			// Eliminate the top screen sound
			notOnTopScreen();
			
			turnUpCityScreenVolume(GameLoop.rNation);
			
			turnDownMainScreenVolume();
			break;
		case Parameter.FACTORY_SCREEN:
			// Eliminate the top screen sound
			notOnTopScreen();
			
			// The factory screen raises nothing; it only fades out the view it came from.
			if(pPrevView == Parameter.MAIN_SCREEN)
			{
				turnDownMainScreenVolume();
			}
			else if(pPrevView == Parameter.LNATION_SCREEN)
			{
				turnDownCityScreenVolume(GameLoop.lNation);
			}
			else if(pPrevView == Parameter.RNATION_SCREEN)
			{
				turnDownCityScreenVolume(GameLoop.rNation);
			}
			break;
		case Parameter.MAIN_SCREEN:
			// Eliminate the top screen sound
			notOnTopScreen();
			
			turnUpMainScreenVolume();
			turnDownCityScreenVolume(GameLoop.lNation);
			turnDownCityScreenVolume(GameLoop.rNation);
			break;
		case Parameter.NEWS_SCREEN:
			// The top-screen music is raised to about 0.5 while gameplay music fades out.
			// ontoTopScreen lets any other view fade it back out.
			if(!topScreenMusic.isPlaying)
			{
				topScreenMusic.Play();
			}
			
			if(pPrevView == Parameter.MAIN_SCREEN)
			{
				turnDownMainScreenVolume();
			}
			else if(pPrevView == Parameter.LNATION_SCREEN)
			{
				turnDownCityScreenVolume(GameLoop.lNation);
			}
			else if(pPrevView == Parameter.RNATION_SCREEN)
			{
				turnDownCityScreenVolume(GameLoop.rNation);
			}
			
			ontoTopScreen = true;

			// Turn down the music
			if(currentGameplayMusic.volume > 0.0f)
			{
				decreaseVolume(currentGameplayMusic, Parameter.VOLUME_CHANGE_RATE);
			}

			if(topScreenMusic.volume < 0.5f)
			{
				increaseVolume(topScreenMusic, Parameter.VOLUME_CHANGE_RATE);
			}
			break;
		}
	}

	private static void notOnTopScreen()
	{
		if(ontoTopScreen)
		{
			if(topScreenMusic.volume > 0.0f)
			{
				decreaseVolume(topScreenMusic, Parameter.VOLUME_CHANGE_RATE);
			}
			else
			{
				// The music is paused only once fully faded. ontoTopScreen stays true until then,
				// so the fade-out continues across calls.
				ontoTopScreen = false;
				topScreenMusic.Pause();
			}
		}
		
		
		// This reads GameLoop.aView, not the view passed to updateAmbiance. On a city screen the
		// music is pulled toward 0.25 from either side. Elsewhere it is only raised to 0.4 and
		// never lowered here.
		if(GameLoop.aView == Parameter.RNATION_SCREEN || GameLoop.aView == Parameter.LNATION_SCREEN) // from City Screen 
		{
			if(currentGameplayMusic.volume < 0.25f)
			{
				increaseVolume(currentGameplayMusic, Parameter.VOLUME_CHANGE_RATE);
			}
			else if(currentGameplayMusic.volume > 0.25f)
			{
				decreaseVolume(currentGameplayMusic, Parameter.VOLUME_CHANGE_RATE);
			}
		}
		else // from main to any other view
		{
			if(currentGameplayMusic.volume < 0.4f)
			{	
				increaseVolume(currentGameplayMusic, Parameter.VOLUME_CHANGE_RATE);
			}
		}

		// When the gameplay music ends after the war has started, a random wait of 2000 to 3999
		// calls is drawn (0 means not drawn yet). The music restarts at volume 0 so the fades
		// above bring it back in. While the competitor music is current, the counter keeps rising
		// and the restart waits until competitorIsDone.
		if(!gameplayMusic.isPlaying && warStarted)
		{

			if(timeToStartMusic == 0)
			{
				timeToStartMusic = UnityEngine.Random.Range(2000, 4000);
			}
			noMusicCounter++;
			if(noMusicCounter > timeToStartMusic && currentGameplayMusic == gameplayMusic)
			{
				gameplayMusic.Play();
				gameplayMusic.volume = 0.0f;
				timeToStartMusic = 0;
				noMusicCounter = 0;
			}
		}
	}
	
	//group city side
	private static void turnUpCityScreenVolume(Nation nation)
	{
		// Assume that there is no speech chatter at least
		bool propSpeechOngoing = false;
		// Any propaganda, media or government speech counts as speech. While it plays, every city
		// loop raised below is set straight to 0.1 instead of faded.
		foreach(AudioSource propUp in clickRisePropaganda)
		{
			if(propUp.isPlaying)
			{
				propSpeechOngoing = true;
				break;
			}
		}
		if(!propSpeechOngoing)
		{
			foreach(AudioSource clickMed in clickMedia)
			{
				if(clickMed.isPlaying)
				{
					propSpeechOngoing = true;
					break;
				}
			}
		}
		if(!propSpeechOngoing)
		{
			foreach(AudioSource clickGov in clickGovernment)
			{
				if(clickGov.isPlaying)
				{
					propSpeechOngoing = true;
					break;
				}
			}
		}
		
		// Priority order: a bombed city, then low population, then a weak economy, then normal
		// ambiance. Only the first matching branch raises its loops. turnDownCityScreenVolume uses
		// the same order.
		if((nation.bIsR && GameLoop.rightIsBombed) || (!nation.bIsR && GameLoop.leftIsBombed))
		{
			// Play the attacked sound
			if(!propSpeechOngoing)
			{
				// The cap is tested before the step, so volume can finish up to one
				// VOLUME_CHANGE_RATE above 0.5. increaseVolume only clamps at 1.0.
				if(cityBombarded.volume < 0.5f) 
				{
					increaseVolume(cityBombarded, Parameter.VOLUME_CHANGE_RATE);
				}
				if(cityDestroyed.volume < 0.5f) 
				{
					increaseVolume(cityDestroyed, Parameter.VOLUME_CHANGE_RATE);
				}
			}
			else
			{
				cityBombarded.volume = 0.1f;
				cityDestroyed.volume = 0.1f;
			}
		}	
		else if(nation.aPopulation < Parameter.PEOPLE_IDLE_2)
		{
			// Play riot
			if(!propSpeechOngoing) 
			{
				if(cityRiot.volume < 0.6f)
				{
					increaseVolume(cityRiot, Parameter.VOLUME_CHANGE_RATE);
				}
			}
			else
			{
				cityRiot.volume = 0.1f; 
			}

			// The second riot loop and the police voices are nested, so they play only when
			// population is below both PEOPLE_IDLE_2 and PEOPLE_IDLE_3.
			if(nation.aPopulation < Parameter.PEOPLE_IDLE_3)
			{
				// Play more riot
				if(!propSpeechOngoing) 
				{
					if(cityRiot2.volume < 0.6f) 
					{
						increaseVolume(cityRiot2, Parameter.VOLUME_CHANGE_RATE);
					}
				}
				else
				{
					cityRiot2.volume = 0.1f; 
				}

				updatePoliceRiotStatus(propSpeechOngoing);
			}
			
			// Dividing by 2.0f keeps the half in floating point; a maximum of 100 gives a
			// threshold of 50.
			if(nation.aEconomy < Parameter.NATION_ECONOMY_MAX / 2.0f)
			{
				// Play economic destruction
				if(!propSpeechOngoing) 
				{
					if(cityDestroyed.volume < 0.5f) 
					{
						increaseVolume(cityDestroyed, Parameter.VOLUME_CHANGE_RATE);
					}
				}
				else
				{
					cityDestroyed.volume = 0.1f; 
				}
			}
		}
		else if(nation.aEconomy < Parameter.NATION_ECONOMY_MAX / 2.0f)
		{
			// Play economic destruction
			if(!propSpeechOngoing) 
			{
				if(cityDestroyed.volume < 0.5f) 
				{
					increaseVolume(cityDestroyed, Parameter.VOLUME_CHANGE_RATE);
				}
			}
			else
			{
				cityDestroyed.volume = 0.1f; 
			}
		}
		else
		{
			// Play regular city ambiance
			if(!propSpeechOngoing)
			{
				if(cityAmbiance.volume < 1.0f)
				{
					increaseVolume(cityAmbiance, Parameter.VOLUME_CHANGE_RATE);
				}
			}
			else
			{
				cityAmbiance.volume = 0.1f;
			}
		}
	}

	//group city side
	private static void turnDownCityScreenVolume(Nation nation)
	{
		// Speech and police voices fade out whichever branch below applies.
		foreach(AudioSource policeVoice in cityPoliceRiotSpeak)
		{
			decreaseVolume(policeVoice, Parameter.VOLUME_CHANGE_RATE);
		}
		foreach(AudioSource propUp in clickRisePropaganda)
		{
			decreaseVolume(propUp, Parameter.VOLUME_CHANGE_RATE);
		}
		foreach(AudioSource propUp in clickMedia)
		{
			decreaseVolume(propUp, Parameter.VOLUME_CHANGE_RATE);
		}
		foreach(AudioSource propUp in clickGovernment)
		{
			decreaseVolume(propUp, Parameter.VOLUME_CHANGE_RATE);
		}

		if((nation.bIsR && GameLoop.rightIsBombed) || (!nation.bIsR && GameLoop.leftIsBombed))
		{
			// Play the attacked sound
			decreaseVolume(cityBombarded, Parameter.VOLUME_CHANGE_RATE);
			decreaseVolume(cityDestroyed, Parameter.VOLUME_CHANGE_RATE);
		}	
		else if(nation.aPopulation < Parameter.PEOPLE_IDLE_2)
		{
			// Play riot
			decreaseVolume(cityRiot, Parameter.VOLUME_CHANGE_RATE);
			
			if(nation.aPopulation < Parameter.PEOPLE_IDLE_3)
			{
				// Play more riot
				decreaseVolume(cityRiot2, Parameter.VOLUME_CHANGE_RATE);
			}

			decreaseVolume(cityDestroyed, Parameter.VOLUME_CHANGE_RATE);
		}
		else if(nation.aEconomy < Parameter.NATION_ECONOMY_MAX / 2.0f)
		{
			// Play economic destruction
			decreaseVolume(cityDestroyed, Parameter.VOLUME_CHANGE_RATE);
		}
		else
		{
			// Play regular city ambiance
			decreaseVolume(cityAmbiance, Parameter.VOLUME_CHANGE_RATE);
		}
	}

	//group main side ui
	private static void turnUpMainScreenVolume()
	{
		// Second-shot delays only advance while this runs, which happens only on the main screen,
		// so pending second shots wait while another view is shown. A slot set to 1 plays on the
		// 40th call: 39 increments bring it to 40, and the next call plays the shot and frees the
		// slot.
		for(int i = 0; i < pistolSecondShotDelay.Count; i++)
		{
			if(pistolSecondShotDelay[i] > 0)
			{
				if(pistolSecondShotDelay[i] == 40)
				{
					pistolMix.mixAndPlaySound();
					pistolSecondShotDelay[i] = 0;
				}
				else
				{
					pistolSecondShotDelay[i]++;
				}
			}
		}
		// .enabled is the component flag, not playback. Pre-war loops stopped in warStarts still
		// get their volume raised here, with no audible effect.
		if(heavyWarAmbiant.enabled && heavyWarAmbiant.volume < 1.0f) 
		{
			increaseVolume(heavyWarAmbiant, Parameter.VOLUME_CHANGE_RATE);
		}
		if(lightWarAmbiant.enabled && lightWarAmbiant.volume < 1.0f) 
		{
			increaseVolume(lightWarAmbiant, Parameter.VOLUME_CHANGE_RATE);
		}
		if(preWarAmbiant1.enabled && preWarAmbiant1.volume < 1.0f) 
		{
			increaseVolume(preWarAmbiant1, Parameter.VOLUME_CHANGE_RATE);
		}
		if(preWarAmbiant2.enabled && preWarAmbiant2.volume < 1.0f)
		{
			increaseVolume(preWarAmbiant2, Parameter.VOLUME_CHANGE_RATE);
		}
	}
	
	//group main side ui
	private static void turnDownMainScreenVolume()
	{
		if(heavyWarAmbiant.enabled && heavyWarAmbiant.volume > 0.0f)
		{
			decreaseVolume(heavyWarAmbiant, Parameter.VOLUME_CHANGE_RATE);
		}
		if(lightWarAmbiant.enabled && lightWarAmbiant.volume > 0.0f)
		{
			decreaseVolume(lightWarAmbiant, Parameter.VOLUME_CHANGE_RATE);
		}
		if(preWarAmbiant1.enabled && preWarAmbiant1.volume > 0.0f)
		{
			decreaseVolume(preWarAmbiant1, Parameter.VOLUME_CHANGE_RATE);
		}
		if(preWarAmbiant2.enabled && preWarAmbiant2.volume > 0.0f)
		{
			decreaseVolume(preWarAmbiant2, Parameter.VOLUME_CHANGE_RATE);
		}
	}
	
	private static void increaseVolume(AudioSource sound, float increaseRate)
	{
		// The clamp at 1.0 is the only upper bound, since callers check their own caps before the
		// step.
		sound.volume += increaseRate;
		if(sound.volume > 1.0f)
		{
			sound.volume = 1.0f;
		}
	}
	
	private static void decreaseVolume(AudioSource sound, float decreaseRate)
	{
		sound.volume -= decreaseRate;
		if(sound.volume <= 0.0f)
		{
			sound.volume = 0.0f;
		}
	}
}
