// Stands in for the game's Unity scene: it builds what the scene held and the scripts expect, and no more.
// Missing art stays blank: every material, font and sprite is a blank one. Touchable objects get a collider
// at their spot in the view where they show. Views: home x 0, left nation x -179, right nation x 179 (y 0),
// the weapon market below at y -83 and the news above at y 92.5. Parts that another held in the Unity scene
// are its children here, and the screens that follow the camera are turned as Unity planes facing it are.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the whole scene for Host.load in one call. Objects are made in view space and later
/// joined to a parent with hold, which needs every named part to exist already, so the order of the
/// build steps matters.
/// </summary>
public static class Scene
{
	public const float MARKET_Y = -83f, LEFT_X = -179f, RIGHT_X = 179f;

	// Types by weapon number, as Achievements groups them; collateral damage grows with the type.
	private static readonly string[] TYPE_NAMES = { "Pistol", "Rifle", "Armoured vehicle", "Helicopter", "Aircraft", "Missile", "WMD" };
	/// <summary>
	/// Indexed by the type that buildMarket works out, so it needs as many entries as TYPE_NAMES
	/// (seven). For example, weapon 12 is type 2, so its collateral damage is 3.
	/// </summary>
	private static readonly int[] COLLATERAL_BY_TYPE = { 1, 2, 3, 3, 4, 5, 5 };

	/// <summary>
	/// The order of the build steps is needed. buildHome makes BarracksL and BarracksR, which
	/// buildNation then reuses, and the weapon frames that buildMarket holds. buildMenu makes
	/// MainMenu, which buildAchievements holds.
	/// </summary>
	public static void build()
	{
		GameObject aSystem = make("System", 0, 0);
		GameObject aCamera = make("Camera", 0, 0);
		// locate reads only the camera's x and y, so z changes nothing there; show prints all
		// three.
		aCamera.transform.position = new Vector3(0, 0, -10);

		buildMenu();
		buildHome();
		buildNation(false, LEFT_X);
		buildNation(true, RIGHT_X);
		buildMarket();
		buildNews();
		buildBattlefield();
		buildAchievements();

		// Added last, so GameLoop's Awake runs with the whole scene in place. Host starts
		// behaviours in the order they were added, so its Start also runs after every other Start
		// on the first frame.
		with<GameLoop>(aSystem);
	}

	private static void buildMenu()
	{
		GameObject aMenu = make("MainMenu", 0, 0);
		text("HighScore", 0, -5);
		button("StartButton", 0, -15, 30, 8);
		button("AchievementsButton", -45, -30, 20, 8);
		button("CreditsButton", 45, -30, 20, 8);
		button("SplashScreen", 0, 20, 20, 20);
		button("AchievementsUp", 70, 20, 8, 8);
		button("AchievementsDown", 70, -20, 8, 8);
		hold(aMenu, "HighScore", "StartButton", "AchievementsButton", "CreditsButton", "AchievementsUp", "AchievementsDown");

		// The fields set below are not touched by with, which only fills null public Material,
		// Font and Sprite fields.
		GameOver aGameOver = with<GameOver>(make("PlayAgain", 0, 0));
		aGameOver.aQuit = button("Quit", 0, -35, 16, 6);
		aGameOver.aGameOver = make("GameOverScreen", 0, 0);
		aGameOver.aScore = text("Score", 0, 10);
		aGameOver.aCivilianDeaths = text("CivilianDeaths", -20, 0);
		aGameOver.aMilitaryDeaths = text("MilitaryDeaths", 20, 0);
		// GameOverState gets the building parts: a 2 by 2 damage sheet and a Building.
		aGameOver.aGameOverState = building(make("GameOverState", 0, -20));
		aGameOver.aReason = text("Reason", 0, 25);
		// GetComponent makes the menu's SpriteRenderer on first use. It then gets whatever
		// with<GameOver> left in mainMenuSprite: a blank sprite if that was a null public Sprite
		// field.
		aMenu.GetComponent<SpriteRenderer>().sprite = aGameOver.mainMenuSprite;
	}

	private static void buildHome()
	{
		button("HomeButton", -80, 44, 8, 8);
		button("TutorialIcon", 80, 44, 8, 8);
		button("TutorialNextButton", 20, -5, 12, 6);
		GameObject aTutorial = make("Tutorial", 0, 8);
		// Only the box scales; the Transform carries children by position only, so the held texts
		// and button keep their size.
		aTutorial.transform.localScale = new Vector3(10, 1, 6);
		text("TutorialText", 0, 8);
		text("TutorialNext", 20, -5);
		hold(aTutorial, "TutorialText", "TutorialNextButton", "TutorialNext");
		// the tutorial places its box from the camera, also on the frame a swipe starts: it goes with the camera
		hold(GameObject.Find("Camera"), "Tutorial");
		// ExitPrompt has no collider; only YesButton and NoButton below can be tapped.
		make("ExitPrompt", 0, -20).transform.localScale = new Vector3(6, 1, 4);
		text("ExitText", 0, -15, "回到主菜单？");
		button("YesButton", -15, -25, 10, 6);
		text("Yes", -15, -25, "是");
		button("NoButton", 15, -25, 10, 6);
		text("No", 15, -25, "否");

		text("Money", -20, 47);
		text("DollarSign", -25, 47, "$");
		text("MillionSign", -15, 47, "M");
		text("Month", 10, 47);
		text("Year", 20, 47);
		button("ArrowL", -84, 0, 8, 8);
		button("ArrowR", 84, 0, 8, 8);
		button("ArrowLD", -30, -46, 8, 8);
		button("ArrowRD", 30, -46, 8, 8);
		button("WeaponLeft", -67.5f, -46, 12, 8);
		button("WeaponRight", 67.5f, -46, 12, 8);
		make("LWeaponFrame", -67.5f, -46);
		make("RWeaponFrame", 67.5f, -46);
		text("LFirePower", -75, -40);
		text("RFirePower", 75, -40);
		text("LCollateralDmg", -60, -40);
		text("RCollateralDmg", 60, -40);

		// The other parts are added through with, while Border is added directly: Awake runs now,
		// and nothing fills its blank fields.
		make("Border", 0, -15).AddComponent<Border>();
		make("BarracksL", -80, -15);
		make("BarracksR", 80, -15);
	}

	/// <summary>
	/// The mirror points offsets away from home. For the left nation, x is -179 and the mirror is
	/// -1; for the right nation, 179 and 1.
	/// </summary>
	private static void buildNation(bool bIsR, float x)
	{
		string aSide = bIsR ? "R" : "L";
		float aMirror = bIsR ? 1f : -1f;
		// A name that already exists is reused where it stands, so BarracksL stays at home's x
		// -80. Every other name is made at (x, 20).
		string[] aBuildings = { "Building" + aSide + "1", "Building" + aSide + "2", "City_" + aSide, "Barracks" + aSide + "Extension1", "Barracks" + aSide + "Extension2", "Government" + aSide, aSide + "NationScreen", "Barracks" + aSide, "News" + aSide };
		foreach (string aName in aBuildings)
		{
			building(Host.find(aName) ?? make(aName, x, 20));
		}

		// the government building is the one nearer home
		progress<BuildingProgress>(button("Building_government_" + aSide, x - aMirror * 40, 5, 30, 30));
		// The left side gives government at -179 + 40 = -139 and population at -219. The right
		// side gives 139 and 219.
		progress<BuildingProgress>(button("Building_population_" + aSide, x + aMirror * 40, 5, 30, 30));
		// Placed from home's x 0 and not from the nation's x, like the pop-up and agent spot
		// below.
		progress<InterestProgress>(make(aSide + "WeaponInterest", aMirror * 75, -30));

		// Touchable but not a button: it gets a collider and no Interact.
		PopUp aPopUp = with<PopUp>(touchable("PopUp" + aSide, aMirror * 50, 10, 16, 16));
		aPopUp.aDollarSign = make("PopUpDollar" + aSide, aMirror * 50, 20);
		text("Offer" + aSide, aMirror * 50, 10);
		text("Combo" + aSide, aMirror * 50, 20);

		AgentAnimation aAgent = with<AgentAnimation>(make("Agent" + (bIsR ? "Right" : "Left") + "Spot", aMirror * 30, 0));
		aAgent.allAnimations = new List<AgentSpritesheet>();
		for (int i = 0; i < 4; i++)
		{
			// Each state is a 4 by 4 sheet with four animations of four frames. Animation k runs
			// over frames 4k to 4k+3, so together they fill all sixteen cells.
			AgentSpritesheet aState = with<AgentSpritesheet>(make("Agent" + aSide + "State" + i, aMirror * 30, 0));
			aState.columns = aState.rows = 4;
			aState.animationSize = new int[] { 4, 4, 4, 4 };
			aState.animationStart = new int[] { 0, 4, 8, 12 };
			aState.animationSpeed = new float[] { 1, 1, 1, 1 };
			aAgent.allAnimations.Add(aState);
		}
		// The agent starts on the first of the four states.
		aAgent.currentAnimations = aAgent.allAnimations[0];

		// the windows are built shown, with their parts, then hidden off the screen
		NationWindow aGovWindow = with<NationWindow>(make("Nation" + aSide + "WindowGov", aMirror * Parameter.RNATION_WINDOW_VISIBLE_POSITION, -30));
		NationWindow aPopWindow = with<NationWindow>(make("Nation" + aSide + "WindowPop", aMirror * Parameter.RNATION_WINDOW_VISIBLE_POSITION, -30));
		// Both windows are marked with the same side.
		aGovWindow.bIsR = aPopWindow.bIsR = bIsR;
		aGovWindow.aDescription = text("Nation" + aSide + "GovDescription", x, -20).GetComponent<TextMesh>();
		aPopWindow.aDescription = text("Nation" + aSide + "PopDescription", x, -20).GetComponent<TextMesh>();
		button("Nation" + aSide + "GovButton1", x - 20, -30, 10, 6);
		button("Nation" + aSide + "GovHelpButton1", x - 5, -30, 6, 6);
		button("Nation" + aSide + "GovButton2", x - 20, -42, 10, 6);
		button("Nation" + aSide + "GovHelpButton2", x - 5, -42, 6, 6);
		text("Nation" + aSide + "NameButton1", x - 20, -30);
		text("Nation" + aSide + "NameButton2", x - 20, -42);
		button("Nation" + aSide + "PopScrollArrowL", x + 20, -36, 6, 6);
		button("Nation" + aSide + "PopScrollArrowR", x + 40, -36, 6, 6);
		text("Nation" + aSide + "MinFunding", x + 15, -44);
		text("Nation" + aSide + "MaxFunding", x + 45, -44);
		text("Nation" + aSide + "MediaFunding", x + 30, -36);
		hold(aGovWindow.gameObject, "Nation" + aSide + "GovButton1", "Nation" + aSide + "GovHelpButton1", "Nation" + aSide + "GovButton2", "Nation" + aSide + "GovHelpButton2", "Nation" + aSide + "NameButton1", "Nation" + aSide + "NameButton2", "Nation" + aSide + "GovDescription");
		hold(aPopWindow.gameObject, "Nation" + aSide + "PopScrollArrowL", "Nation" + aSide + "PopScrollArrowR", "Nation" + aSide + "MinFunding", "Nation" + aSide + "MaxFunding", "Nation" + aSide + "MediaFunding", "Nation" + aSide + "PopDescription");
		// hold keeps only the offsets from the parent. Moving a window therefore moves its held
		// buttons and texts by the same distance, from the visible spot to the hidden one. Both
		// windows share that hidden spot.
		aGovWindow.transform.position = aPopWindow.transform.position = new Vector3(aMirror * Parameter.RNATION_WINDOW_HIDDEN_POSITION, -30, 0);
		text("GovernmentNumber" + aSide, x - aMirror * 40, 25);
		text("PopulationNumber" + aSide, x + aMirror * 40, 25);

		// Each walker pair is a man at x - 60 + 10i, y -40, and a woman 5 to the right at y -45.
		// For i = 1 on the left, that is -229 and -224.
		for (int i = 1; i <= Parameter.PEOPLE_WALKING_COUNT; i++)
		{
			make("PersonM" + aSide + "_" + i, x - 60 + 10 * i, -40).AddComponent<Person>();
			make("PersonF" + aSide + "_" + i, x - 55 + 10 * i, -45).AddComponent<Person>();
		}
		for (int i = 1; i <= Parameter.CAR_COUNT; i++)
		{
			// Cars also get Person, spaced 40 apart from the nation's x (i = 1 puts one at x
			// itself).
			make("Car" + aSide + "_" + i, x - 40 + 40 * i, -48).AddComponent<Person>();
		}
	}

	private static void buildMarket()
	{
		GameObject aFactory = make("FactoryScreen", 0, MARKET_Y);
		aFactory.transform.eulerAngles = new Vector3(90, 180, 0);
		Research aResearch = with<Research>(touchable("WeaponStatsScreen", 40, -70, 30, 15));
		aResearch.aFirePower = text("FirePower", 30, -66);
		aResearch.aCost = text("Cost", 50, -66);
		aResearch.aCollateralDmg = text("CollateralDmg", 30, -74);
		aResearch.aName = text("WeaponName", 40, -60);
		aResearch.aDescription = text("WeaponDescription", 40, -78);

		Weapon aPrevious = null;
		for (int i = 1; i <= Parameter.WEAPON_MAX_COUNT; i++)
		{
			// Types by weapon number: 1 to 5 is 0, 6 to 10 is 1, 11 to 17 is 2, 18 to 22 is 3, 23
			// to 28 is 4, 29 to 35 is 5, and above 35 is 6.
			int aType = i <= 5 ? 0 : i <= 10 ? 1 : i <= 17 ? 2 : i <= 22 ? 3 : i <= 28 ? 4 : i <= 35 ? 5 : 6;
			// Twelve weapons to a row, 15 apart from x -82.5, with rows going down 10 from y -105.
			// Weapon 12 sits at (82.5, -105) and weapon 13 at (-82.5, -115).
			Weapon aWeapon = with<Weapon>(touchable("Weapon" + i, -82.5f + 15 * ((i - 1) % 12), -105 - 10 * ((i - 1) / 12), 12, 8));
			aWeapon.aName = TYPE_NAMES[aType] + " " + i;
			aWeapon.aDescription = string.Empty;
			aWeapon.aType = aType;
			aWeapon.aFirePower = 5 * i;
			// Fire power grows linearly and cost by the square: weapon 3 has 15 and 90.
			aWeapon.aCost = 10 * i * i;
			aWeapon.aCollateralDmg = COLLATERAL_BY_TYPE[aType];
			// Only the first weapon starts available; all the others are locked.
			aWeapon.aStatus = i == 1 ? Parameter.WEAPON_AVAILABLE : Parameter.WEAPON_LOCKED;
			aWeapon.leftWeap = GameObject.Find("WeaponLeft");
			// Both exist from buildHome, so Find returns them and not a new placeholder.
			aWeapon.rightWeap = GameObject.Find("WeaponRight");
			// The weapons form a chain in number order through aNextWeapon1; with leaves it null
			// on the last one.
			if (aPrevious != null) aPrevious.aNextWeapon1 = aWeapon;
			aPrevious = aWeapon;
			hold(aFactory, aWeapon.name);
		}
		// Home's weapon frames and buttons are held by the factory as well, so they move with it.
		hold(aFactory, "WeaponStatsScreen", "FirePower", "Cost", "CollateralDmg", "WeaponName", "WeaponDescription", "LWeaponFrame", "RWeaponFrame", "WeaponLeft", "WeaponRight", "LFirePower", "RFirePower", "LCollateralDmg", "RCollateralDmg");
	}

	private static void buildNews()
	{
		make("TopUIScreen", 0, 0).transform.eulerAngles = new Vector3(90, 180, 0);
		// the banner rests above the top edge and slides in when a headline comes
		button("MainNewsHeadline", 0, 44 + Parameter.NEWS_MAIN_MOVE_DELAY * Parameter.NEWS_MAIN_SPEED, 60, 8).transform.eulerAngles = new Vector3(270, 0, 0);
		text("MainNewsHeadlineText", 0, 44);
		text("MainNewsTitle", -35, 110);
		text("MainNewsLogo", -35, 125);
		text("MainNewsSign", -35, 130);
		make("MainNews", -35, 201).transform.eulerAngles = new Vector3(270, 0, 0);
		text("SecondaryNewsHeadLine", 0, 50);
		text("SecondaryNewsLogo", -80, 50);
		// the agent cards rest at the left edge, where a part of them shows
		button("AgentBlue", -130, 125, 100, 20);
		// Each card spans x -180 to -80. locate clips that span to the camera's view and taps the
		// middle of the visible part.
		button("AgentRed", -130, 60, 100, 20);
		text("AgentBlueStatus", -36, 125);
		text("AgentRedStatus", -36, 60);
	}

	private static void buildBattlefield()
	{
		make("MainScreen", 0, 0).AddComponent<Battlefield>();
		foreach (string aName in new string[] { "L1Troop", "L3Troop", "L4Troop", "L5Troop", "L5TroopMissile" })
		{
			// The troop sheets start at y 200, above every view.
			SoldierSpritesheet aSheet = make(aName, 0, 200).AddComponent<SoldierSpritesheet>();
			aSheet.columns = aSheet.rows = 4;
			aSheet.animationSize = new int[] { 4, 4, 4, 4 };
			aSheet.animationStart = new int[] { 0, 4, 8, 12 };
			aSheet.animationSpeed = new float[] { 1, 1, 1, 1 };
		}
	}

	private static void buildAchievements()
	{
		GameObject aList = make("AchievementsObj", 0, -4);
		hold(GameObject.Find("MainMenu"), aList.name);
		string[] aNames = { "GunDealer", "WarSympathizer", "WarProfiteer", "MerchantOfDeath", "WarAgent", "LordOfWar", "MoneyUnderTheTable", "ExtremeMeasures", "Brainwasher", "Faithful", "Idealist", "LieWithinALie", "SinsOfTheFather", "IncompetentHitman", "BombMalfunction", "BackFire", "Extremist", "ThePacifist", "AngryMob", "VivaLaRevolucion", "CitiesOnFire", "TheStrategist", "TeachersPet", "PugLife", "ANewChallangeHasArrived", "TopOfTheMarket", "FirstBlood", "TheCollector", "GunSmith", "CavalryHasArrived", "DeathFromAbove", "CriticalHit", "TheLastResort" };
		for (int i = 0; i < aNames.Length; i++)
		{
			// Names take a 1-based number and a dot, from "1.GunDealer" to "33.TheLastResort". All
			// 33 start at (-20, 30), held by the list, which MainMenu holds in turn.
			make((i + 1) + "." + aNames[i], -20, 30).AddComponent<Achievement>();
			hold(aList, (i + 1) + "." + aNames[i]);
		}
	}

	private static GameObject make(string pName, float x, float y)
	{
		// The new object registers itself with Host. When names repeat, Host.find returns the
		// first one made.
		GameObject aObject = new GameObject(pName);
		aObject.transform.position = new Vector3(x, y, 0);
		return aObject;
	}

	// Parts that pParent holds: they keep their spot and move with it.
	private static void hold(GameObject pParent, params string[] pNames)
	{
		// Host.find gives null for an unknown name, which would throw here, so every part must be
		// built first. Setting the parent keeps the part's world position.
		foreach (string aName in pNames) Host.find(aName).transform.parent = pParent.transform;
	}

	private static GameObject text(string pName, float x, float y, string pText = "")
	{
		GameObject aObject = make(pName, x, y);
		// GetComponent makes the TextMesh on first use. Empty text is left out by Host.texts, so a
		// label stays out of show until a script writes to it.
		aObject.GetComponent<TextMesh>().text = pText;
		return aObject;
	}

	// A touchable object: a collider of w by h at its spot.
	private static GameObject touchable(string pName, float x, float y, float w, float h)
	{
		GameObject aObject = make(pName, x, y);
		// locate uses only the collider's x and y sizes; z is set to 1.
		aObject.AddComponent<Collider>().size = new Vector3(w, h, 1);
		return aObject;
	}

	// A button: touchable, with the game's Interact.
	private static GameObject button(string pName, float x, float y, float w, float h)
	{
		GameObject aObject = touchable(pName, x, y, w, h);
		aObject.AddComponent<Interact>();
		return aObject;
	}

	// A building: four damage frames, two by two.
	private static GameObject building(GameObject pObject)
	{
		// updateTiling(3) on a 2 by 2 sheet gives the offset (3/2 - 1, 1/2) = (0.5, 0.5), the last
		// cell.
		BuildingSpritesheet aSheet = pObject.AddComponent<BuildingSpritesheet>();
		aSheet.columns = aSheet.rows = 2;
		pObject.AddComponent<Building>();
		return pObject;
	}

	// A progress bar: twelve frames, four by three.
	private static void progress<T>(GameObject pObject) where T : Component
	{
		// On this 4 by 3 sheet, index 5 gives the offset (5/4 - 1, 1/3) = (0.25, 0.33).
		BuildingSpritesheet aSheet = pObject.AddComponent<BuildingSpritesheet>();
		aSheet.columns = 4;
		aSheet.rows = 3;
		pObject.AddComponent<T>();
	}

	// A game class as the inspector left it: its materials, fonts and sprites blank.
	private static T with<T>(GameObject pObject) where T : Component
	{
		// An existing component is reused. Only null public instance fields whose type is exactly
		// Material, Font or Sprite are filled, and each gets a new blank of its own; fields
		// already set are kept.
		T aComponent = pObject.GetComponent<T>() ?? pObject.AddComponent<T>();
		foreach (FieldInfo aField in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (aField.GetValue(aComponent) != null) continue;
			if (aField.FieldType == typeof(Material)) aField.SetValue(aComponent, new Material());
			else if (aField.FieldType == typeof(Font)) aField.SetValue(aComponent, new Font());
			else if (aField.FieldType == typeof(Sprite)) aField.SetValue(aComponent, new Sprite());
		}
		return aComponent;
	}
}
