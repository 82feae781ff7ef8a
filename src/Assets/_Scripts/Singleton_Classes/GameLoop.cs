/*
 * Runs the whole game as one Unity behaviour. Awake sets screen and quality options, and Start
 * looks up scene objects by name, adds the nation, factory, competitor, news, event, tutorial,
 * exit-prompt, achievement and touch components to the "System" object, and initializes them in
 * order. Most state is static, so other classes read and set the current view, camera motion, news
 * flags and game-over flag directly. Each fixed step handles the menu and the start stinger,
 * updates the factory, nations and news, then runs game-over handling, the logic for the view at
 * rest, or one camera step, and finally advances flashing. Start must run first because every
 * later method uses the static references it fills.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameLoop : MonoBehaviour {

    /// <summary>
    /// Found on the "Border" object. Its updateStatus result becomes the game-over flag, and its
    /// border transform position weighs each monthly nation update and is moved during a nuke.
    /// </summary>
    public static Border border;
    /// <summary>
    /// The right nation is a Nation component added to the "System" object. The left one below is a
    /// second, separate component on the same object.
    /// </summary>
    public static Nation rNation;
    public static Nation lNation;
    public static Factory factory;
    public static News news;
    /// <summary>
    /// Set to Parameter.UN_INIT in Start. It is public static, so other classes can read or change
    /// it.
    /// </summary>
    public static int UN;
    public static Events events;
    public static Battlefield battlefield;
    /// <summary>
    /// Reset to zero in Start. Once positive, it is reported by newsUpdate every
    /// NEWS_DEATH_TOLL_DELAY news ticks, and it is passed together with the military toll to
    /// GameOver.update.
    /// </summary>
    public static int aDeathToll;
    public static int aMillitaryDeathToll;
    public static Competitor competitor;
    
    /// <summary>
    /// Handed to competitor.init in Start.
    /// </summary>
    public Material competitorIcon;

    /// <summary>
    /// These three protest materials are passed to both nations' init.
    /// </summary>
    public Material protestIdle2;
    public Material protestIdle3;
    public Material protestIdle4;

    /// <summary>
    /// While one of these is true, the population news flags for that nation are not armed. Both
    /// are cleared at every month boundary.
    /// </summary>
    public static bool leftIsBombed;
    public static bool rightIsBombed;

    /// <summary>
    /// GameOver component found on the "PlayAgain" object. Its update receives both death tolls on
    /// every tick after the game ends.
    /// </summary>
    public static GameOver aGameOver;

    /// <summary>
    /// Camera found by the name "Camera". Its starting z is kept in every camera destination.
    /// </summary>
    public static Camera camera;
    /// <summary>
    /// Target view, one of the Parameter screen constants. It changes as soon as a move starts, so
    /// during a move it names the destination and not the current screen. aPrevView holds the last
    /// left, right or main column and picks which column the factory or news camera snaps to.
    /// </summary>
    public static int aView;
    public static int aPrevView;
    /// <summary>
    /// The factory screen and the top UI are translated opposite to the camera on horizontal moves
    /// only.
    /// </summary>
    private static GameObject factoryObject;
    private static GameObject monthObject;
    private static GameObject yearObject;
    private static GameObject monthIconObject;
    private static GameObject yearIconObject;
    public static GameObject topUI;
    /// <summary>
    /// Filled in Start with Weapon1 through Weapon{WEAPON_MAX_COUNT}, then WeaponLeft and
    /// WeaponRight. Loops over it skip entries that have no Weapon component.
    /// </summary>
    public static ArrayList weaponObjects;
    private static GameObject playIcon;
    public Material playIconMaterial;
    public Material pauseIconMaterial;
    /// <summary>
    /// Month is displayed from 0 to 11, because reaching 12 rolls it to 0 and adds a year before
    /// the text is refreshed.
    /// </summary>
    private static int aMonth;
    public static int aYear;
    /// <summary>
    /// Counts main-screen ticks spent at rest since the last month boundary. Time does not pass in
    /// other views or while the camera moves.
    /// </summary>
    private static int aTimeCounter;
    /// <summary>
    /// Advances once per tick outside the factory and news views after the menu closes. It serves
    /// as the clock for death-toll news and agent status refreshes.
    /// </summary>
    private static int aNewsCounter;
    /// <summary>
    /// Incremented every fixed step after the start stinger and zeroed whenever it reaches a
    /// multiple of INPUT_DURATION. After each step it therefore cycles 1, 2, …, INPUT_DURATION-1,
    /// 0.
    /// </summary>
    public static int aExposedTimeCounter;
    /// <summary>
    /// Once true, every FixedUpdate takes the game-over branch. It is set by border.updateStatus,
    /// by the monthly nation updates, or by nuke.
    /// </summary>
    public static bool bGameOver;
    /// <summary>
    /// Any value other than CAMERA_NOT_MOVING makes FixedUpdate call updateCamera instead of
    /// running the view logic.
    /// </summary>
    public static int aCameraMovement;
    public static bool firstPop;
    /// <summary>
    /// Set false in Start. While it stays false, the war logic, month counting and news posting on
    /// the main screen do not run.
    /// </summary>
    public static bool bFirstBlood;

    //news posting flags
    private bool bPostBlueDeclaresWar;
    /// <summary>
    /// Private news flags. FixedUpdate arms them when a condition is met, and newsUpdate clears
    /// each one the first time it posts its item.
    /// </summary>
    private bool bPostRedDeclaresWar;
    private bool bPostProtestForLNation;
    private bool bPostRiotForLNation;
    private bool bPostRevolutionForLNation;
    private bool bPostProtestForRNation;
    private bool bPostRiotForRNation;
    private bool bPostRevolutionForRNation;
    private bool bPostGovernmentForLNation;
    private bool bPostGovernmentForRNation;
    /// <summary>
    /// Public competitor news flags. Other classes set them, and each posts one main news item in
    /// newsUpdate before being cleared.
    /// </summary>
    public static bool bPostRightCompetitorWarning;
    public static bool bPostRightCompetitorLastWarning;
    public static bool bPostRightCompetitorDeal;
    public static bool bPostRightCompetitorAvoided;
    public static bool bPostLeftCompetitorWarning;
    public static bool bPostLeftCompetitorLastWarning;
    public static bool bPostLeftCompetitorDeal;
    public static bool bPostLeftCompetitorAvoided;

    //camera movement per fixed update
    private static Vector3 rightMove;
    /// <summary>
    /// Per-step camera translations, computed in Start as distance × fixed step / duration, so the
    /// move covers the full distance in the given duration. For example, a step of 0.02 s, a
    /// duration of 0.5 s and a distance of 20 give 0.8 units per step over 25 steps.
    /// </summary>
    private static Vector3 leftMove;
    private static Vector3 downMove;
    private static Vector3 upMove;

    //camera destinations
    private static Vector3 leftCam;
    /// <summary>
    /// Snap targets combine three X columns (left, main, right) with three Y rows (main, factory,
    /// news). Arriving moves are set exactly to these, which absorbs any overshoot.
    /// </summary>
    private static Vector3 rightCam;
    private static Vector3 mainCam;
    private static Vector3 factoryLeftCam;
    private static Vector3 factoryRightCam;
    private static Vector3 factoryMidCam;
    private static Vector3 newsLeftCam;
    private static Vector3 newsRightCam;
    private static Vector3 newsMidCam;

    /// <summary>
    /// Runs before Start. It locks landscape orientation and targets 30 frames a second. It also
    /// turns off anti-aliasing, pixel lights, anisotropic filtering, shadow cascades and vsync, and
    /// uses half-resolution textures (masterTextureLimit 1).
    /// </summary>
    void Awake()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        RenderSettings.fog = false;
        Application.targetFrameRate = 30;
        QualitySettings.antiAliasing = 0;
        QualitySettings.pixelLightCount = 0;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        QualitySettings.maxQueuedFrames = 0;
        QualitySettings.masterTextureLimit = 1;
        QualitySettings.shadowCascades = 0;
        QualitySettings.vSyncCount = 0;
        QualitySettings.maximumLODLevel = 0;
    }

	// Use this for initialization
	void Start () {
        // Later steps depend on earlier ones: buildings are added before the nations are
        // initialized, and factory and weaponObjects exist before resetHighlightWeapons runs.
        SoundSystem.initialize();

        //for controlling flow of start up
        gameStartClicked = false;
        bPugClicked = false;
        startGameStingerCounter = 0;

        // The menu stays up until the start stinger clears this flag. After that, FixedUpdate
        // destroys the menu and splash objects.
        bMainMenu = true;
        bAchievements = false;
        bCredits = false;

        //get the pig splashscreen
        aSplashScreen = GameObject.Find("SplashScreen");
        // The starting position is saved so that a first run can put the splash back there.
        aSplashScreenInitalPos = aSplashScreen.transform.position;
        bFirstRun = false;

        camera = GameObject.Find("Camera").GetComponent<Camera>();
        aHighScore = GameObject.Find("HighScore");

        //for the deathtoll unit
        bFirstBlood = false;
        aDeathToll = 0;
        aMillitaryDeathToll = 0;

        // The fixed step comes from the same constant used in the move vectors, so each step's
        // distance matches the real time that passes.
        Time.fixedDeltaTime = Parameter.FIXED_UPDATE_RATE;

		factoryObject = GameObject.Find("FactoryScreen");
		monthObject = GameObject.Find("Month");
        monthIconObject = GameObject.Find("MonthIcon");
        // Date text and icons are tinted light grey. They are hidden when the game ends.
        monthObject.renderer.material.color = new Color(0.8f, 0.8f, 0.8f);
        monthIconObject.renderer.material.color = new Color(0.8f, 0.8f, 0.8f);

        yearObject = GameObject.Find("Year");
        yearIconObject = GameObject.Find("YearIcon");
        yearObject.renderer.material.color = new Color(0.8f, 0.8f, 0.8f);
        yearIconObject.renderer.material.color = new Color(0.8f, 0.8f, 0.8f);

		topUI = GameObject.Find("TopUIScreen");
        playIcon = GameObject.Find("PlayIcon");

        weaponObjects = new ArrayList();
        // The numbered weapons come first and the two nuke objects last. Flashing and
        // resetHighlightWeapons iterate in this order.
        for ( int i = 1; i <= Parameter.WEAPON_MAX_COUNT; i++ ) {
			weaponObjects.Add ( GameObject.Find ( "Weapon" + i ) );
		}
        weaponObjects.Add(GameObject.Find("WeaponLeft"));
        weaponObjects.Add(GameObject.Find("WeaponRight"));

		border = GameObject.Find ( "Border" ).GetComponent< Border >();
		// AddComponent creates a new Nation each time. rNation and lNation are therefore distinct,
		// although they share the "System" object.
		rNation = GameObject.Find ( "System" ).AddComponent< Nation >();
        // The nine buildings are added in a fixed order: two buildings, city, two barracks
        // extensions, government, nation screen, barracks, news. The left nation uses the same
        // order.
        rNation.aBuildings = new List<Building>();

        rNation.aBuildings.Add(GameObject.Find("BuildingR1").GetComponent<Building>());
        rNation.aBuildings.Add(GameObject.Find("BuildingR2").GetComponent<Building>());
        rNation.aBuildings.Add(GameObject.Find("City_R").GetComponent<Building>());
        rNation.aBuildings.Add(GameObject.Find("BarracksRExtension1").GetComponent<Building>());
        rNation.aBuildings.Add(GameObject.Find("BarracksRExtension2").GetComponent<Building>());
        rNation.aBuildings.Add(GameObject.Find("GovernmentR").GetComponent<Building>());
		rNation.aBuildings.Add ( GameObject.Find ( "RNationScreen" ).GetComponent< Building >() );
        rNation.aBuildings.Add(GameObject.Find("BarracksR").GetComponent<Building>());
        rNation.aBuildings.Add(GameObject.Find("NewsR").GetComponent<Building>());
        // Progress bars for government and population. The nation's windows use them.
        rNation.aGovernmentProgress = GameObject.Find("Building_government_R").GetComponent<BuildingProgress>();
        rNation.aPopulationProgress = GameObject.Find("Building_population_R").GetComponent<BuildingProgress>();

        rNation.aWeaponInterestProgress = GameObject.Find("RWeaponInterest").GetComponent<InterestProgress>();
        rNation.agent = GameObject.Find("AgentRightSpot").GetComponent<AgentAnimation>();
		lNation = GameObject.Find ( "System" ).AddComponent< Nation >();
        lNation.aBuildings = new List<Building>();

        lNation.aBuildings.Add(GameObject.Find("BuildingL1").GetComponent<Building>());
        lNation.aBuildings.Add(GameObject.Find("BuildingL2").GetComponent<Building>());
        lNation.aBuildings.Add(GameObject.Find("City_L").GetComponent<Building>());
        lNation.aBuildings.Add(GameObject.Find("BarracksLExtension1").GetComponent<Building>());
        lNation.aBuildings.Add(GameObject.Find("BarracksLExtension2").GetComponent<Building>());
        lNation.aBuildings.Add(GameObject.Find("GovernmentL").GetComponent<Building>());
		lNation.aBuildings.Add(GameObject.Find ( "LNationScreen" ).GetComponent< Building >());
        lNation.aBuildings.Add(GameObject.Find("BarracksL").GetComponent<Building>());
        lNation.aBuildings.Add(GameObject.Find("NewsL").GetComponent<Building>());
        lNation.aGovernmentProgress = GameObject.Find("Building_government_L").GetComponent<BuildingProgress>();
        lNation.aPopulationProgress = GameObject.Find("Building_population_L").GetComponent<BuildingProgress>();

        lNation.aWeaponInterestProgress = GameObject.Find("LWeaponInterest").GetComponent<InterestProgress>();
        lNation.agent = GameObject.Find("AgentLeftSpot").GetComponent<AgentAnimation>();
        // Factory, competitor, news, events, tutorial, exit prompt, achievements and touch control
        // are each added as their own component on "System".
        factory = GameObject.Find("System").AddComponent<Factory>();

        competitor = GameObject.Find("System").AddComponent<Competitor>();

        UN = Parameter.UN_INIT;

        // All competitor flags start false, so no competitor news is pending when play begins.
        bPostRightCompetitorWarning = false;
        bPostRightCompetitorLastWarning = false;
        bPostRightCompetitorDeal = false;
        bPostRightCompetitorAvoided = false;

        bPostLeftCompetitorWarning = false;
        bPostLeftCompetitorLastWarning = false;
        bPostLeftCompetitorDeal = false;
        bPostLeftCompetitorAvoided = false;

        //views: 1 home, 2 left nation, 3 right nation, 4 factory, 5 news
        aView = Parameter.MAIN_SCREEN;
        // Both views start on the main screen. A vertical move before any horizontal one therefore
        // snaps to the middle column.
        aPrevView = Parameter.MAIN_SCREEN;
        aCameraMovement = Parameter.CAMERA_NOT_MOVING;

        // The vertical vectors use their own duration constant, and the down vector uses the
        // negative Y distance.
        leftMove = new Vector3(-Parameter.FIXED_UPDATE_RATE/Parameter.CAMERA_MOVING_DURATION*Parameter.CAMERA_X_DISTANCE, 0f, 0f);
        rightMove = new Vector3(Parameter.FIXED_UPDATE_RATE/Parameter.CAMERA_MOVING_DURATION*Parameter.CAMERA_X_DISTANCE, 0f, 0f);
        downMove = new Vector3(0f, Parameter.FIXED_UPDATE_RATE/Parameter.CAMERA_MOVING_DURATION_VERTICAL*-Parameter.CAMERA_Y_DISTANCE, 0f);
        upMove = new Vector3(0f, Parameter.FIXED_UPDATE_RATE/Parameter.CAMERA_MOVING_DURATION_VERTICAL*Parameter.CAMERA_Y_DISTANCE, 0f);

        // Built after the camera is found so that each target keeps the camera's z.
        leftCam = new Vector3(Parameter.CAMERA_LEFT_X, Parameter.CAMERA_MAIN_Y, camera.transform.position.z);
        rightCam = new Vector3(Parameter.CAMERA_RIGHT_X, Parameter.CAMERA_MAIN_Y, camera.transform.position.z);
        mainCam = new Vector3(Parameter.CAMERA_MAIN_X, Parameter.CAMERA_MAIN_Y, camera.transform.position.z);
        factoryLeftCam = new Vector3(Parameter.CAMERA_LEFT_X, Parameter.CAMERA_FACTORY_Y, camera.transform.position.z);
        factoryRightCam = new Vector3(Parameter.CAMERA_RIGHT_X, Parameter.CAMERA_FACTORY_Y, camera.transform.position.z);
        factoryMidCam = new Vector3(Parameter.CAMERA_MAIN_X, Parameter.CAMERA_FACTORY_Y, camera.transform.position.z);
        newsLeftCam = new Vector3(Parameter.CAMERA_LEFT_X, Parameter.CAMERA_NEWS_Y, camera.transform.position.z);
        newsRightCam = new Vector3(Parameter.CAMERA_RIGHT_X, Parameter.CAMERA_NEWS_Y, camera.transform.position.z);
        newsMidCam = new Vector3(Parameter.CAMERA_MAIN_X, Parameter.CAMERA_NEWS_Y, camera.transform.position.z);

        // The side arrows are shown by newsUpdate when a news item about that nation is posted,
        // and hidden when the camera arrives at that nation. The bottom arrows follow weapon
        // interest after first blood.
        arrowLeft = GameObject.Find("ArrowL");
        arrowRight = GameObject.Find("ArrowR");
        arrowBottomLeft = GameObject.Find("ArrowLD");
        arrowBottomRight = GameObject.Find("ArrowRD");

        arrowLeft.renderer.enabled = false;
        arrowRight.renderer.enabled = false;
        arrowBottomLeft.renderer.enabled = false;
        arrowBottomRight.renderer.enabled = false;

        // The date starts at MONTH_INIT and YEAR_INIT and is written to the text meshes at once.
        aMonth = Parameter.MONTH_INIT;
        monthObject.GetComponent<TextMesh>().text = aMonth.ToString();
        aYear = Parameter.YEAR_INIT;
        yearObject.GetComponent<TextMesh>().text = aYear.ToString();

        bGameOver = false;
        aGameOver = GameObject.Find("PlayAgain").GetComponent<GameOver>();
        aGameOver.init();

        // Each nation gets its own pop-up and the shared protest materials. The final argument is
        // true for the right nation and false for the left.
        rNation.init(GameObject.Find("PopUpR").GetComponent<PopUp>(), protestIdle2, protestIdle3, protestIdle4, true);

        lNation.init(GameObject.Find("PopUpL").GetComponent<PopUp>(), protestIdle2, protestIdle3, protestIdle4, false);
        
        // The propaganda billboard materials are assigned after init.
        rNation.aPropagandaM = billboardPropagandaR;
        lNation.aPropagandaM = billboardPropagandaL;

        // The barracks positions, together with the border position, make up the signed front
        // fraction used in each monthly nation update.
        lNation.barracks = GameObject.Find("BarracksL");
        rNation.barracks = GameObject.Find("BarracksR");

        // The border is given both nations, so they must already exist.
        border.init(lNation, rNation);
        // This must come before resetHighlightWeapons a few lines below, which calls
        // factory.aResearch.reset().
        factory.init();

        competitor.init(competitorIcon);

        // Found on "MainScreen". In the main view after first blood, UpdateBattlefield runs every
        // tick, and updatePlanes runs in the nation views.
        battlefield = GameObject.Find("MainScreen").GetComponent<Battlefield>();
		battlefield.init();

        firstPop = true;

        // For Lighting WeaponUpgradeObject
        resetHighlightWeapons();

        // News and events are created after the nations and factory. Events receives sixteen
        // materials in red/blue pairs.
        news = GameObject.Find("System").AddComponent<News>();
        news.init();

        events = GameObject.Find("System").AddComponent<Events>();
        events.init(eventRedBribe, eventBlueBribe, eventRedBlackMail, eventBlueBlackMail, eventRedFraud, eventBlueFraud,
                    eventRedCorruption, eventBlueCorruption, eventRedAssasination, eventBlueAssasination, eventRedSabotage,
                    eventBlueSabotage, eventRedCoup, eventBlueCoup, eventRedTerror, eventBlueTerror);

        //initialize flash objects
        flashObjects = new List<Renderer>();
        // Parallel lists: the same index refers to the same flashing renderer and its tick count.
        // flash appends to both, and updateFlash removes from both together.
        flashCounters = new List<int>();

        // Starting at the maximum makes the first updateFlash switch the wave to decreasing.
        aFlashCounter = Parameter.MAX_FLASH_INCREMENT;
        flashColor = new Color(0,0,0,0);
        // All flashed flags start false, so each view starts its flashers the first time it is
        // shown at rest.
        bMainFlashed = false;
        bFactoryFlashed = false;
        bRNationFlashed = false;
        bLNationFlashed = false;
        bNewsFlashed = false;

        //disable nukes
        GameObject.Find("WeaponLeft").renderer.enabled = GameObject.Find("WeaponRight").renderer.enabled = false;
        // Neither nation starts bombed, so population news can be armed from the first tick.
        leftIsBombed = false;
        rightIsBombed = false;



        mainMenu = GameObject.Find("MainMenu");

        ///////////////////////////
        //For Communist Nuke
        ///////////////////////////
        bRNuked = false;
        // Nuke flags start false. The "WMD" overlay is hidden and its alpha counter starts at 0.
        bLNuked = false;
        aNuke = GameObject.Find("WMD");
        aNuke.renderer.enabled = false;
        aNukeCounter = 0.0f;


        // The tutorial receives its two materials at init. FixedUpdate calls updateFrame every
        // tick and updateStatus once a month.
        tutorial = GameObject.Find("System").AddComponent<Tutorial>();
        tutorial.init(nextButtonSelected, tutorialActive);

        exitPrompt = GameObject.Find("System").AddComponent<ExitPrompt>();
        exitPrompt.init();

        // RequestCharactersInTexture adds these glyphs to each dynamic font's texture before any
        // text that uses them is drawn.
        font1.RequestCharactersInTexture("ABCDEFGHIJKLMOPQRSTUVWXYZ!1234567890@#$");
        font2.RequestCharactersInTexture("ABCDEFGHIJKLMOPQRSTUVWXYZ!1234567890@#$");
        font3.RequestCharactersInTexture("ABCDEFGHIJKLMOPQRSTUVWXYZ!1234567890@#$");
        font4.RequestCharactersInTexture("ABCDEFGHIJKLMOPQRSTUVWXYZ!1234567890@#$");
        font5.RequestCharactersInTexture("ABCDEFGHIJKLMOPQRSTUVWXYZ!1234567890@#$");

        // The high-score text is a fixed prefix, the stored score and " M". GetInt returns 0 when
        // no score is saved.
        aHighScore.GetComponent<TextMesh>().text = "高分" + PlayerPrefs.GetInt("HighScore").ToString() + " M";

        achievements = GameObject.Find("System").AddComponent<Achievements>();
        achievements.init(arrowSelected);

        // GetString returns an empty string for a missing key, so "Y" is stored only when no
        // tutorial setting exists yet.
        if (PlayerPrefs.GetString("Tutorial").Equals(string.Empty))
        {
            PlayerPrefs.SetString("Tutorial", "Y");
        }

        prevView = aView;

        // Update calls this component every frame. Start runs before the first Update, so it is in
        // place in time.
        touchControl = GameObject.Find("System").AddComponent<TouchMyFeelings>();

        //prolong the splash screen for the first time
        if (PlayerPrefs.GetInt("firstRun") == 0)
        {
            // The key is 0 on a first install and after any quit or pause, so the long splash
            // plays again at the next launch that follows one of those.
            PlayerPrefs.SetInt("firstRun", 1);
            bFirstRun = true;
            // Puts the splash back at its saved position so that it is visible for the prolonged
            // show.
            aSplashScreen.transform.position = aSplashScreenInitalPos;
        }
        
	}

    /// <summary>
    /// Clearing the key makes the next launch treat itself as a first run and show the long splash.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("firstRun", 0);
    }

    /// <summary>
    /// Applies the same reset when Unity reports a pause.
    /// </summary>
    void OnApplicationPause()
    {
        PlayerPrefs.SetInt("firstRun", 0);
    }

    /// <summary>
    /// Input is read once per rendered frame, while the simulation advances in FixedUpdate.
    /// </summary>
    void Update()
    {//this function is called once every frame
        capturePlayerInput();
    }

    /// <summary>
    /// Order matters here. The menu and stinger can return early, shared updates run every tick,
    /// and then exactly one of game-over handling, at-rest view logic or a camera step runs before
    /// flashing.
    /// </summary>
    void FixedUpdate()
    {//this function is called 30 times a second compared to the Update() which is called once a frame
        //checking if main menu is done
        if (!bMainMenu)
        {
            // Once the menu flag is off, the menu and splash objects are destroyed.
            Destroy(mainMenu);
            Destroy(aSplashScreen);
        }
        else if (bFirstRun)
        {
            // During a first run the splash grows each tick by splashShowTime/20000, so the growth
            // speeds up. Over the 121 ticks until splashShowTime exceeds 120, x and y grow by
            // 121×122/2/20000 ≈ 0.369.
            splashShowTime++;
            aSplashScreen.transform.localScale = new Vector3(aSplashScreen.transform.localScale.x + (float)splashShowTime / 20000, aSplashScreen.transform.localScale.y + (float)splashShowTime / 20000, aSplashScreen.transform.localScale.z);
            if (splashShowTime > 120)
            {
                bFirstRun = false;
            }
        }
        else
        {
            // Otherwise the splash is set to z 120 on every tick.
            aSplashScreen.transform.position = new Vector3(aSplashScreen.transform.position.x, aSplashScreen.transform.position.y, 120);
        }

        //for the game start sequence
        if (gameStartClicked)
        {
            // After start is clicked, the first 49 ticks return early, so nothing below runs,
            // including flashing. On the 50th tick the menu moves to y 300, the menu flag clears,
            // the tutorial and game music start, and the click flag resets so this runs once.
            startGameStingerCounter++;
            if (startGameStingerCounter < 50)
            {
                return;
            }
            mainMenu.transform.position = new Vector3(0, 300, mainMenu.transform.position.z);
            bMainMenu = false;
            tutorial.startTutorial();
            SoundSystem.gameMusicStarts();
            gameStartClicked = false;
        }

        // Other classes read this counter to time when input is accepted again.
        aExposedTimeCounter++;

        if (aExposedTimeCounter % Parameter.INPUT_DURATION == 0)
        {//after a certain amount of time player input is enabled again
            aExposedTimeCounter = 0;
        }

        // The factory and the ambient sound update every tick whatever the view or camera state.
        factory.updateStatus();
        SoundSystem.updateAmbiance(aView, aPrevView, aCameraMovement);

        //for visualizing which nation is selected
        lNation.popWindow.updateVisual();
        lNation.govWindow.updateVisual();
        lNation.updateFlags();


        // The crowd visuals are refreshed from each nation's current population every tick.
        lNation.aPeople.UpdateStatus(lNation.aPopulation, false);

        lNation.updateOptions();
        //for update agent icon
        lNation.weaponIntrerestForAgentProfileUpdate();

        rNation.popWindow.updateVisual();
        rNation.govWindow.updateVisual();
        rNation.updateFlags();


        rNation.aPeople.UpdateStatus(rNation.aPopulation, false);

        rNation.updateOptions();
        //for agent status update
        rNation.weaponIntrerestForAgentProfileUpdate();

        tutorial.updateFrame();

        exitPrompt.updateStatus();
        achievements.updateStatus();

        // A pop-up's first-blood flag is turned into a pending war headline and cleared, so the
        // headline posts once. newsUpdate posts it only on the main screen after first blood.
        if (lNation.aPopUp.bDrewFirstBlood)
        {
            bPostBlueDeclaresWar = true;
            lNation.aPopUp.bDrewFirstBlood = false;
        }

        if (rNation.aPopUp.bDrewFirstBlood)
        {
            bPostRedDeclaresWar = true;
            rNation.aPopUp.bDrewFirstBlood = false;
        }

        // Arming marks that population was above a threshold. newsUpdate posts only after it later
        // falls below that same threshold. Only the first matching branch arms in a tick. For
        // example, with thresholds of 60, 40 and 20 and a population of 50, riot is armed, and a
        // later drop below 40 posts it.
        if (!leftIsBombed)
        {
            if (lNation.aPopulation > Parameter.PEOPLE_IDLE_2)
            {
                bPostProtestForLNation = true;
            }
            else if (lNation.aPopulation > Parameter.PEOPLE_IDLE_3)
            {
                bPostRiotForLNation = true;
            }
            else if (lNation.aPopulation > Parameter.PEOPLE_IDLE_4)
            {
                bPostRevolutionForLNation = true;
            }
        }


        if (!rightIsBombed)
        {
            if (rNation.aPopulation > Parameter.PEOPLE_IDLE_2)
            {
                bPostProtestForRNation = true;
            }
            else if (rNation.aPopulation > Parameter.PEOPLE_IDLE_3)
            {
                bPostRiotForRNation = true;
            }
            else if (rNation.aPopulation > Parameter.PEOPLE_IDLE_4)
            {
                bPostRevolutionForRNation = true;
            }
        }

        // Government news is armed while the government is above the minimum. newsUpdate posts the
        // crash once it falls below.
        if (lNation.aGovernment > Parameter.NEWS_MIN_GOVERNMENT)
        {
            bPostGovernmentForLNation = true;
        }
        if (rNation.aGovernment > Parameter.NEWS_MIN_GOVERNMENT)
        {
            bPostGovernmentForRNation = true;
        }

        // News is not updated in the factory view or while the menu is up. Outside the news view
        // the news counter advances and updateStatus gets true; inside the news view it gets
        // false.
        if (aView != Parameter.FACTORY_SCREEN && !bMainMenu)
        {
            if (aView != Parameter.NEWS_SCREEN)
            {
                aNewsCounter++;
                news.updateStatus(true);
            }
            else
            {
                news.updateStatus(false);
            }
        }

        //if nuking
        if (bRNuked || bLNuked)
        {
            // The nuke flags are not cleared here, so nuke keeps running every tick once either
            // flag is set.
            nuke();
        }


        // After the game ends this branch runs on every tick. Camera moves and view logic stop,
        // and GameOver.update keeps receiving the tolls.
        if (bGameOver)
        {//when end of game, nullify everything. 
            monthObject.renderer.enabled = monthIconObject.renderer.enabled = yearObject.renderer.enabled = yearIconObject.renderer.enabled = false;
            lNation.aPopUp.gameOver();
            rNation.aPopUp.gameOver();
            factory.gameOver();
            news.gameOver();
            SoundSystem.gameOver();
            aGameOver.update(aDeathToll, aMillitaryDeathToll);


        }
        else if (aCameraMovement == Parameter.CAMERA_NOT_MOVING)
        {// Camera Not Movin ---------

            // This is the only branch where game time passes, which is why the play icon is shown
            // here and the pause icon in the other views.
            if (aView == Parameter.MAIN_SCREEN)
            {//if home view is pulled up
                // Weapon highlights are reset every tick here, so factory highlights do not carry
                // over to the main screen.
                resetHighlightWeapons();
                playIcon.renderer.material = playIconMaterial;
                lNation.aPopUp.popUpdate();
                rNation.aPopUp.popUpdate();
                lNation.resetHighLightSelection();
                rNation.resetHighLightSelection();
                lNation.govWindow.hide();
                lNation.popWindow.hide();
                rNation.govWindow.hide();
                rNation.popWindow.hide();

                //updating indocrinated icon
                lNation.updateIndoctrinated();
                rNation.updateIndoctrinated();

                // Agent status refreshes on every fifth news tick. While the menu is up the news
                // counter stays 0, so the status refreshes on every tick.
                if (aNewsCounter % 5 == 0)
                {
                    //update agent status for every 5 frames
                    lNation.agent.updateAgentStatus();
                    rNation.agent.updateAgentStatus();
                }

                // A nation's weapon icon stays visible while its weapon interest is above the
                // minimum, or while it has a competitor deal.
                if (lNation.aWeaponInterest > Parameter.NATION_MIN_WEAPON_INTEREST)
                {
                    factory.aLWeapon.leftWeap.renderer.enabled = true;
                }
                else
                {
                    factory.aLWeapon.leftWeap.renderer.enabled = lNation.bDealCompetitor;
                }

                if (rNation.aWeaponInterest > Parameter.NATION_MIN_WEAPON_INTEREST)
                {
                    factory.aRWeapon.rightWeap.renderer.enabled = true;
                }
                else
                {
                    factory.aRWeapon.rightWeap.renderer.enabled = rNation.bDealCompetitor;
                }

                //after first blood
                if (bFirstBlood)
                {
                    // Pending news is posted before the competitor update and before the border
                    // check on the same tick.
                    newsUpdate();
                    competitor.competitorUpdate();
                    // At minimum weapon interest the agent goes idle. Both nations are checked
                    // independently.
                    if (lNation.aWeaponInterest <= Parameter.NATION_MIN_WEAPON_INTEREST)
                    {//if weapon interest has dropped to the minimum LNation will agree to peace deal
                        lNation.agent.changeState(Parameter.AGENT_IDLE);
                    }

                    if (rNation.aWeaponInterest <= Parameter.NATION_MIN_WEAPON_INTEREST)
                    {//if weapon interest has dropped to the minimum RNation will agree to peace deal
                        rNation.agent.changeState(Parameter.AGENT_IDLE);

                    }

                    //deciding factors of the game
                    // 1. number of fire power on battle field among UN front line
                    battlefield.UpdateBattlefield();
                    // 2. border progress
                    bGameOver = border.updateStatus(lNation.aNetFirePower - rNation.aNetFirePower);
                  

                    // The border update just above receives left net fire power minus right, so a
                    // positive value favours the left nation. Its result replaces bGameOver every
                    // tick, and the monthly checks below only run while it is false. The bottom
                    // arrows appear at or below WEAPON_INTEREST_ARROW_WARNING.
                    if (lNation.aWeaponInterest <= Parameter.WEAPON_INTEREST_ARROW_WARNING)
                    {
                        arrowBottomLeft.renderer.enabled = true;
                    }
                    else
                    {
                        arrowBottomLeft.renderer.enabled = false;
                    }
                    if (rNation.aWeaponInterest <= Parameter.WEAPON_INTEREST_ARROW_WARNING)
                    {
                        arrowBottomRight.renderer.enabled = true;
                    }
                    else
                    {
                        arrowBottomRight.renderer.enabled = false;
                    }

                }

                //Year and Month updates through time
                aTimeCounter++;
                // A month passes every MONTH_DURATION ticks at rest on the main screen. Bombing
                // flags clear at every boundary, even before first blood.
                if (aTimeCounter % Parameter.MONTH_DURATION == 0)
                {
                    leftIsBombed = false;
                    rightIsBombed = false;
                    aTimeCounter = 0;

                    // The month number and monthly events only advance after first blood. Before
                    // that the date stays fixed.
                    if (bFirstBlood)
                    {
                        aMonth++;
                        events.updateStatus();
                    }

                    // Month 12 becomes 0 with the next year, so 11 is the last month shown.
                    if (aMonth == 12)
                    {
                        aYear++;
                        aMonth = 0;
                    }

                    // The third argument reduces to (2B−R−L)/(R−L), where R, L and B are the x
                    // positions of the right barracks, left barracks and border. It is +1 with the
                    // border at R, 0 at the midpoint and −1 at L. For example, R=10, L=−10 and B=5
                    // give 0.5.
                    if (!bGameOver)
                    {
                        bGameOver = rNation.updateStatus(factory.aRWeapon, lNation.aWeapon, (rNation.barracks.transform.position.x - lNation.barracks.transform.position.x - 2f * (rNation.barracks.transform.position.x - border.border.transform.position.x)) / (rNation.barracks.transform.position.x - lNation.barracks.transform.position.x));
                    }

                    // The same formula with the sides swapped gives the left nation the negated
                    // value, −0.5 in the same example. If the right nation's update already ended
                    // the game, the left nation is not updated this month.
                    if (!bGameOver)
                    {
                        bGameOver = lNation.updateStatus(factory.aLWeapon, rNation.aWeapon, (lNation.barracks.transform.position.x - rNation.barracks.transform.position.x - 2f * (lNation.barracks.transform.position.x - border.border.transform.position.x)) / (lNation.barracks.transform.position.x - rNation.barracks.transform.position.x));
                    }
                    tutorial.updateStatus();
                }

                //update time
                monthObject.GetComponent<TextMesh>().text = aMonth.ToString();
                yearObject.GetComponent<TextMesh>().text = aYear.ToString();
                // Stop Flashers ----
                bFactoryFlashed = false;
                // Clearing the other views' flags makes their flashers start again on the next
                // visit. The main flag is set once per visit so the pop-ups flash once.
                bRNationFlashed = false;
                bLNationFlashed = false;
                bNewsFlashed = false;
                //initialize main flashers
                if (!bMainFlashed)
                {
                    bMainFlashed = true;
                    lNation.aPopUp.flash();
                    rNation.aPopUp.flash();
                }
                //unchecking agnet profile
                news.deselectAgentProfile();
            }
            else if (aView == Parameter.LNATION_SCREEN)
            {//left nation view
                // Planes are updated only in the nation views. Arriving here hides the left arrow
                // that newsUpdate raised.
                battlefield.updatePlanes();
                arrowLeft.renderer.enabled = false;
                bFactoryFlashed = false;
                bRNationFlashed = false;
                bNewsFlashed = false;
                //initialize lnation flashers
                if (!bLNationFlashed)
                {
                    bLNationFlashed = true;
                    lNation.highLightSelections();
                }
                // Highlights are removed once flashing has finished and neither the government nor
                // the population option is selected.
                if (lNation.hasFlashStopped() && !lNation.bGovernmentSelected && !lNation.bPopulationSelected)
                {//if the lnation options are flashed at least once and either one or pop are not highlng
                    lNation.resetHighLightSelection();
                }
                playIcon.renderer.material = pauseIconMaterial;
                //unchecking agnet profile
                news.deselectAgentProfile();
            }
            else if (aView == Parameter.RNATION_SCREEN)
            {//right nation view
                // Mirrors the left-nation branch for the right nation and its right arrow.
                battlefield.updatePlanes();
                arrowRight.renderer.enabled = false;
                bFactoryFlashed = false;
                bLNationFlashed = false;
                bNewsFlashed = false;
                //initialize rnation flashers
                if (!bRNationFlashed)
                {
                    bRNationFlashed = true;
                    rNation.highLightSelections();
                }
                if (rNation.hasFlashStopped() && !rNation.bGovernmentSelected && !rNation.bPopulationSelected)
                {//if the rnation options are flashed at least once and either one or pop are not highlng
                    rNation.resetHighLightSelection();
                }
                playIcon.renderer.material = pauseIconMaterial;
                //unchecking agnet profile
                news.deselectAgentProfile();
            }
            else if (aView == Parameter.FACTORY_SCREEN)
            {//factory view
                // Clearing the main flag makes the pop-ups flash again on return. Weapons whose
                // status is available or researched flash once per visit.
                bMainFlashed = false;
                bRNationFlashed = false;
                bLNationFlashed = false;
                bNewsFlashed = false;
                //initialize weapon flashers
                if (!bFactoryFlashed)
                {
                    bFactoryFlashed = true;
                    foreach (GameObject weaponObject in weaponObjects)
                    {
                        // Entries without a Weapon component are skipped.
                        if (weaponObject.GetComponent<Weapon>() != null)
                        {
                            if (weaponObject.GetComponent<Weapon>().aStatus == Parameter.WEAPON_AVAILABLE ||
                            weaponObject.GetComponent<Weapon>().aStatus == Parameter.WEAPON_RESEARCHED)
                            {
                                flash(weaponObject.renderer);
                            }
                        }
                    }
                }
            }
            else if (aView == Parameter.NEWS_SCREEN)
            {//news view
                // Only the nation flags are cleared here. The main and factory flags keep their
                // values through a news visit.
                bRNationFlashed = false;
                bLNationFlashed = false;
                //initialize news flashers
                if (!bNewsFlashed)
                {
                    bNewsFlashed = true;
                    news.highLightSelections();
                }
                news.resetHighLightSelections();
                playIcon.renderer.material = pauseIconMaterial;
            }
        }
        else
        {//camera movements
            // While the camera moves, the view logic is skipped for that tick.
            updateCamera();
        }

        // Runs every tick except during the stinger's early returns and the pre-stinger menu ticks
        // that did not click.
        updateFlash();

    }

    /// <summary>
    /// Only these four strings are handled, and any other value changes nothing. UP always targets
    /// news and DOWN always targets factory. Only the horizontal moves update aPrevView, so
    /// vertical moves land in the column of the last horizontal move.
    /// </summary>
    public static void internalMoveInput(string pDirection) {
        //called by PopUp class if noticeboard is clicked
        if (pDirection == "UP")
        {
            aCameraMovement = Parameter.CAMERA_MOVING_UP;
            aView = Parameter.NEWS_SCREEN;
        }
        else if (pDirection == "DOWN") {
            aCameraMovement = Parameter.CAMERA_MOVING_DOWN;
            aView = Parameter.FACTORY_SCREEN;
        }
        else if (pDirection == "RIGHT") {
            aCameraMovement = Parameter.CAMERA_MOVING_RIGHT;
            aView = Parameter.RNATION_SCREEN;
            aPrevView = aView;
        }
        else if (pDirection == "LEFT") {
            aCameraMovement = Parameter.CAMERA_MOVING_LEFT;
            aView = Parameter.LNATION_SCREEN;
            aPrevView = aView;
        }
    }


    /// <summary>
    /// All touch handling is delegated to the touch component once per frame.
    /// </summary>
    private void capturePlayerInput()
    {//where player input is sent to class methods
        touchControl.touchingUpdates();
    }



    /// <summary>
    /// Moves one step per tick. A move stops only when the position passes the destination
    /// coordinate on its axis and aView matches that destination. The camera is then set exactly to
    /// the target. Horizontal moves also shift the factory screen and top UI by the opposite vector
    /// and, on arrival, by the overshoot, so they mirror the camera's snap-back.
    /// </summary>
    private void updateCamera()
    {
        //this class controls the movement of the visul feed

        // updown moving and location change is split because camera and text should not move at the same rate

        if (aCameraMovement == Parameter.CAMERA_MOVING_LEFT)
        {//if swipe left is initiated
            camera.transform.Translate(leftMove);
            factoryObject.transform.Translate(-leftMove);
            topUI.transform.Translate(-leftMove);

            // A left move ends at the left column when the left nation is the target, or at the
            // middle column when the main screen is the target.
            if (camera.transform.position.x <= Parameter.CAMERA_LEFT_X && aView == Parameter.LNATION_SCREEN)
            {//if camera reaches the end of left screen
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                factoryObject.transform.Translate(camera.transform.position - leftCam);
                topUI.transform.Translate(camera.transform.position - leftCam);
                camera.transform.position = leftCam;
            }
            if (camera.transform.position.x <= Parameter.CAMERA_MAIN_X && aView == Parameter.MAIN_SCREEN)
            {//if camera reaches the center screen
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                factoryObject.transform.Translate(camera.transform.position - mainCam);
                topUI.transform.Translate(camera.transform.position - mainCam);
                camera.transform.position = mainCam;
            }

        }
        else if (aCameraMovement == Parameter.CAMERA_MOVING_RIGHT)
        {//if swipe right is initiated
            camera.transform.Translate(rightMove);
            factoryObject.transform.Translate(-rightMove);
            topUI.transform.Translate(-rightMove);

            // Mirrors the left case: a move ends at the right column or at the middle, depending
            // on the target view.
            if (camera.transform.position.x >= Parameter.CAMERA_RIGHT_X && aView == Parameter.RNATION_SCREEN)
            {//if camera reaches the end of the right screen
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                factoryObject.transform.Translate(camera.transform.position - rightCam);
                topUI.transform.Translate(camera.transform.position - rightCam);
                camera.transform.position = rightCam;
            }
            if (camera.transform.position.x >= Parameter.CAMERA_MAIN_X && aView == Parameter.MAIN_SCREEN)
            {//if camera reaches the center screen
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                factoryObject.transform.Translate(camera.transform.position - mainCam);
                topUI.transform.Translate(camera.transform.position - mainCam);
                camera.transform.position = mainCam;
            }

        }
        else if (aCameraMovement == Parameter.CAMERA_MOVING_UP)
        {//if swipe up is initiated
            camera.transform.Translate(upMove);

            // The news column follows aPrevView. If aPrevView matches none of the three, movement
            // stops without snapping.
            if (camera.transform.position.y >= Parameter.CAMERA_NEWS_Y && aView == Parameter.NEWS_SCREEN)
            {//if camera reaches the end of upper screen
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;

                if (aPrevView == Parameter.LNATION_SCREEN)
                {
                    camera.transform.position = newsLeftCam;
                }
                if (aPrevView == Parameter.RNATION_SCREEN)
                {
                    camera.transform.position = newsRightCam;
                }
                if (aPrevView == Parameter.MAIN_SCREEN)
                {
                    camera.transform.position = newsMidCam;
                }
            }
            // Moving up also returns from the factory row to the main row. The column comes from
            // the target view.
            if (camera.transform.position.y >= Parameter.CAMERA_MAIN_Y && aView == Parameter.MAIN_SCREEN)
            {//if camera reaches center screen
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                camera.transform.position = mainCam;
            }
            if (camera.transform.position.y >= Parameter.CAMERA_MAIN_Y && aView == Parameter.RNATION_SCREEN)
            {//if camera reach center of right nation
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                camera.transform.position = rightCam;
            }

            if (camera.transform.position.y >= Parameter.CAMERA_MAIN_Y && aView == Parameter.LNATION_SCREEN)
            {//if camera reaches center of left nation
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                camera.transform.position = leftCam;
            }
        }
        else if (aCameraMovement == Parameter.CAMERA_MOVING_DOWN)
        {//if swipe down is initiated
            camera.transform.Translate(downMove);

            // The factory column follows aPrevView, like the news arrival above.
            if (camera.transform.position.y <= Parameter.CAMERA_FACTORY_Y && aView == Parameter.FACTORY_SCREEN)
            {//if camera reaches end of factory screen
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;

                if (aPrevView == Parameter.LNATION_SCREEN)
                {
                    camera.transform.position = factoryLeftCam;
                }
                if (aPrevView == Parameter.RNATION_SCREEN)
                {
                    camera.transform.position = factoryRightCam;
                }
                if (aPrevView == Parameter.MAIN_SCREEN)
                {
                    camera.transform.position = factoryMidCam;
                }
            }
            // Moving down also returns from the news row to the main row at the column of the
            // target view.
            if (camera.transform.position.y <= Parameter.CAMERA_MAIN_Y && aView == Parameter.MAIN_SCREEN)
            {//if camera reaches center screen
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                camera.transform.position = mainCam;
            }
            if (camera.transform.position.y <= Parameter.CAMERA_MAIN_Y && aView == Parameter.RNATION_SCREEN)
            {//if camera reach center of right nation
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                camera.transform.position = rightCam;
            }

            if (camera.transform.position.y <= Parameter.CAMERA_MAIN_Y && aView == Parameter.LNATION_SCREEN)
            {//if camera reaches center of left nation
                aCameraMovement = Parameter.CAMERA_NOT_MOVING;
                camera.transform.position = leftCam;
            }
        }
    }

    /// <summary>
    /// Called only on the main screen at rest after first blood. Each armed flag posts at most once
    /// and then clears. Flags whose condition is not yet met stay armed for later ticks, and
    /// several items can post in one tick in this order.
    /// </summary>
    public void newsUpdate()
    {//display news after check or score is updated

            if (bPostRedDeclaresWar)
            {

                bPostRedDeclaresWar = false;
                news.postMainNews(Parameter.NEWS_RNATION_FIRST_BLOOD, Parameter.NEWS_TITLE_WAR, newsRedDeclaresWar, Parameter.NEWS_HEADLINE_WAR_RED);
            }

            if (bPostBlueDeclaresWar)
            {

                bPostBlueDeclaresWar = false;
                news.postMainNews(Parameter.NEWS_LNATION_FIRST_BLOOD, Parameter.NEWS_TITLE_WAR, newsBlueDeclaresWar, Parameter.NEWS_HEADLINE_WAR_BLUE);
            }

            // The news counter advances once per tick on the main screen, so with a delay of 300
            // the death toll is reported every 300th tick while it is above zero.
            if (aNewsCounter % Parameter.NEWS_DEATH_TOLL_DELAY == 0)
            {
                if (aDeathToll > 0)
                {
                    news.postSecondaryNews(Parameter.NEWS_DEATH_TOLL_REPORT + aDeathToll + ".");
                }
            }

            // Posts protest news only after population, which was above PEOPLE_IDLE_2 when armed,
            // falls below it. Riot and revolt follow the same pattern with their own thresholds.
            if ( bPostProtestForLNation)
            {
                if ( lNation.aPopulation < Parameter.PEOPLE_IDLE_2)
                {
                    bPostProtestForLNation = false;
                    news.postMainNews(Parameter.NEWS_LNATION_POPULATION_PROTEST, Parameter.NEWS_TITLE_PROTEST, newsBlueProtest, Parameter.NEWS_HEADLINE_LNATION_POPULATION_PROTEST);
                    arrowLeft.renderer.enabled = true;
                    SoundSystem.eventRiot();
                }
            }

            if (bPostRiotForLNation )  {
                if (lNation.aPopulation < Parameter.PEOPLE_IDLE_3)
                {
                    bPostRiotForLNation = false;
                    news.postMainNews(Parameter.NEWS_LNATION_POPULATION_RIOT, Parameter.NEWS_TITLE_RIOT, newsBlueRiot, Parameter.NEWS_HEADLINE_LNATION_POPULATION_RIOT);
                    arrowLeft.renderer.enabled = true;
                    SoundSystem.eventRiot();
                }
            }

            if ( bPostRevolutionForLNation )
             {
                if (lNation.aPopulation < Parameter.PEOPLE_IDLE_4)
                {
                    bPostRevolutionForLNation = false;
                    news.postMainNews(Parameter.NEWS_LNATION_POPULATION_REVOLT, Parameter.NEWS_TITLE_REVOLT, newsBlueRevolt, Parameter.NEWS_HEADLINE_LNATION_POPULATION_REVOLT);
                    arrowLeft.renderer.enabled = true;
                    SoundSystem.eventRiot();
                }
            }

             // A crash posts only while the other nation's government is at or above the minimum.
             // If both are below, neither posts and both flags stay armed.
             if ( bPostGovernmentForLNation )   {
                if (lNation.aGovernment < Parameter.NEWS_MIN_GOVERNMENT && rNation.aGovernment >= Parameter.NEWS_MIN_GOVERNMENT)
                {
                    bPostGovernmentForLNation = false;
                    news.postMainNews(Parameter.NEWS_LNATION_GOVERNMENT_CRASH, Parameter.NEWS_TITLE_GOVERNMENT_CRASH, newBlueSurrender, Parameter.NEWS_HEADLINE_LNATION_GOVERNMENT_CRASH);
                    arrowLeft.renderer.enabled = true;
                    SoundSystem.eventSurrenderingWarning();
                }
            }

             if ( bPostProtestForRNation ) {
                if (rNation.aPopulation < Parameter.PEOPLE_IDLE_2)
                {
                    bPostProtestForRNation = false;
                    news.postMainNews(Parameter.NEWS_RNATION_POPULATION_PROTEST, Parameter.NEWS_TITLE_PROTEST, newsRedProtest, Parameter.NEWS_HEADLINE_RNATION_POPULATION_PROTEST);
                    arrowRight.renderer.enabled = true;
                    SoundSystem.eventRiot();
                }
            }

            if (bPostRiotForRNation)
            {
                if (rNation.aPopulation < Parameter.PEOPLE_IDLE_3)
                {
                    bPostRiotForRNation = false;
                    news.postMainNews(Parameter.NEWS_RNATION_POPULATION_RIOT, Parameter.NEWS_TITLE_RIOT, newsRedRiot, Parameter.NEWS_HEADLINE_RNATION_POPULATION_RIOT);
                    arrowRight.renderer.enabled = true;
                    SoundSystem.eventRiot();
                }
            }

             if ( bPostRevolutionForRNation )  {
                if (rNation.aPopulation < Parameter.PEOPLE_IDLE_4)
                {
                    bPostRevolutionForRNation = false;
                    news.postMainNews(Parameter.NEWS_RNATION_POPULATION_REVOLT, Parameter.NEWS_TITLE_REVOLT, newsRedRevolt, Parameter.NEWS_HEADLINE_RNATION_POPULATION_REVOLT);
                    arrowRight.renderer.enabled = true;
                    SoundSystem.eventRiot();
                }
            }

             if ( bPostGovernmentForRNation )  {
                if (rNation.aGovernment < Parameter.NEWS_MIN_GOVERNMENT && lNation.aGovernment >= Parameter.NEWS_MIN_GOVERNMENT)
                {
                    bPostGovernmentForRNation = false;
                    news.postMainNews(Parameter.NEWS_RNATION_GOVERNMENT_CRASH, Parameter.NEWS_TITLE_GOVERNMENT_CRASH, newsRedSurrender, Parameter.NEWS_HEADLINE_RNATION_GOVERNMENT_CRASH);
                    arrowRight.renderer.enabled = true;
                    SoundSystem.eventSurrenderingWarning();
                }
            }

            // Competitor flags post without any further condition. The warning and last-warning
            // items share the warning material.
            if (bPostLeftCompetitorWarning)  
            {
                bPostLeftCompetitorWarning = false;
                news.postMainNews(Parameter.NEWS_COMPETITOR_LEFT_WARNING, Parameter.NEWS_TITLE_COMPETITOR, newsBlueCompetitorWarning, Parameter.NEWS_HEADLINE_COMPETITOR_WARNING);
                SoundSystem.eventCompetitorWarning();

            }
            if (bPostRightCompetitorWarning)
            {
                bPostRightCompetitorWarning = false;
                news.postMainNews(Parameter.NEWS_COMPETITOR_RIGHT_WARNING, Parameter.NEWS_TITLE_COMPETITOR, newsRedCompetitorWarning, Parameter.NEWS_HEADLINE_COMPETITOR_WARNING);
                SoundSystem.eventCompetitorWarning();

            }
            if (bPostLeftCompetitorLastWarning)
            {
                bPostLeftCompetitorLastWarning = false;
                news.postMainNews(Parameter.NEWS_COMPETITOR_LEFT_LAST_WARNING, Parameter.NEWS_TITLE_COMPETITOR, newsBlueCompetitorWarning, Parameter.NEWS_HEADLINE_COMPETITOR_WARNING);
                SoundSystem.eventCompetitorWarning();
            }
            if (bPostRightCompetitorLastWarning)
            {
                bPostRightCompetitorLastWarning = false;
                news.postMainNews(Parameter.NEWS_COMPETITOR_RIGHT_LAST_WARNING, Parameter.NEWS_TITLE_COMPETITOR, newsRedCompetitorWarning, Parameter.NEWS_HEADLINE_COMPETITOR_WARNING);
                SoundSystem.eventCompetitorWarning();
            }

            if (bPostLeftCompetitorDeal)
            {
                bPostLeftCompetitorDeal = false;
                news.postMainNews(Parameter.NEWS_LNATION_COMPETITOR, Parameter.NEWS_TITLE_COMPETITOR, newsBlueCompetitor, Parameter.NEWS_HEADLINE_COMPETITOR);
                SoundSystem.eventCompetitorKicksIn();
            }
            if (bPostRightCompetitorDeal)
            {
                bPostRightCompetitorDeal = false;
                news.postMainNews(Parameter.NEWS_RNATION_COMPETITOR, Parameter.NEWS_TITLE_COMPETITOR, newsRedCompetitor, Parameter.NEWS_HEADLINE_COMPETITOR);
                SoundSystem.eventCompetitorKicksIn();
            }


            // Avoided items reuse the warning material and play the kick-in sound.
            if (bPostLeftCompetitorAvoided)
            {
                bPostLeftCompetitorAvoided = false;
                news.postMainNews(Parameter.NEWS_COMPETITOR_LEFT_AVOIDED, Parameter.NEWS_TITLE_COMPETITOR, newsBlueCompetitorWarning, Parameter.NEWS_HEADLINE_COMPETITOR_AVOIDED);
                SoundSystem.eventCompetitorKicksIn();
            }
            if (bPostRightCompetitorAvoided)
            {
                bPostRightCompetitorAvoided = false;
                news.postMainNews(Parameter.NEWS_COMPETITOR_RIGHT_AVOIDED, Parameter.NEWS_TITLE_COMPETITOR, newsRedCompetitorWarning, Parameter.NEWS_HEADLINE_COMPETITOR_AVOIDED);
                SoundSystem.eventCompetitorKicksIn();
            }

    }

    /// <summary>
    /// Each call appends a new entry with count 0. Flashing the same renderer twice creates two
    /// entries, and hasFlashStopped stays false until both have finished.
    /// </summary>
    public static void flash(Renderer pRenderer)
    {//tells what object to flash
        flashObjects.Add(pRenderer);
        flashCounters.Add(0);
    }


    /// <summary>
    /// aFlashCounter follows a triangle wave between 0 and MAX_FLASH_INCREMENT in steps of
    /// FLASH_DELAY. Every active entry gets the same alpha, MAX/(counter×10), and an entry is
    /// removed after its count passes FLASH_DURATION.
    /// </summary>
    private void updateFlash()
    {//handles what is flashing on the screen

        if (aFlashCounter >= Parameter.MAX_FLASH_INCREMENT)
        {//prevents flash from getting darker
            aFlashCounterIncrement = false;
        }
        else if (aFlashCounter <= 0) {//prevents flash from going above 1
            aFlashCounterIncrement = true;
        }

        //change the value of the flash
        if (aFlashCounterIncrement)
        {
            aFlashCounter += Parameter.FLASH_DELAY;
        }
        else
        {
            aFlashCounter -= Parameter.FLASH_DELAY;
        }

        //checks every object if it bursts when it exceeds the flasher duration
        for (int i = 0; i < flashObjects.Count; i++)
        {
            // The alpha is applied only when it falls in (0.10, 1.0]. For example, with a maximum
            // of 10, a counter of 5 gives 0.2 and is applied, while a counter of 0.5 gives 2 and
            // is skipped.
            if (Parameter.MAX_FLASH_INCREMENT/(aFlashCounter*10) <= 1.0f &&
                Parameter.MAX_FLASH_INCREMENT/(aFlashCounter*10) > 0.10f)
            {
                flashColor = flashObjects[i].material.color;
                flashColor.a = Parameter.MAX_FLASH_INCREMENT / (aFlashCounter * 10);
                flashObjects[i].material.color = flashColor;
            }

           
            // A count runs from 0 through FLASH_DURATION, and on the call after that the renderer
            // is restored to full alpha and removed.
            if (flashCounters[i] <= Parameter.FLASH_DURATION)
            {
                flashCounters[i]++;
            }
            else
            {//when the flasher duration is exceeded the flasher warps to the original state and deleted from the
                //object list
                flashColor = flashObjects[i].material.color;
                flashColor.a = 1.0f;
                flashObjects[i].material.color = flashColor;
                // Both lists are removed at the same index, and stepping i back keeps the entry
                // that shifts into slot i from being skipped.
                flashObjects.RemoveAt(i);
                flashCounters.RemoveAt(i);
                i--;
            }
        }
    }

    /// <summary>
    /// Returns true once no entry for this renderer remains, and also for a renderer that was never
    /// flashed.
    /// </summary>
    public static bool hasFlashStopped(Renderer pRenderer)
    {//checks if the flasher has been stopped(when it bursts)
        return !flashObjects.Contains(pRenderer);
    }

    /// <summary>
    /// Resets factory research, then re-applies each Weapon's current status through setStatus.
    /// Called from Start and on every main-screen tick at rest.
    /// </summary>
    public static void resetHighlightWeapons()
    {// called if researched item is praised to highlight an available technology

        factory.aResearch.reset();
        foreach (GameObject weaponObject in weaponObjects)
        {
            if (weaponObject.GetComponent<Weapon>() != null)
            {
                weaponObject.GetComponent<Weapon>().setStatus(weaponObject.GetComponent<Weapon>().aStatus);
            }
        }
    }

    //Used for communist end nuke attempt
    private static void nuke()
    {//when nation chooses to use nuke
        // Runs each tick while a nuke flag is set. It forces both nations' weapon interest to the
        // minimum and calls pop(false, 0) on both pop-ups every time.
        lNation.aWeaponInterest = rNation.aWeaponInterest = Parameter.NATION_MIN_WEAPON_INTEREST;
        lNation.aPopUp.pop(false, 0);
        rNation.aPopUp.pop(false, 0);

        // The border moves 0.1 a tick in its local x: positive for a right-side nuke, negative for
        // a left one. The right side is checked first.
        if (bRNuked)
        {//if right nation used nuke
            border.border.transform.Translate(0.1f, 0, 0);
        }
        else if (bLNuked)
        {//if left nation used nuke
            border.border.transform.Translate(-0.1f, 0, 0);
        }

        //alpha blending the nuke icons
        aNuke.renderer.material.color = new Color(aNuke.renderer.material.color.r, aNuke.renderer.material.color.g, aNuke.renderer.material.color.b, aNukeCounter);
        aNuke.renderer.enabled = true;
        aNukeCounter += 0.003f;

        // The overlay's alpha rises by 0.003 a tick. After about 334 ticks it exceeds 1, the game
        // ends and the overlay is hidden.
        if (aNukeCounter > 1f)
        {
            bGameOver = true;
            aNuke.renderer.enabled = false;
        }

    }

    /// <summary>
    /// Created in Start and polled from Update through capturePlayerInput.
    /// </summary>
    public static TouchMyFeelings touchControl;

    //flasher objects
    private static List<Renderer> flashObjects;
    //number of bursts
    private static List<int> flashCounters;

    //flasher variables
    private float aFlashCounter;
    /// <summary>
    /// Direction of the shared flash wave. It flips at the maximum and at zero.
    /// </summary>
    private bool aFlashCounterIncrement;
    private Color flashColor;
    /// <summary>
    /// Per-view flags that stop flashers from restarting every tick while a view stays open.
    /// </summary>
    private bool bFactoryFlashed;
    private bool bMainFlashed;
    private bool bRNationFlashed;
    private bool bLNationFlashed;
    private bool bNewsFlashed;

    /// <summary>
    /// Static so that other classes can show or hide them. Start hides all four.
    /// </summary>
    public static GameObject arrowLeft;
    public static GameObject arrowRight;
    public static GameObject arrowBottomLeft;
    public static GameObject arrowBottomRight;

    /// <summary>
    /// Headline materials for the left nation (Blue) and the right nation (Red), passed to
    /// postMainNews by newsUpdate.
    /// </summary>
    public Material newsBlueDeclaresWar;
    public Material newsBlueProtest;
    public Material newsBlueRiot;
    public Material newsBlueRevolt;
    public Material newBlueSurrender;
    public Material newsBlueCompetitor;
    public Material newsBlueCompetitorWarning;

    public Material newsRedDeclaresWar;
    public Material newsRedProtest;
    public Material newsRedRiot;
    public Material newsRedRevolt;
    public Material newsRedSurrender;
    public Material newsRedCompetitor;
    public Material newsRedCompetitorWarning;

    /// <summary>
    /// Assigned to each nation's aPropagandaM in Start.
    /// </summary>
    public Material billboardPropagandaL;
    public Material billboardPropagandaR;

    /// <summary>
    /// Passed to events.init in red/blue pairs in this exact order.
    /// </summary>
    public Material eventRedBribe;
    public Material eventBlueBribe;
    public Material eventRedBlackMail;
    public Material eventBlueBlackMail;
    public Material eventRedFraud;
    public Material eventBlueFraud;
    public Material eventRedCorruption;
    public Material eventBlueCorruption;
    public Material eventRedAssasination;
    public Material eventBlueAssasination;
    public Material eventRedSabotage;
    public Material eventBlueSabotage;
    public Material eventRedCoup;
    public Material eventBlueCoup;
    public Material eventRedTerror;
    public Material eventBlueTerror;

    public static GameObject mainMenu;
    public static GameObject aHighScore;
    /// <summary>
    /// True from Start until the stinger finishes. While it is true, news is not updated.
    /// </summary>
    public static bool bMainMenu;
    public static bool bAchievements;
    public static bool bCredits;
    private GameObject aSplashScreen;
    private Vector3 aSplashScreenInitalPos;
    private bool bFirstRun;
    /// <summary>
    /// Starts at the default 0 and is never reset, so the splash grows at most once per launch.
    /// </summary>
    private int splashShowTime;


    /// <summary>
    /// Set outside this class. If both are true, nuke moves the border as for the right side.
    /// </summary>
    public static bool bRNuked;
    public static bool bLNuked;
    private static GameObject aNuke;
    private static float aNukeCounter;

    public static Tutorial tutorial;
    /// <summary>
    /// Handed to tutorial.init in Start.
    /// </summary>
    public Material nextButtonSelected;
    public Material tutorialActive;

    public static ExitPrompt exitPrompt;

    /// <summary>
    /// Each font gets the same glyph set requested in Start.
    /// </summary>
    public Font font1;
    public Font font2;
    public Font font3;
    public Font font4;
    public Font font5;


    public static Achievements achievements;
    /// <summary>
    /// Handed to achievements.init in Start.
    /// </summary>
    public Sprite arrowSelected;

    /// <summary>
    /// Once set, FixedUpdate runs the 50-tick start stinger and then clears this flag.
    /// startGameStingerCounter is zeroed only in Start.
    /// </summary>
    public static bool gameStartClicked;
    public static int startGameStingerCounter;
    public static bool bPugClicked;
    /// <summary>
    /// Set to the starting view in Start. It is public static, so other classes can read or change
    /// it.
    /// </summary>
    public static int prevView;


}
