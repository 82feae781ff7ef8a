/*
 * Routes touches on the game's buttons, by object name, to GameLoop's shared state and screens.
 * wasTouched handles the main menu's own buttons while the menu is up, then runs one else-if chain
 * in which the first matching name wins. wasUnTouched clears what a held button set. Many branches
 * act only while the button's renderer is enabled, so a hidden button ignores touches. Nation
 * buttons go to the left or right nation by their name.
 */
using UnityEngine;

/*
 * A touchable button of the game: TouchMyFeelings calls wasTouched when a touch begins on it and
 * wasUnTouched when a touch ends on it. The button is known by its object's name.
 */
public class Interact : MonoBehaviour
{
	//name of the market weapon shown on the flag's weapon icon
	private string aWeaponName;

	public void wasTouched()
	{
		string aButton = gameObject.name;

		//main menu's own buttons
		if (GameLoop.bMainMenu)
		{
			if (aButton == "StartButton")
			{
				SoundSystem.menuClick();
				SoundSystem.gameStarts();
				GameLoop.gameStartClicked = true;
			}
			else if (aButton == "AchievementsButton")
			{
				// Each page button toggles its own page and turns the other off. Tapping
				// Achievements twice shows the achievements sprite, then the main menu sprite
				// again.
				GameLoop.bAchievements = !GameLoop.bAchievements;
				GameLoop.bCredits = false;
				showMenuPage(GameLoop.bAchievements ? GameLoop.aGameOver.achievementsSprite : GameLoop.aGameOver.mainMenuSprite);
			}
			else if (aButton == "CreditsButton")
			{
				GameLoop.bCredits = !GameLoop.bCredits;
				GameLoop.bAchievements = false;
				showMenuPage(GameLoop.bCredits ? GameLoop.aGameOver.creditsSprite : GameLoop.aGameOver.mainMenuSprite);
			}
		}

		// This is not an else of the menu block, so a menu button also runs through this chain.
		if (aButton == "SplashScreen")
		{
			GameLoop.bPugClicked = true;
		}
		else if (aButton == "AchievementsUp" && renderer.enabled)
		{
			GameLoop.achievements.bGoUp = true;
		}
		else if (aButton == "AchievementsDown" && renderer.enabled)
		{
			GameLoop.achievements.bGoDown = true;
		}
		//tutorial
		else if (aButton == "TutorialNextButton" && renderer.enabled)
		{
			GameLoop.tutorial.next();
			GameLoop.tutorial.updateStatus();
		}
		else if (aButton == "TutorialIcon" && !GameLoop.bMainMenu)
		{
			// Any value other than Y, an unset key included, counts as off, so the first tap turns
			// the tutorial on.
			if (PlayerPrefs.GetString("Tutorial").Equals("Y"))
			{
				PlayerPrefs.SetString("Tutorial", "N");
				renderer.material = GameLoop.tutorial.aDeactive;
				GameLoop.tutorial.activeT = false;
				GameLoop.tutorial.closeTutorial();
			}
			else
			{
				PlayerPrefs.SetString("Tutorial", "Y");
				renderer.material = GameLoop.tutorial.aActive;
				GameLoop.tutorial.startTutorial();
			}
		}
		//exit prompt and game over
		else if (aButton == "HomeButton" && !GameLoop.bMainMenu)
		{
			// The home button shows as selected while it is held; wasUnTouched puts back the
			// unselected material.
			GameLoop.exitPrompt.pop();
			renderer.material = GameLoop.aGameOver.homeSelected;
		}
		else if (aButton == "YesButton" && GameLoop.exitPrompt.bVisible)
		{
			// The flag is saved before the scene reloads, so it outlasts the reload.
			PlayerPrefs.SetInt("ReturningToMenu", 1);
			Application.LoadLevel("Scene");
		}
		else if (aButton == "NoButton")
		{
			GameLoop.exitPrompt.bVisible = false;
		}
		else if (gameObject == GameLoop.aGameOver.aQuit && renderer.enabled)
		{
			PlayerPrefs.SetInt("ReturningToMenu", 1);
			GameLoop.aGameOver.quitGame();
		}
		//nations
		else if (aButton.StartsWith("Building_") || aButton.StartsWith("Nation"))
		{
			touchNation(aButton, nationOf(aButton));
		}
		//news
		else if ((aButton == "AgentBlue" || aButton == "AgentRed") && GameLoop.aView == Parameter.NEWS_SCREEN)
		{
			GameLoop.news.openAgentProfile(aButton == "AgentBlue");
			SoundSystem.selectCard();
		}
		else if (aButton == "MainNewsHeadline")
		{
			GameLoop.news.close();
			GameLoop.internalMoveInput("UP");
		}
		//arrows
		else if (aButton == "ArrowL" && renderer.enabled)
		{
			GameLoop.internalMoveInput("LEFT");
		}
		else if (aButton == "ArrowR" && renderer.enabled)
		{
			GameLoop.internalMoveInput("RIGHT");
		}
		else if ((aButton == "ArrowLD" || aButton == "ArrowRD") && renderer.enabled)
		{
			GameLoop.internalMoveInput("DOWN");
		}
		//weapon on a flag: select it in the market
		else if (aButton == "WeaponLeft" || aButton == "WeaponRight")
		{
			// Selects each market weapon whose name equals the one setName stored for this flag
			// icon.
			foreach (GameObject weaponObject in GameLoop.weaponObjects)
			{
				Weapon aWeapon = weaponObject.GetComponent<Weapon>();
				if (aWeapon != null && aWeapon.aName == aWeaponName)
				{
					aWeapon.findSelectedWeapon();
				}
			}
		}
	}

	public void wasUnTouched()
	{
		string aButton = gameObject.name;
		if (aButton == "HomeButton")
		{
			renderer.material = GameLoop.aGameOver.homeUnSelected;
		}
		else if (aButton == "NationLPopScrollArrowL" || aButton == "NationRPopScrollArrowL")
		{
			// Clears the pressed flag that touchNation set when the touch began on the same arrow.
			nationOf(aButton).popWindow.button1Pressed = false;
		}
		else if (aButton == "NationLPopScrollArrowR" || aButton == "NationRPopScrollArrowR")
		{
			nationOf(aButton).popWindow.button2Pressed = false;
		}
	}

	public void setName(string pName)
	{
		aWeaponName = pName;
	}

	private void touchNation(string pButton, Nation pNation)
	{
		// Building buttons act only in their own nation's view. Names starting
		// Building_government_ select the government; every other Building_ name selects the
		// media.
		if (pButton.StartsWith("Building_"))
		{
			//only in that nation's view
			if (GameLoop.aView != (pNation.bIsR ? Parameter.RNATION_SCREEN : Parameter.LNATION_SCREEN)) return;
			if (pButton.StartsWith("Building_government_"))
			{
				pNation.selectGovernment();
				SoundSystem.clickOnGov();
			}
			else
			{
				pNation.selectMedia();
				SoundSystem.clickOnMedia();
			}
		}
		else if (pButton.EndsWith("GovButton1"))
		{
			pNation.govOption1();
		}
		else if (pButton.EndsWith("GovButton2"))
		{
			pNation.govOption2();
		}
		else if (pButton.EndsWith("GovHelpButton1"))
		{
			pNation.govOption1Help();
		}
		else if (pButton.EndsWith("GovHelpButton2"))
		{
			pNation.govOption2Help();
		}
		else if (pButton.EndsWith("PopScrollArrowL"))
		{
			pNation.popWindow.button1Pressed = true;
		}
		else if (pButton.EndsWith("PopScrollArrowR"))
		{
			pNation.popWindow.button2Pressed = true;
			SoundSystem.increasePropaganda();
		}
	}

	private Nation nationOf(string pButton)
	{
		// Names starting NationR or ending _R give the right nation, and every other name gives
		// the left. For example, Building_media_R is right and NationLGovButton1 is left.
		return pButton.StartsWith("NationR") || pButton.EndsWith("_R") ? GameLoop.rNation : GameLoop.lNation;
	}

	//main menu page: the menu's sprite, with the achievements' scroll buttons
	private void showMenuPage(Sprite pSprite)
	{
		// The achievements scroll buttons show only while the achievements page is open.
		GameLoop.mainMenu.GetComponent<SpriteRenderer>().sprite = pSprite;
		GameObject.Find("AchievementsUp").GetComponent<SpriteRenderer>().enabled = GameLoop.bAchievements;
		GameObject.Find("AchievementsDown").GetComponent<SpriteRenderer>().enabled = GameLoop.bAchievements;
	}
}
