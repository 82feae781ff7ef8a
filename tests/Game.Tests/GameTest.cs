using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game is one scene of statics, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the player's own calls, with its own PlayerPrefs file and a fixed seed.
public abstract class GameTest : IDisposable
{
	private readonly string aPrefsFile = Path.GetTempFileName();

	protected GameTest()
	{
		// PlayerPrefs rereads its file whenever this path changes, so each test starts from its
		// own empty file, not the last test's values.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", aPrefsFile);
		UnityEngine.Random.seed = 7;
	}

	public void Dispose()
	{
		File.Delete(aPrefsFile);
	}

	protected static void launch()
	{
		Player.start();
	}

	protected static void tap(string pName, int pHold = Player.TAP_HOLD)
	{
		// Player's calls give null on success and a message otherwise; asserting null puts that
		// message in the failure.
		Assert.Null(Player.tap(pName, pHold));
	}

	protected static void drag(string pName, string pOnto)
	{
		Assert.Null(Player.drag(pName, pOnto));
	}

	// Swipes and waits until the camera has glided to the new view.
	protected static void swipe(string pDirection)
	{
		Assert.Null(Player.swipe(pDirection));
		waitFor(() => GameLoop.aCameraMovement == Parameter.CAMERA_NOT_MOVING, 60);
	}

	// Whether the object shows on the screen, where a tap reaches it.
	protected static bool shows(string pName)
	{
		Vector2 aPoint;
		return Player.locate(pName, out aPoint) == null;
	}

	protected static void waitFor(Func<bool> pCondition, int pMaxFrames)
	{
		// The condition is checked before each frame, so one already true waits no frames. The
		// final assert covers the last frame waited.
		for (int i = 0; i < pMaxFrames && !pCondition(); i++) Player.wait(1);
		Assert.True(pCondition(), "not reached in " + pMaxFrames + " frames");
	}

	protected static T find<T>(string pName) where T : Component
	{
		return GameObject.Find(pName).GetComponent<T>();
	}

	protected static string text(string pName)
	{
		return find<TextMesh>(pName).text;
	}

	protected static Weapon weapon(int pNumber)
	{
		return find<Weapon>("Weapon" + pNumber);
	}

	// Start button, then the 50 frames of the start sequence.
	protected static void startGame()
	{
		launch();
		tap("StartButton");
		waitFor(() => !GameLoop.bMainMenu, 60);
	}

	// In the market: select a weapon and buy it.
	protected static void buy(int pNumber)
	{
		tap("Weapon" + pNumber);
		tap("WeaponStatsScreen");
	}

	// Weapon 1 bought, sold to the blue nation and its offer cashed in at home: the war has begun.
	protected static void startWar()
	{
		startGame();
		swipe("up");
		buy(1);
		drag("Weapon1", "LWeaponFrame");
		swipe("down");
		waitFor(() => find<TextMesh>("OfferL").renderer.enabled, 60);
		tap("PopUpL");
	}

	// The blue nation's view with its government building selected, at this money and government.
	protected static void openBlueGovernment(int pMoney, float pGovernment)
	{
		GameLoop.factory.aMoney = pMoney;
		GameLoop.lNation.aGovernment = pGovernment;
		swipe("right");
		tap("Building_government_L");
		// A tapped building's window slides in; this waits until it has passed its visible
		// position and can be tapped.
		waitFor(() => GameLoop.lNation.govWindow.transform.position.x > Parameter.LNATION_WINDOW_VISIBLE_POSITION, 60);
	}

	// The tutorial's Next button, tapped where it shows once it shows.
	protected static void next()
	{
		waitFor(() => find<Renderer>("TutorialNextButton").enabled, 3 * Parameter.MONTH_DURATION);
		tap("TutorialNextButton");
	}

	// Waits for the next month on the home view.
	protected static void nextMonth()
	{
		string aMonth = text("Month");
		waitFor(() => text("Month") != aMonth, Parameter.MONTH_DURATION + 1);
	}
}
