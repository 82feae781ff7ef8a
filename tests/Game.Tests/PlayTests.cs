/*
 * Plays each part of the game through GameTest's helpers. A test launches or starts a game, drives
 * it only by taps, drags, swipes and frame waits, and reads the outcome from scene objects,
 * GameLoop statics and PlayerPrefs. Several tests set a GameLoop or nation field directly to reach
 * a state quickly, then let the game react over the next frames. Because the game lives in
 * statics, every test relies on GameTest's fresh prefs file, its fixed seed and one test running
 * at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One short test a part of the game, played as the player plays it.
public class PlayTests : GameTest
{
	[Fact]
	public void Launch_ShowsTheMainMenuWithTheSavedHighScore_AndKeepsTheFirstSplashLonger()
	{
		// The high score is written before launch so the menu reads it at start; the menu line is
		// matched by containment in Player.show's screen dump, not exactly.
		PlayerPrefs.SetInt("HighScore", 1234);
		launch();

		string aScreen = Player.show();
		Assert.Contains("HighScore: 高分1234 M", aScreen);
		Assert.Contains("Money: 20", aScreen);
		Assert.Contains("Month: 0", aScreen);
		Assert.Contains("Year: 0", aScreen);
		Assert.True(GameLoop.bMainMenu);
		Assert.NotSame(GameLoop.lNation, GameLoop.rNation);

		// On a first run the splash keeps growing over these 10 frames, and the launch records
		// firstRun as 1; the second launch sees that flag and leaves the splash scale unchanged.
		float aScale = find<Transform>("SplashScreen").localScale.x;
		Player.wait(10);
		Assert.True(find<Transform>("SplashScreen").localScale.x > aScale);
		Assert.Equal(1, PlayerPrefs.GetInt("firstRun"));

		launch();
		aScale = find<Transform>("SplashScreen").localScale.x;
		Player.wait(10);
		Assert.Equal(aScale, find<Transform>("SplashScreen").localScale.x);

		//the player quits as Unity does: the next start is a first run again
		Host.quit();
		launch();
		aScale = find<Transform>("SplashScreen").localScale.x;
		Player.wait(10);
		Assert.True(find<Transform>("SplashScreen").localScale.x > aScale);
	}

	[Fact]
	public void MainMenu_OpensAchievementsAndCredits_UnlocksThePug_AndStartsAfter50Frames()
	{
		launch();
		tap("AchievementsButton");
		Assert.True(GameLoop.bAchievements);
		// Achievements and credits share the MainMenu renderer, so the open page is checked
		// through which GameOver sprite it holds.
		Assert.Same(GameLoop.aGameOver.achievementsSprite, find<SpriteRenderer>("MainMenu").sprite);
		Assert.True(find<SpriteRenderer>("AchievementsDown").enabled);
		float aTop = find<Transform>("AchievementsObj").position.y;
		tap("AchievementsUp");
		tap("AchievementsDown");
		// After Up then Down the list sits 10 units above its top, and one more Up brings it back
		// exactly to the top.
		Assert.Equal(aTop + 10, find<Transform>("AchievementsObj").position.y);
		tap("AchievementsUp");
		Assert.Equal(aTop, find<Transform>("AchievementsObj").position.y);

		// Credits replace achievements: the two flags are exclusive and the menu sprite follows
		// the page just opened.
		tap("CreditsButton");
		Assert.True(GameLoop.bCredits);
		Assert.False(GameLoop.bAchievements);
		Assert.Same(GameLoop.aGameOver.creditsSprite, find<SpriteRenderer>("MainMenu").sprite);

		// With credits open, a tap on the splash writes the pug achievement straight into
		// PlayerPrefs.
		tap("SplashScreen");
		Assert.Equal(1, PlayerPrefs.GetInt("24.PugLife"));

		tap("StartButton");
		// The start sequence takes 50 frames: after 40 the menu is still up, and it must be gone
		// within 15 more, as 40 + 15 covers 50.
		Player.wait(40);
		Assert.True(GameLoop.bMainMenu);
		waitFor(() => !GameLoop.bMainMenu, 15);
		// A new game begins with the tutorial active and the competitor music playing.
		Assert.True(GameLoop.tutorial.activeT);
		Assert.True(find<AudioSource>("CompetitorMusic").isPlaying);
	}

	[Fact]
	public void Views_TurnBySwipesArrowsAndHeadline_AndTimePassesOnlyAtHome()
	{
		startWar();
		// The first-blood headline appears once the war has begun; tapping it glides the camera to
		// view 5, the news view.
		waitFor(() => shows("MainNewsHeadline"), 60);
		tap("MainNewsHeadline");
		waitFor(() => GameLoop.aCameraMovement == Parameter.CAMERA_NOT_MOVING, 60);
		Assert.Equal(5, GameLoop.aView);
		swipe("up");
		string aMonth = text("Month");
		swipe("right");
		// Views seen here: 1 home, 2 blue's view at the left camera x, 5 news below home, 4 the
		// market above home, 3 red's view.
		Assert.Equal(2, GameLoop.aView);
		Assert.Equal(Parameter.CAMERA_LEFT_X, GameLoop.camera.transform.position.x);
		// Two full months pass on blue's view without the month text changing; back home,
		// nextMonth sees it change.
		Player.wait(2 * Parameter.MONTH_DURATION);
		Assert.Equal(aMonth, text("Month"));
		swipe("left");
		Assert.Equal(1, GameLoop.aView);
		swipe("down");
		Assert.Equal(5, GameLoop.aView);
		Assert.Equal(Parameter.CAMERA_NEWS_Y, GameLoop.camera.transform.position.y);
		// From news, the first swipe up returns home and the second reaches the market.
		swipe("up");
		swipe("up");
		Assert.Equal(4, GameLoop.aView);
		Assert.Equal(Parameter.CAMERA_FACTORY_Y, GameLoop.camera.transform.position.y);
		swipe("down");
		Assert.Equal(1, GameLoop.aView);
		nextMonth();
		Assert.NotEqual(aMonth, text("Month"));

		//a nation's protest shows its arrow; the market then opens under that nation
		tap("ArrowR");
		// With red's population untouched the arrow tap lands but the camera stays home.
		Assert.Equal(1, GameLoop.aView);
		// Population 40 brings on red's protest after one frame, and the arrow then turns the
		// camera to view 3.
		GameLoop.rNation.aPopulation = 40;
		Player.wait(1);
		tap("ArrowR");
		waitFor(() => GameLoop.aCameraMovement == Parameter.CAMERA_NOT_MOVING, 60);
		Assert.Equal(3, GameLoop.aView);
		swipe("up");
		// A market opened from red's view sits at the right-hand camera x, under red.
		Assert.Equal(Parameter.CAMERA_RIGHT_X, GameLoop.camera.transform.position.x);
		swipe("down");
		swipe("right");
		// Blue's arrow works the same way, and its market opens at the left-hand camera x.
		GameLoop.lNation.aPopulation = 40;
		Player.wait(1);
		tap("ArrowL");
		waitFor(() => GameLoop.aCameraMovement == Parameter.CAMERA_NOT_MOVING, 60);
		swipe("up");
		Assert.Equal(Parameter.CAMERA_LEFT_X, GameLoop.camera.transform.position.x);
	}

	[Fact]
	public void Market_SelectShowsStats_BuyPaysAndUnlocks_TooLittleMoneyBuysNothing()
	{
		startGame();
		swipe("up");
		tap("Weapon1");
		// Selecting weapon 1 fills the stats screen; tapping the screen buys it, so the starting
		// 20 minus the cost of 10 leaves 10.
		Assert.Equal("Pistol 1", text("WeaponName"));
		Assert.Equal("5", text("FirePower"));
		Assert.Equal("10", text("Cost"));
		tap("WeaponStatsScreen");
		Assert.Equal(10, GameLoop.factory.aMoney);
		Assert.Equal(Parameter.WEAPON_RESEARCHED, weapon(1).aStatus);
		// The purchase unlocks only the next weapon: 2 becomes available while 3 stays locked.
		Assert.Equal(Parameter.WEAPON_AVAILABLE, weapon(2).aStatus);
		Assert.Equal(Parameter.WEAPON_LOCKED, weapon(3).aStatus);

		// With just 10 left weapon 2 is not bought, its status stays available, and its cost
		// display keeps flashing.
		buy(2);
		Assert.Equal(10, GameLoop.factory.aMoney);
		Assert.Equal(Parameter.WEAPON_AVAILABLE, weapon(2).aStatus);
		Assert.False(GameLoop.hasFlashStopped(find<Renderer>("Cost")));
	}

	[Fact]
	public void Sell_DraggingOntoTheBlueFlagSetsItsInterestAndItsOffer()
	{
		startGame();
		swipe("right");
		swipe("up");
		// A market opened from blue's view sits at the left camera x.
		Assert.Equal(Parameter.CAMERA_LEFT_X, GameLoop.camera.transform.position.x);
		buy(1);
		drag("Weapon1", "LWeaponFrame");
		// Dragging onto the blue frame puts weapon 1 in the factory's left slot, sets blue's
		// interest from its firepower of 5 and makes an offer of 8; the right slot keeps red's own
		// weapon.
		Assert.Same(weapon(1), GameLoop.factory.aLWeapon);
		Assert.Equal(Nation.calculateWI(5), GameLoop.lNation.aWeaponInterest);
		Assert.Equal(8, GameLoop.lNation.aPopUp.aAmount);
		Assert.Same(GameLoop.rNation.aWeapon, GameLoop.factory.aRWeapon);
		swipe("down");
		swipe("left");
		// Down then left leads from the market back home, where the offer bubble shows the same 8.
		waitFor(() => text("OfferL") == "8" && find<TextMesh>("OfferL").renderer.enabled, 60);
	}

	[Fact]
	public void CashIn_PaysTheOffer_DrawsFirstBlood_DeploysTroops_AndTheBubbleComesBack()
	{
		startWar();
		// Money traced: 20 to start, minus 10 for weapon 1, plus the offer of 8, gives 18.
		Assert.Equal(18, GameLoop.factory.aMoney);
		Assert.True(GameLoop.bFirstBlood);
		Assert.Equal(1, GameLoop.lNation.aPopUp.aComboValue);
		Assert.Equal(1, GameLoop.battlefield.leftPistolSoldierOnFieldCount);
		Assert.Single(GameLoop.battlefield.leftPistolInfantry, aTroop => !aTroop.hidden);
		// One pistol soldier is deployed, blue expects the sold weapon's firepower of 5, and first
		// blood has already raised the military death toll.
		Assert.Equal(5f, GameLoop.lNation.aExpectedNetFirePower);
		Assert.True(GameLoop.aMillitaryDeathToll > 0);
		Assert.Same(weapon(1), GameLoop.lNation.aWeapon);
		Assert.Equal(Parameter.WEAPON_SOLD, weapon(1).aStatus);

		Player.wait(1);
		// The bubble hides on the next frame and comes back within two base delays plus 30 frames.
		Assert.False(find<Renderer>("PopUpL").enabled);
		waitFor(() => find<TextMesh>("OfferL").renderer.enabled, 2 * Parameter.POPUP_BASE_DELAY + 30);
		//a streak of 20 pays the level-2 bonus, also when red's expected firepower is less than one above blue's
		int aMoney = GameLoop.factory.aMoney;
		// A combo one below level 2 makes this tap the streak that reaches level 2.
		GameLoop.lNation.aPopUp.aComboValue = Parameter.COMBO_STREAK_LEVEL_2 - 1;
		GameLoop.lNation.aExpectedNetFirePower = 5.5f;
		GameLoop.rNation.aExpectedNetFirePower = 6.2f;
		tap("PopUpL");
		int aAmount = GameLoop.lNation.aPopUp.aAmount;
		// Money grows by the offer plus the level-2 share of it, cast to int, and a second soldier
		// now shows.
		Assert.Equal(aMoney + aAmount + (int)(aAmount * Parameter.COMBO_EXTRA_MONEY_LEVEL_2), GameLoop.factory.aMoney);
		Assert.Equal(2, GameLoop.battlefield.leftPistolInfantry.Count(aTroop => !aTroop.hidden));
		Player.wait(1);
		Assert.Equal("x20", text("ComboL"));
	}

	[Fact]
	public void War_TroopsFireAndMoveTheBorder_AndABarracksReachedEndsTheGame()
	{
		startWar();
		float aBorder = GameLoop.border.border.transform.position.x;
		// Up to 2000 frames for blue's troops to fire, then 10 more frames in which the border
		// moves toward red.
		waitFor(() => GameLoop.lNation.aNetFirePower > 0, 2000);
		Player.wait(10);
		Assert.True(GameLoop.border.border.transform.position.x > aBorder);
		Assert.False(GameLoop.bGameOver);

		// Just short of red's barracks, the game's own border movement reaches it within two
		// frames and ends the game.
		GameLoop.border.border.transform.position = GameLoop.rNation.barracks.transform.position - new Vector3(0.01f, 0, 0);
		Player.wait(2);
		Assert.True(GameLoop.bGameOver);
	}

	[Fact]
	public void Months_ChangeInterestPopulationGovernmentAndBuildings_AndMakeANewOffer()
	{
		startWar();
		float aInterest = GameLoop.lNation.aWeaponInterest;
		float aPopulation = GameLoop.lNation.aPopulation;
		GameLoop.lNation.aEconomy = 3000;
		nextMonth();
		Assert.Equal("1", text("Month"));
		// One month lowers interest by exactly the drop rate, checked to three decimals, and
		// lowers the population as well.
		Assert.Equal(aInterest - Parameter.NATION_WI_DROP_RATE, GameLoop.lNation.aWeaponInterest, 3);
		Assert.True(GameLoop.lNation.aPopulation < aPopulation);
		Assert.True(GameLoop.lNation.aGovernment < Parameter.NATION_GOVERNMENT_MAX);
		// Blue's government also falls below its maximum, and the first building shows low damage
		// as spritesheet frame 3.
		Assert.Equal(Parameter.BUILDING_LOW_DMG, GameLoop.lNation.aBuildings[0].aStatus);
		Assert.Equal(3, find<BuildingSpritesheet>("BuildingL1").index);
		// The new monthly offer lies between 1 and 7, and blue's agent holds one waiting offer.
		Assert.InRange(GameLoop.lNation.aPopUp.aAmount, 1, 7);
		Assert.Equal(1, GameLoop.lNation.agent.offerWaiting);
	}

	[Fact]
	public void NationScreen_BribeEliminateHelpAndMediaFundingHeld()
	{
		startGame();
		openBlueGovernment(1000, 50);
		// From blue's view red's building is off screen, so Player.tap returns this message
		// instead of null.
		Assert.Equal("Building_government_R is not on the screen", Player.tap("Building_government_R"));
		Assert.True(GameLoop.lNation.bGovernmentSelected);

		int aPrice = GameLoop.lNation.bribePrice;
		// A bribe costs bribePrice, raises government from 50 to 52 and adds that price to the
		// amount bribed.
		tap("NationLGovButton1");
		Assert.Equal(1000 - aPrice, GameLoop.factory.aMoney);
		Assert.Equal(52f, GameLoop.lNation.aGovernment, 3);
		Assert.Equal(aPrice, GameLoop.lNation.amountBribed);

		aPrice = GameLoop.lNation.eliminatePrice;
		int aMoney = GameLoop.factory.aMoney;
		// Eliminating costs its own price and lifts government above 80.
		tap("NationLGovButton2");
		Assert.Equal(aMoney - aPrice, GameLoop.factory.aMoney);
		Assert.True(GameLoop.lNation.aGovernment > 80f);

		tap("NationLGovHelpButton1");
		Assert.Equal(Parameter.NATION_GOVERNMENT_BUTTON1_DESCRIPTION, GameLoop.lNation.govWindow.aDescription.text);

		tap("Building_population_L");
		waitFor(() => GameLoop.lNation.popWindow.transform.position.x > Parameter.LNATION_WINDOW_VISIBLE_POSITION, 60);
		Assert.True(GameLoop.lNation.bPopulationSelected);
		// Holding the right arrow for one frame short of four input durations brings media funding
		// to $80 without leaving button2 pressed; one left tap lowers it to $60.
		tap("NationLPopScrollArrowR", 4 * Parameter.INPUT_DURATION - 1);
		Assert.Equal("$80", text("NationLMediaFunding"));
		Assert.False(GameLoop.lNation.popWindow.button2Pressed);
		tap("NationLPopScrollArrowL");
		Assert.Equal("$60", text("NationLMediaFunding"));
	}

	[Fact]
	public void Events_ManyBribesLeadToACorruptionScandal_PostedAndFeltAfterItsDeadline()
	{
		startWar();
		openBlueGovernment(5000, 30);
		// Seventeen bribes during the month lead to a corruption scandal at the next month change.
		for (int i = 0; i < 17; i++) tap("NationLGovButton1");
		swipe("left");
		nextMonth();
		Assert.True(GameLoop.events.bCorruption);
		float aPopulation = GameLoop.lNation.aPopulation;
		// For three more months population barely moves; the scandal is felt in the fifth month,
		// costing more than 40.
		for (int i = 0; i < 3; i++) nextMonth();
		Assert.True(aPopulation - GameLoop.lNation.aPopulation < 5);
		nextMonth();
		Assert.True(aPopulation - GameLoop.lNation.aPopulation > 40);
		// The headline is posted within three main-news cycles of delay plus move.
		waitFor(() => text("MainNewsHeadlineText") == Parameter.L_EVENT_SCANDEL_LV4_HEADLINE, 3 * (Parameter.NEWS_MAIN_DELAY + Parameter.NEWS_MAIN_MOVE_DELAY));
		Assert.Equal(Parameter.L_EVENT_SCANDEL_LV4_DESCRIB, text("MainNewsTitle"));
	}

	[Fact]
	public void News_HeadlinesQueueInOrder_AndTheAgentCardReports()
	{
		startWar();
		Assert.Equal(Parameter.NEWS_SECONDARY_INIT, text("SecondaryNewsHeadLine"));
		// A story posted right after first blood queues behind it: first blood shows first, and
		// the second follows within one cycle plus 20 frames.
		GameLoop.news.postMainNews("second news", "SECOND", null, "SECOND HEADLINE");
		waitFor(() => text("MainNewsHeadlineText") == Parameter.NEWS_HEADLINE_WAR_BLUE, 60);
		Assert.Equal(Parameter.NEWS_LNATION_FIRST_BLOOD, text("MainNewsTitle"));
		waitFor(() => text("MainNewsHeadlineText") == "SECOND HEADLINE", Parameter.NEWS_MAIN_DELAY + Parameter.NEWS_MAIN_MOVE_DELAY + 20);

		tap("MainNewsHeadline");
		waitFor(() => GameLoop.aCameraMovement == Parameter.CAMERA_NOT_MOVING, 60);
		Assert.Equal(5, GameLoop.aView);
		// Tapping blue's agent card toggles bIsBlue; a frame later its status lists weapon 1 and a
		// bribe total of 0.
		tap("AgentBlue");
		Assert.True(GameLoop.news.bIsBlue);
		Player.wait(1);
		Assert.Contains("武器: Pistol 1", text("AgentBlueStatus"));
		Assert.Contains("贿赂花费  $0M", text("AgentBlueStatus"));
		tap("AgentBlue");
		Assert.False(GameLoop.news.bIsBlue);
	}

	[Fact]
	public void Competitor_WarnsMakesAnExclusiveDealThatLocksThePlayerOut_AndTheDealEnds()
	{
		startWar();
		GameLoop.factory.aMoney = 10000;
		swipe("up");
		// Ample money buys weapons 2 to 6 in order, since each purchase unlocks the next; weapon 6
		// then goes to red.
		for (int i = 2; i <= 6; i++) buy(i);
		drag("Weapon6", "RWeaponFrame");
		swipe("down");
		waitFor(() => find<TextMesh>("OfferR").renderer.enabled, 60);
		tap("PopUpR");
		Assert.Equal(1, GameLoop.battlefield.currentWeapon);

		// A counter one short of the warning threshold crosses it within two frames.
		GameLoop.competitor.aLeftCounter = Parameter.COMPETITOR_WARNING - 1;
		Player.wait(2);
		Assert.True(GameLoop.competitor.leftWarned);
		// A very large counter brings the exclusive deal within 5 frames: blue's agent enters the
		// competitor state and the left slot holds a weapon stronger than weapon 6.
		GameLoop.competitor.aLeftCounter = 50000;
		waitFor(() => GameLoop.lNation.bDealCompetitor, 5);
		Assert.Equal(Parameter.AGENT_COMPETITOR, GameLoop.lNation.agent.currentState);
		Assert.Equal("Competitor_Weapon", GameLoop.factory.aLWeapon.aName);
		Assert.True(GameLoop.factory.aLWeapon.aFirePower > weapon(6).aFirePower);

		swipe("up");
		// While the deal holds, dragging weapon 2 onto blue changes nothing; with interest lowered
		// to 1 the same drag replaces the competitor's weapon, and a frame later the deal flag
		// clears.
		drag("Weapon2", "LWeaponFrame");
		Assert.Equal("Competitor_Weapon", GameLoop.factory.aLWeapon.aName);
		GameLoop.lNation.aWeaponInterest = 1f;
		drag("Weapon2", "LWeaponFrame");
		Assert.Same(weapon(2), GameLoop.factory.aLWeapon);
		swipe("down");
		Player.wait(1);
		Assert.False(GameLoop.lNation.bDealCompetitor);
	}

	[Fact]
	public void Tutorial_FollowedStepByStep_ReachesItsEnd_WithNextTappedWhereItShows_AndTheIconTurnsItOnAndOff()
	{
		startGame();
		GameLoop.factory.aMoney = 1000;
		Assert.StartsWith("欢迎！", text("TutorialText"));
		// Four Next taps pass the opening steps; the later ones come after the player's purchases,
		// sales and swipes.
		for (int i = 0; i < 4; i++) next();
		swipe("up");
		buy(1);
		next();
		drag("Weapon1", "LWeaponFrame");
		drag("Weapon1", "RWeaponFrame");
		swipe("down");
		waitFor(() => find<TextMesh>("OfferL").renderer.enabled, 200);
		//a finger held on the home view leaves the grown box as it is
		Vector3 aFullSize = find<Transform>("Tutorial").localScale;
		// A 30-frame hold on the tutorial box leaves its grown scale unchanged.
		tap("Tutorial", 30);
		Assert.Equal(aFullSize, find<Transform>("Tutorial").localScale);
		tap("PopUpL");
		next();
		next();
		//the weapon interest falls month by month until the tutorial sends the player to the market
		waitFor(() => find<Renderer>("Tutorial").enabled, 4 * Parameter.MONTH_DURATION);
		swipe("up");
		buy(2);
		drag("Weapon2", "LWeaponFrame");
		swipe("down");
		// Raising red's interest to 20 lets the next tutorial step show within one month.
		GameLoop.rNation.aWeaponInterest = 20;
		waitFor(() => find<Renderer>("Tutorial").enabled, Parameter.MONTH_DURATION);
		swipe("up");
		buy(3);
		drag("Weapon3", "RWeaponFrame");
		swipe("down");
		swipe("right");
		next();
		next();
		tap("Building_government_L");
		next();
		next();
		tap("Building_population_L");
		next();
		next();
		Assert.Equal("现在回到战场。", text("TutorialText"));
		swipe("left");
		next();
		next();
		swipe("down");
		for (int i = 0; i < 7; i++) next();
		// TeachersPet is still 0 after the last Next; leaving home for the market writes it within
		// one frame and ends the tutorial.
		Assert.Equal(0, PlayerPrefs.GetInt("23.TeachersPet"));
		swipe("up");
		Player.wait(1);
		Assert.Equal(1, PlayerPrefs.GetInt("23.TeachersPet"));
		Assert.False(GameLoop.tutorial.activeT);

		// A second game after the finished tutorial starts with it off.
		startWar();
		Assert.False(GameLoop.tutorial.activeT);
		//turned on after the war began, with blue's new weapon not cashed in yet
		GameLoop.factory.aMoney = 1000;
		swipe("up");
		buy(2);
		drag("Weapon2", "LWeaponFrame");
		swipe("down");
		// The icon turns the tutorial on, saves "Y" and shows the box.
		tap("TutorialIcon");
		Assert.Equal("Y", PlayerPrefs.GetString("Tutorial"));
		Assert.True(find<Renderer>("Tutorial").enabled);
		for (int i = 0; i < 4; i++) next();
		//leaving the market on the step after a quick purchase, then the market again after first blood
		swipe("up");
		// Zero- and one-frame taps buy weapon 3 at once; leaving on that step brings back the
		// message for an unfinished step.
		tap("Weapon3", 0);
		tap("WeaponStatsScreen", 1);
		swipe("down");
		Assert.Equal("你还没有完成上一步。回到武器市场。", text("TutorialText"));
		// Selecting weapon 3 moves on to the red-sale step, which leaving and returning to the
		// market keeps.
		swipe("up");
		tap("Weapon3");
		Assert.StartsWith("要将武器出售给红色国家", text("TutorialText"));
		swipe("down");
		swipe("up");
		Assert.StartsWith("要将武器出售给红色国家", text("TutorialText"));
		Assert.True(find<Renderer>("Tutorial").enabled);
		swipe("down");
		// A second icon tap turns it off again and saves "N".
		tap("TutorialIcon");
		Assert.Equal("N", PlayerPrefs.GetString("Tutorial"));
		Assert.False(find<Renderer>("Tutorial").enabled);
	}

	[Fact]
	public void Achievements_UnlockOnTheirCondition_AndStayUnlockedAfterAReload()
	{
		startGame();
		Assert.Equal(0, PlayerPrefs.GetInt("1.GunDealer"));
		// Reaching 1000 money unlocks GunDealer on the next frame and shows its banner, while the
		// next achievement stays 0.
		GameLoop.factory.aMoney = 1000;
		Player.wait(1);
		Assert.Equal(1, PlayerPrefs.GetInt("1.GunDealer"));
		Assert.Equal("成就解锁枪支经销商", text("AchievementUnlockedText"));
		Assert.Equal(0, PlayerPrefs.GetInt("2.WarSympathizer"));

		// A relaunch reads the unlock back from PlayerPrefs.
		launch();
		Assert.False(find<Achievement>("1.GunDealer").isLocked());
	}

	[Fact]
	public void GameOver_ShowsReasonScoreAndDeaths_SavesTheHighScore_AndQuitReturnsToTheMenu()
	{
		startWar();
		// Quit during play neither ends the game nor opens the menu.
		tap("Quit");
		Assert.False(GameLoop.bMainMenu);
		Assert.False(GameLoop.bGameOver);
		// Border exactly at red's barracks: blue wins within two frames, the score is the 18 held,
		// the death counts mirror GameLoop's counters, and 18 is saved as the high score.
		GameLoop.border.border.transform.position = GameLoop.rNation.barracks.transform.position;
		Player.wait(2);
		Assert.True(GameLoop.bGameOver);
		Assert.Equal("蓝色国家赢得战争胜利", text("Reason"));
		Assert.Equal("$ 18 M", text("Score"));
		Assert.Equal(GameLoop.aDeathToll.ToString(), text("CivilianDeaths"));
		Assert.Equal(GameLoop.aMillitaryDeathToll.ToString(), text("MilitaryDeaths"));
		Assert.Equal(Parameter.BUILDING_NO_DMG, find<Building>("GameOverState").aStatus);
		Assert.Equal(18, PlayerPrefs.GetInt("HighScore"));

		// Quit on the game-over screen returns to the menu, whose high score now reads 18.
		tap("Quit");
		Assert.True(GameLoop.bMainMenu);
		Assert.False(GameLoop.bGameOver);
		Assert.Equal("高分18 M", text("HighScore"));
	}

	[Fact]
	public void ExitPrompt_NoClosesIt_YesReturnsToTheMainMenu()
	{
		startGame();
		// Yes with no prompt open leaves the game running.
		tap("YesButton");
		Assert.False(GameLoop.bMainMenu);
		tap("HomeButton");
		Assert.True(GameLoop.exitPrompt.bVisible);
		Assert.True(find<Renderer>("ExitText").enabled);
		Assert.Same(GameLoop.aGameOver.homeUnSelected, find<Renderer>("HomeButton").material);
		tap("NoButton");
		Assert.False(GameLoop.exitPrompt.bVisible);
		Assert.False(find<Renderer>("ExitText").enabled);

		// Yes reloads the scene: System is a new object, the menu is up and ReturningToMenu is
		// back to 0.
		GameObject aSystem = GameObject.Find("System");
		tap("HomeButton");
		tap("YesButton");
		Assert.NotSame(aSystem, GameObject.Find("System"));
		Assert.True(GameLoop.bMainMenu);
		Assert.Equal(0, PlayerPrefs.GetInt("ReturningToMenu"));
	}

	[Fact]
	public void Sound_MixersKeepTheirCount_AndAmbianceFollowsTheView()
	{
		startGame();
		AudioSource[] aTankShots = Enumerable.Range(1, 5).Select(i => find<AudioSource>("TankShoot" + i)).ToArray();
		// Ten tank shots leave exactly 2 of the 5 sources playing, each at a volume from 0.2/1.2
		// to 0.35; after an aircraft is created, 4 play.
		for (int i = 0; i < 10; i++) SoundSystem.troopShoots(Parameter.ARMORED_VEHICLES);
		Assert.Equal(2, aTankShots.Count(aSource => aSource.isPlaying));
		Assert.True(aTankShots.Where(aSource => aSource.isPlaying).All(aSource => aSource.volume >= 0.2f / 1.2f && aSource.volume <= 0.35f));
		SoundSystem.unitCreated(Parameter.AIRCRAFT);
		for (int i = 0; i < 10; i++) SoundSystem.troopShoots(Parameter.ARMORED_VEHICLES);
		Assert.Equal(4, aTankShots.Count(aSource => aSource.isPlaying));

		// After 60 frames home has pre-war ambiance and silent city ambiance; on blue's view the
		// city ambiance rises within 30 frames while pre-war falls.
		Player.wait(60);
		float aPreWar = find<AudioSource>("AmbiantPreWar1").volume;
		Assert.True(aPreWar > 0);
		Assert.Equal(0, find<AudioSource>("CityAmbiance").volume);
		swipe("right");
		Player.wait(30);
		Assert.True(find<AudioSource>("CityAmbiance").volume > 0);
		Assert.True(find<AudioSource>("AmbiantPreWar1").volume < aPreWar);
	}

	[Fact]
	public void CityLife_WalkersPace_ProtestersShowAsPopulationFalls_AndTheAgentFollowsOffers()
	{
		startGame();
		Transform aWalker = find<Transform>("PersonML_1");
		float aLeftmost = aWalker.position.x, aRightmost = aLeftmost, aPrevious = aLeftmost;
		int aTurns = 0;
		// A turn is counted on each frame whose step has the opposite sign to the step before;
		// over 500 frames the walker spans about 20 units and turns at least twice.
		for (int i = 0; i < 500; i++)
		{
			float aStep = aWalker.position.x - aPrevious;
			aPrevious = aWalker.position.x;
			Player.wait(1);
			if (aStep * (aWalker.position.x - aPrevious) < 0) aTurns++;
			aLeftmost = System.Math.Min(aLeftmost, aPrevious);
			aRightmost = System.Math.Max(aRightmost, aPrevious);
		}
		Assert.InRange(aRightmost - aLeftmost, 19.5f, 20.5f);
		Assert.True(aTurns >= 2);
		Assert.False(find<Renderer>("PeopleProtestL").enabled);

		// Population 40 shows the protest: protester 5 shows, 6 does not, and the walker is
		// hidden.
		GameLoop.lNation.aPopulation = 40;
		Player.wait(1);
		Assert.True(find<Renderer>("PeopleProtestL").enabled);
		Assert.True(find<Renderer>("ProtestersL_5").enabled);
		Assert.False(find<Renderer>("ProtestersL_6").enabled);
		Assert.False(find<Renderer>("PersonML_1").enabled);

		// Red's agent waits in its start state and reaches the offer state within 200 frames of a
		// sale to red.
		Assert.Equal(Parameter.AGENT_START, GameLoop.rNation.agent.currentState);
		swipe("up");
		buy(1);
		drag("Weapon1", "RWeaponFrame");
		swipe("down");
		waitFor(() => GameLoop.rNation.agent.currentState == Parameter.AGENT_OFFER, 200);
	}
}
