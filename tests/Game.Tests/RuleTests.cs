/*
 * Checks the game's rules by calling nation, border, competitor, event and unit methods directly
 * after a game is started, instead of playing to each state. Each test sets the fields a rule
 * reads, calls the rule once or in a loop, and asserts the numbers or flags left behind. Loops
 * stop on the awaited condition or at a cap, so a broken rule fails its assertion instead of
 * hanging.
 */
using UnityEngine;
using Xunit;

// The rules the game rests on, each case once.
public class RuleTests : GameTest
{
	[Fact]
	public void WeaponInterest_AndTheOfferValue_WithTerritoryCompetitionAndWmd()
	{
		// calculateWI(16) gives 80, and the percentage compares an interest with that value: 80 is
		// 100% and 40 is 50%.
		Assert.Equal(80f, Nation.calculateWI(16), 3);
		Assert.Equal(100f, Nation.calculatePercentageWI(80, 16), 3);
		Assert.Equal(50f, Nation.calculatePercentageWI(40, 16), 3);

		startGame();
		Nation aBlue = GameLoop.lNation;
		Weapon aWeapon = weapon(4);
		aWeapon.aFirePower = 16;
		aBlue.aWeaponInterest = 80;
		// At full interest a firepower-16 weapon is offered 25; the third argument at 0.5 raises
		// this to 38, red's expected firepower of 64 to 64, and government 50 with half interest
		// lowers it to 6.
		aBlue.offerDeal(aWeapon, GameLoop.rNation.aWeapon, 0f);
		Assert.Equal(25, aBlue.aPopUp.aAmount);
		aBlue.offerDeal(aWeapon, GameLoop.rNation.aWeapon, 0.5f);
		Assert.Equal(38, aBlue.aPopUp.aAmount);
		GameLoop.rNation.aExpectedNetFirePower = 64;
		aBlue.offerDeal(aWeapon, GameLoop.rNation.aWeapon, 0f);
		Assert.Equal(64, aBlue.aPopUp.aAmount);
		GameLoop.rNation.aExpectedNetFirePower = 0;
		aBlue.aGovernment = 50;
		aBlue.aWeaponInterest = 40;
		aBlue.offerDeal(aWeapon, GameLoop.rNation.aWeapon, 0f);
		Assert.Equal(6, aBlue.aPopUp.aAmount);
		// Weapon 36, the WMD here, is offered 9000.
		aBlue.offerDeal(weapon(36), GameLoop.rNation.aWeapon, 0f);
		Assert.Equal(9000, aBlue.aPopUp.aAmount);
	}

	[Fact]
	public void MonthlyNationUpdate_ClampsPopulationEconomyAndGovernment_AndSurrendersAtZero()
	{
		startGame();
		GameLoop.bFirstBlood = true;
		Nation aBlue = GameLoop.lNation;
		aBlue.aPopulation = 0.5f;
		aBlue.aEconomy = 2 * Parameter.NATION_ECONOMY_MAX;
		aBlue.aGovernment = 20;
		// Out-of-range values are clamped to the population minimum, the economy maximum and the
		// surrender minimum, and the statuses become surrender and revolution, yet false means no
		// surrender yet.
		Assert.False(aBlue.updateStatus(aBlue.aWeapon, GameLoop.rNation.aWeapon, 0.1f));
		Assert.Equal(Parameter.NATION_POPULATION_MIN, aBlue.aPopulation);
		Assert.Equal(Parameter.NATION_ECONOMY_MAX, aBlue.aEconomy);
		Assert.Equal(Parameter.SURRENDER_MIN_GOVERNMENT, aBlue.aGovernment);
		Assert.Equal(Parameter.AGENT_GOV_SURRENDER, aBlue.governmentStatus);
		Assert.Equal(Parameter.AGENT_POP_REVOLUTION, aBlue.populationStatus);
		//no enemy weapon yet
		aBlue.updateHighestPercentageTerritoryLost(1f);
		Assert.False(aBlue.updateStatus(aBlue.aWeapon, null, 0.1f));

		// Government 2 falls to 0 and the update returns true.
		aBlue.aGovernment = 2;
		Assert.True(aBlue.updateStatus(aBlue.aWeapon, GameLoop.rNation.aWeapon, 0.1f));
		Assert.Equal(0f, aBlue.aGovernment);
	}

	[Fact]
	public void Border_MovesWithNetFirePower_TerritoryLostFollows_AndAnEndEndsTheWar()
	{
		startGame();
		Border aBorder = GameLoop.border;
		Assert.Equal(0f, aBorder.calculatePercentageTerritoryLost(true), 3);
		// updateStatus(40) leaves the border at x 0.16 and returns false while no barracks is
		// reached.
		Assert.False(aBorder.updateStatus(40f));
		Assert.Equal(0.16f, aBorder.border.transform.position.x, 3);
		aBorder.border.transform.position = new Vector3(40, aBorder.border.transform.position.y, 0);
		// At x 40 blue's side reads 0.5 lost and red's side the mirrored -0.5.
		Assert.Equal(0.5f, aBorder.calculatePercentageTerritoryLost(true), 3);
		Assert.Equal(-0.5f, aBorder.calculatePercentageTerritoryLost(false), 3);

		Assert.False(aBorder.updateStatus(-5f));
		// Just past blue's barracks, a push of -50 reaches it: the war ends with red as the
		// winner.
		aBorder.border.transform.position = GameLoop.lNation.barracks.transform.position + new Vector3(0.1f, 0, 0);
		Assert.True(aBorder.updateStatus(-50f));
		Assert.True(aBorder.didRedWinTheWar());
		Assert.False(aBorder.didBlueWinTheWar());
	}

	[Fact]
	public void Nuke_EndsTheGame()
	{
		startWar();
		// Selling weapon 36 to red nukes blue at once; game over follows within 400 frames, and
		// the reason is shown a frame later.
		GameLoop.rNation.hadWeaponSold(weapon(36));
		Assert.True(GameLoop.bLNuked);
		waitFor(() => GameLoop.bGameOver, 400);
		Player.wait(1);
		Assert.Equal("红色国家用核武器攻击了蓝色国家", text("Reason"));
	}

	[Fact]
	public void Competitor_WarnsAtItsThreshold_IsAvoided_AndDealsOnlyPastTheDealThreshold()
	{
		startWar();
		Competitor aCompetitor = GameLoop.competitor;
		GameLoop.battlefield.currentWeapon = Parameter.RIFLE;
		GameLoop.factory.aRWeapon = weapon(6);
		// Red holds weapon 6 at rifle level; a counter 3 short of the warning does not warn on the
		// first update but does on the second.
		aCompetitor.aLeftCounter = Parameter.COMPETITOR_WARNING - 3;
		aCompetitor.competitorUpdate();
		Assert.False(aCompetitor.leftWarned);
		aCompetitor.competitorUpdate();
		Assert.True(aCompetitor.leftWarned);
		Assert.True(GameLoop.bPostLeftCompetitorWarning);

		// Giving blue weapon 8 clears the warning and posts the avoided news.
		GameLoop.factory.aLWeapon = weapon(8);
		aCompetitor.competitorUpdate();
		Assert.False(aCompetitor.leftWarned);
		Assert.True(GameLoop.bPostLeftCompetitorAvoided);

		GameLoop.factory.aLWeapon = weapon(1);
		// The deal threshold is blue's interest percentage for firepower 5 times the increase
		// factor, plus the minimum; 10 below it no deal is made, 3000 above it the deal is made
		// and the counter resets to 0.
		float aThreshold = Nation.calculatePercentageWI(GameLoop.lNation.aWeaponInterest, 5) * Parameter.COMPETITOR_WI_INCREASE_THRESHOLD + Parameter.COMPETITOR_MIN_THRESHOLD;
		aCompetitor.aLeftCounter = (int)aThreshold - 10;
		aCompetitor.competitorUpdate();
		Assert.False(aCompetitor.leftLastWarned);
		Assert.False(GameLoop.lNation.bDealCompetitor);
		aCompetitor.aLeftCounter = (int)aThreshold + 3000;
		aCompetitor.competitorUpdate();
		Assert.True(GameLoop.lNation.bDealCompetitor);
		Assert.True(GameLoop.bPostLeftCompetitorDeal);
		Assert.Equal(0, aCompetitor.aLeftCounter);

		//no counter moves while either side holds the WMD
		GameLoop.factory.aLWeapon = weapon(36);
		int aRightCounter = aCompetitor.aRightCounter;
		aCompetitor.competitorUpdate();
		Assert.Equal(aRightCounter, aCompetitor.aRightCounter);
	}

	[Fact]
	public void Events_AreChosenByClicks_OneAtATime_AndRadicalsAttackTheOtherNation()
	{
		startWar();
		Events aEvents = GameLoop.events;
		aEvents.calculateForGovernment(0, 7, true);
		// The second call picks corruption; the third, while it runs, starts no assassination,
		// sabotage or coup.
		aEvents.calculateForGovernment(17, 0, true);
		Assert.True(aEvents.bCorruption);
		aEvents.calculateForGovernment(0, 2, false);
		Assert.False(aEvents.bAssasination || aEvents.bSabotage || aEvents.bCoup);
		float aRedPopulation = GameLoop.rNation.aPopulation;
		// Four event updates cut red's population by more than 55.
		for (int i = 0; i < 4; i++) aEvents.updateStatus();
		Assert.True(aRedPopulation - GameLoop.rNation.aPopulation > 55);

		//media funding raises the red nation's radicals
		GameLoop.factory.aMoney = 100000;
		// Media funding is held on red with the exposure counter reset before each option update,
		// then 15 monthly updates bring red's indoctrinated to 100.
		GameLoop.rNation.popWindow.button2Pressed = true;
		for (int i = 0; i < 10; i++)
		{
			GameLoop.aExposedTimeCounter = 0;
			GameLoop.rNation.updateOptions();
		}
		for (int i = 0; i < 15; i++) GameLoop.rNation.updateStatus(GameLoop.factory.aRWeapon, GameLoop.lNation.aWeapon, 0f);
		Assert.Equal(100, GameLoop.rNation.getIndoctrinated());
		// Up to 300 updates until terror; the attack takes 25 radicals from red, 100 to 75.
		for (int i = 0; i < 300 && !aEvents.bTerror; i++) aEvents.updateStatus();
		Assert.True(aEvents.bTerror);
		Assert.Equal(75, GameLoop.rNation.getIndoctrinated());
		float aBlueGovernment = GameLoop.lNation.aGovernment;
		// The next update adds EVENT_RADICAL_GOVERNMENT to blue's government.
		aEvents.updateStatus();
		Assert.Equal(aBlueGovernment + Parameter.EVENT_RADICAL_GOVERNMENT, GameLoop.lNation.aGovernment, 3);
		//attacks stop once the radicals fall below 10
		for (int i = 0; i < 5000 && GameLoop.rNation.getIndoctrinated() >= 10; i++) aEvents.updateStatus();
		int aRadicals = GameLoop.rNation.getIndoctrinated();
		Assert.True(aRadicals < 10);
		// Below 10, further updates leave the count unchanged.
		for (int i = 0; i < 10; i++) aEvents.updateStatus();
		Assert.Equal(aRadicals, GameLoop.rNation.getIndoctrinated());
	}

	[Fact]
	public void BuildingProgress_ShowsTheFrameOfItsValue()
	{
		startGame();
		BuildingSpritesheet aSheet = find<BuildingSpritesheet>("Building_government_L");
		// setStatus picks the spritesheet frame: 100 gives 8, 0 gives 2, 55 gives 5 and 39 gives
		// 7, so frames do not follow the value in order.
		GameLoop.lNation.aGovernmentProgress.setStatus(100);
		Assert.Equal(8, aSheet.index);
		GameLoop.lNation.aGovernmentProgress.setStatus(0);
		Assert.Equal(2, aSheet.index);
		GameLoop.lNation.aGovernmentProgress.setStatus(55);
		Assert.Equal(5, aSheet.index);
		GameLoop.lNation.aGovernmentProgress.setStatus(39);
		Assert.Equal(7, aSheet.index);
	}

	[Fact]
	public void Infantry_FiresOnce_DiesNearTheBorder_AndReturnsHidden()
	{
		startGame();
		Infantry aSoldier = GameLoop.battlefield.leftPistolInfantry[0];
		Assert.True(aSoldier.hidden);
		// unhide with firepower 5 starts the soldier walking; placed at x -20 it fires once before
		// dying, adding 5 to blue's net firepower, past x -12.
		aSoldier.unhide(5f);
		Assert.False(aSoldier.hidden);
		Assert.Equal(Parameter.TROOP_WALKING, aSoldier.currentState);
		Vector3 aNearBorder = aSoldier.transform.position;
		aNearBorder.x = -20;
		aSoldier.transform.position = aNearBorder;

		for (int i = 0; i < 2000 && aSoldier.currentState != Parameter.TROOP_DEAD; i++) aSoldier.updatePosition(true);
		Assert.True(aSoldier.fired);
		Assert.Equal(5f, GameLoop.lNation.aNetFirePower);
		Assert.True(aSoldier.transform.position.x > -12);
		// Within 100 more updates it returns hidden at blue's barracks plus the hide offset,
		// walking again, and firepower stays 5, so the shot counts once.
		for (int i = 0; i < 100 && !aSoldier.hidden; i++) aSoldier.updatePosition(true);
		Assert.True(aSoldier.hidden);
		Assert.Equal(Parameter.TROOP_WALKING, aSoldier.currentState);
		Assert.Equal(GameLoop.lNation.barracks.transform.position + Parameter.TROOP_HIDE_VECTOR_LEFT, aSoldier.transform.position);
		Assert.Equal(Parameter.TROOP_WALKING, aSoldier.animation.currentAnimation);
		Assert.Equal(5f, GameLoop.lNation.aNetFirePower);
	}

	[Fact]
	public void HarmlessMistakes_HiddenOrInGameButtonsOnTheMenu_ABribeWithTooLittleMoney_AndALockedWeapon_DoNothing()
	{
		launch();
		float aTop = find<Transform>("AchievementsObj").position.y;
		// On the menu, home, tutorial icon and achievements-down taps do nothing: no prompt, "Y"
		// kept, the list in place.
		tap("HomeButton");
		tap("TutorialIcon");
		tap("AchievementsDown");
		Assert.False(GameLoop.exitPrompt.bVisible);
		Assert.NotSame(GameLoop.aGameOver.homeSelected, find<Renderer>("HomeButton").material);
		Assert.Equal("Y", PlayerPrefs.GetString("Tutorial"));
		Assert.Equal(aTop, find<Transform>("AchievementsObj").position.y);

		startGame();
		// After four steps a further Next tap leaves the step text unchanged.
		for (int i = 0; i < 4; i++) next();
		string aStep = text("TutorialText");
		tap("TutorialNextButton");
		Assert.Equal(aStep, text("TutorialText"));

		// With 10 money the bribe is not made and government stays 50.
		openBlueGovernment(10, 50);
		tap("NationLGovButton1");
		Assert.Equal(10, GameLoop.factory.aMoney);
		Assert.Equal(50f, GameLoop.lNation.aGovernment);

		swipe("left");
		swipe("up");
		Vector3 aSpot = weapon(2).transform.position;
		// Weapon 2, not bought and so locked, dragged onto blue neither changes blue's slot nor
		// leaves its spot.
		drag("Weapon2", "LWeaponFrame");
		Assert.Same(GameLoop.lNation.aWeapon, GameLoop.factory.aLWeapon);
		Assert.Equal(aSpot, weapon(2).transform.position);
	}

	[Fact]
	public void Achievements_TheStrategistNeedsBothAgentReports()
	{
		startGame();
		swipe("right");
		swipe("down");
		// Blue's report alone leaves TheStrategist at 0; red's report completes it.
		tap("AgentBlue");
		Assert.Equal(0, PlayerPrefs.GetInt("22.TheStrategist"));
		tap("AgentRed");
		Assert.Equal(1, PlayerPrefs.GetInt("22.TheStrategist"));
	}
}
