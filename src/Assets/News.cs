/*
 * Drives an in-game news display and two sliding agent status cards. Callers queue main stories
 * with postMainNews and ticker items with postSecondaryNews. updateStatus, run once per frame,
 * slides the news box and cards depending on GameLoop.aView, scrolls the ticker, and steps a frame
 * counter that shows, flashes and retracts the front headline. It then tops up the ticker with
 * random filler and rebuilds the text of whichever agent card is open. init must run before
 * anything else, because it creates the queues and looks up every scene object by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class News : MonoBehaviour {
	/// <summary>
	/// These four queues stay parallel: postMainNews adds to all of them and updateStatus peeks and
	/// dequeues all of them together, so the front of each belongs to the same story.
	/// </summary>
	private Queue<string> aMainNews;
	private Queue<string> aMainHeadlineNews;
	private Queue<string> aTitleNews;
	private Queue<Material> aImageNews;
	private Queue<string> aSecondaryNews;
	
	/// <summary>
	/// aMainCounter counts frames in the current story's show/flash/retract cycle;
	/// aSecondaryCounter counts frames the front ticker item has scrolled.
	/// </summary>
	private int aMainCounter;
	private int aSecondaryCounter;
	
	//GameObjects
	private GameObject aMainHeadlineObject;
	private GameObject aMainHeadlineTextObject;
	private Renderer aMainHeadlineHighLight;
	private GameObject aMainNewsObject;
	private GameObject aNewsImage;
	private GameObject aMainNewsBoxObject;
	private GameObject aMainNewsLogoObject;
	private GameObject aMainNewsSignObject;
	private GameObject aSecondaryNewsObject;
	/// <summary>
	/// Set by close(); while true, the flash phase of the current story is cut short and the
	/// headline starts retracting.
	/// </summary>
	private bool bClose;
	/// <summary>
	/// Headline start position, captured in init and restored after each story with its x re-synced
	/// to the current UI position.
	/// </summary>
	private Vector3 aInitialPos;
	
	private GameObject aAgentBlueObject;
	private GameObject aAgentRedObject;
	private TextMesh aAgentBlueStatus;
	private TextMesh aAgentRedStatus;
	/// <summary>
	/// Reused position vectors: only one axis is overwritten before each snap, so the other
	/// coordinates keep their scene-start values.
	/// </summary>
	private Vector3 tmpPositionAgentBlue;
	private Vector3 tmpPositionAgentRed;
	/// <summary>
	/// Weapon interest of each nation as a truncated integer percentage, recomputed every
	/// updateStatus and read by the report builders.
	/// </summary>
	private int calculatedRedWI;
	private int calculatedBlueWI;
	private Renderer AgentBlueHighLight;
	private Renderer AgentRedHighLight;
	private Vector3 tmpPositionMainNews;
	
	/// <summary>
	/// Which agent card is open; openAgentProfile clears the other flag whenever it sets one.
	/// </summary>
	public bool bIsBlue;
	public bool bIsRed;
	
	//Status Report's Content
	private string redCurrentWeapon;
	/// <summary>
	/// Report fields rebuilt by blueAgentReports/redAgentReports only while that side's card is
	/// open, and then concatenated into its status text.
	/// </summary>
	private string blueCurrentWeapon;
	private string redWeaponStat;
	private string blueWeaponStat;
	private string redWarStat;
	private string blueWarStat;
	private string redWeaponType;
	private string blueWeaponType;
	private string redRadicals;
	private string blueRadicals;
	
	//Initialize the news
	public void init() {
		// Main-news queues are created here, so postMainNews or updateStatus called before init
		// would dereference null.
		aMainNews = new Queue<string>();
		aMainHeadlineNews = new Queue<string>();
		aTitleNews = new Queue<string>();
		aImageNews = new Queue<Material>();

		// Every named object must exist in the scene: GameObject.Find returns null otherwise, and
		// the lines below dereference these results directly.
		aMainHeadlineObject = GameObject.Find("MainNewsHeadline");
		aMainHeadlineTextObject = GameObject.Find("MainNewsHeadlineText");
		aMainNewsObject = GameObject.Find("MainNewsTitle");
		aNewsImage = GameObject.Find("NewsImage");
		aMainNewsBoxObject = GameObject.Find("MainNews");
		// Captured before any movement so each finished story can put the headline back where it
		// started.
		aInitialPos = aMainHeadlineObject.transform.position;
		aMainNewsLogoObject = GameObject.Find("MainNewsLogo");
		aMainNewsSignObject = GameObject.Find("MainNewsSign");
		
		aAgentBlueObject = GameObject.Find("AgentBlue");
		aAgentRedObject = GameObject.Find("AgentRed");
		aAgentBlueStatus = GameObject.Find("AgentBlueStatus").GetComponent<TextMesh>();
		aAgentRedStatus = GameObject.Find("AgentRedStatus").GetComponent<TextMesh>();
		
		aMainHeadlineTextObject.renderer.material.color = new Color(0.09803922f, 0.15294118f, 0.12941177f);
		// The headline text stays hidden until the first phase of a story's cycle switches it on.
		aMainHeadlineTextObject.renderer.enabled = false;
		aMainNewsObject.renderer.material.color = Color.black;
		aMainNewsLogoObject.renderer.material.color = Color.black;
		aMainNewsSignObject.renderer.material.color = Color.black;
		
		aMainCounter = 0;
		
		// The ticker queue is created before it is seeded, so the ticker has an item to show on
		// the first frame.
		aSecondaryNews = new Queue<string>();
		postSecondaryNews(Parameter.NEWS_SECONDARY_INIT);
		
		aSecondaryNewsObject = GameObject.Find("SecondaryNewsHeadLine");
		
		aSecondaryCounter = 0;
		bClose = false;
		// Start positions snapshotted once; later snaps change only x or y and keep the rest.
		tmpPositionMainNews = aMainNewsBoxObject.transform.position;
		tmpPositionAgentBlue = aAgentBlueObject.transform.position;
		tmpPositionAgentRed = aAgentRedObject.transform.position;
		bIsBlue = bIsRed = false;
		AgentBlueHighLight = GameObject.Find("BlueAgentCardHighLight").renderer;
		AgentRedHighLight = GameObject.Find("RedAgentCardHighLight").renderer;
		aMainHeadlineHighLight = GameObject.Find("MainNewsHeadlineHighLight").renderer;
		
		// Defaults shown on the cards until the first report for that side is computed.
		blueWeaponStat = redWeaponStat = Parameter.AGENT_WEAPON_NONE;
		blueWarStat = redWarStat = Parameter.AGENT_WAR_EQUAL;
		blueCurrentWeapon = redCurrentWeapon = "None";
		redWeaponType = blueWeaponType = "N/A";
		blueRadicals = redRadicals = Parameter.AGENT_RADICAL_NONE;
	}
	
	/// <summary>
	/// Adds one story to all four queues in the same call, keeping them equal in length for the
	/// peek/dequeue in updateStatus.
	/// </summary>
	public void postMainNews(string pNews, string pTitle, Material pImage, string pHeadline) {
		aMainHeadlineNews.Enqueue(pHeadline);
		aTitleNews.Enqueue(pTitle);
		aMainNews.Enqueue(pNews);
		aImageNews.Enqueue(pImage);
	}
	
	public void postSecondaryNews(string pNews) {
		aSecondaryNews.Enqueue(pNews);
	}
	
	/// <summary>
	/// Per-frame update. The main news box moves 1.5 units per frame along its local z until its
	/// world y reaches the target, then is pinned: at y 103 on the news screen, or y 201 elsewhere,
	/// with x = topUI x − 35 in both cases.
	/// </summary>
	public void updateStatus(bool pUpdateMainNews) {
		if(GameLoop.aView == Parameter.NEWS_SCREEN) {
			if(aMainNewsBoxObject.transform.position.y > 104) {
				aMainNewsBoxObject.transform.Translate(0, 0, -1.5f);
			} else {
				tmpPositionMainNews.y = 103;
				tmpPositionMainNews.x = GameLoop.topUI.transform.position.x - 35f;
				aMainNewsBoxObject.transform.position = tmpPositionMainNews;
			}
		} else {
			if(aMainNewsBoxObject.transform.position.y < 200) {
				aMainNewsBoxObject.transform.Translate(0, 0, 1.5f);
			} else {
				tmpPositionMainNews.y = 201;
				tmpPositionMainNews.x = GameLoop.topUI.transform.position.x - 35f;
				aMainNewsBoxObject.transform.position = tmpPositionMainNews;
			}
			
			// Away from the news screen, each card moves 2.5 left per frame until its x is at most
			// topUI x − 125, then is pinned at topUI x − 130.
			if(aAgentRedObject.transform.position.x > GameLoop.topUI.transform.position.x - 125f) {
				aAgentRedObject.transform.Translate(-2.5f, 0, 0);			
			} else {
				tmpPositionAgentRed.x = GameLoop.topUI.transform.position.x - 130f;
				aAgentRedObject.transform.position = tmpPositionAgentRed;
			}
			
			if(aAgentBlueObject.transform.position.x > GameLoop.topUI.transform.position.x - 125f) {
				aAgentBlueObject.transform.Translate(-2.5f, 0, 0);			
			} else {
				tmpPositionAgentBlue.x = GameLoop.topUI.transform.position.x - 130f;
				aAgentBlueObject.transform.position = tmpPositionAgentBlue;
			}
		}
		
		// Ticker cycle: on frames 1–609 the front item is shown and shifted left by
		// NEWS_SECONDARY_SPEED. On frame 610 it moves right by 609 × speed, exactly undoing those
		// shifts, and the item is dequeued so the next one starts from the same spot.
		if(aSecondaryNews.ToArray().Length != 0) {
			++aSecondaryCounter;
			
			if(aSecondaryCounter < 610) {
				aSecondaryNewsObject.GetComponent<TextMesh>().text = aSecondaryNews.Peek();
				aSecondaryNewsObject.transform.Translate(-Parameter.NEWS_SECONDARY_SPEED, 0, 0);
			} else {
				aSecondaryCounter = 0;
				aSecondaryNewsObject.transform.Translate(609f * Parameter.NEWS_SECONDARY_SPEED, 0, 0);
				aSecondaryNews.Dequeue();
			}
		}
		
		// With M = NEWS_MAIN_MOVE_DELAY and D = NEWS_MAIN_DELAY, counter values 1…M−1 load the
		// front story and slide the headline in, and M…D−1 keep it flashing. Values D…D+M−1 slide
		// it back out by the same speed, and D+M ends the story.
		if(pUpdateMainNews) {
			if(aMainNews.ToArray().Length != 0) {
				++aMainCounter;
				
				// After close(), a counter already in the flash phase jumps to D; the checks below
				// then start the slide-out in this same frame.
				if(bClose && aMainCounter < Parameter.NEWS_MAIN_DELAY && aMainCounter >= Parameter.NEWS_MAIN_MOVE_DELAY) {
					aMainCounter = Parameter.NEWS_MAIN_DELAY;
				}
				
				if(aMainCounter < Parameter.NEWS_MAIN_MOVE_DELAY) {
					// All four queues are peeked together; they are non-empty here because
					// aMainNews was checked and the queues grow and shrink in step.
					aMainHeadlineTextObject.GetComponent<TextMesh>().text = aMainHeadlineNews.Peek();
					aMainNewsObject.GetComponent<TextMesh>().text = aMainNews.Peek();
					aMainNewsLogoObject.GetComponent<TextMesh>().text = aTitleNews.Peek();
					aNewsImage.renderer.material = aImageNews.Peek();
					aMainHeadlineObject.transform.Translate(0, 0, -Parameter.NEWS_MAIN_SPEED);
					aMainHeadlineTextObject.renderer.enabled = true;
				} else if (aMainCounter >= Parameter.NEWS_MAIN_MOVE_DELAY && aMainCounter < Parameter.NEWS_MAIN_DELAY) {
					// A new flash starts only after the previous one has finished, so it is not
					// restarted every frame.
					if(GameLoop.hasFlashStopped(aMainHeadlineHighLight)) {
						GameLoop.flash(aMainHeadlineHighLight);
					}
				} else if(Parameter.NEWS_MAIN_DELAY <= aMainCounter && 
					aMainCounter < Parameter.NEWS_MAIN_DELAY + Parameter.NEWS_MAIN_MOVE_DELAY) {
					aMainHeadlineObject.transform.Translate(0, 0, Parameter.NEWS_MAIN_SPEED);
				} else if(aMainCounter >= Parameter.NEWS_MAIN_DELAY + Parameter.NEWS_MAIN_MOVE_DELAY) {
					bClose = false;
					aMainCounter = 0;
					aMainHeadlineNews.Dequeue();
					aTitleNews.Dequeue();
					aMainNews.Dequeue();
					aImageNews.Dequeue();
					// The reset x follows TopUIScreen's current position, while y and z come from
					// the position captured in init.
					aInitialPos.x = GameObject.Find("TopUIScreen").transform.position.x;
					aMainHeadlineObject.transform.position = aInitialPos;
					aMainHeadlineTextObject.renderer.enabled = false;
				}
			}
		}
		// The ticker is refilled after scrolling, so an item dequeued this frame can be replaced
		// at once.
		updateSecondaryNews();
		
		// Ratio scaled to a percentage and truncated by the int cast, e.g. a ratio of 0.759 gives
		// 75.
		calculatedRedWI = (int)(100f * (GameLoop.rNation.displayedWeaponInterest / GameLoop.rNation.displayedMaxWeaponInterest));
		calculatedBlueWI = (int)(100f * (GameLoop.lNation.displayedWeaponInterest / GameLoop.lNation.displayedMaxWeaponInterest));
		// Runs after both percentages are updated, so the reports use this frame's values.
		updateAgentProfile();
	}
	
	//Update the secondary scrolling news
	private void updateSecondaryNews() {
		// Adds at most one item per frame, and only while the ticker holds fewer than
		// NEWS_OTHER_ALLOWED_COUNT. Random.Range(0, 54) with ints excludes 54, so each of the 54
		// cases (two weather, 52 other) is equally likely.
		if(aSecondaryNews.Count < Parameter.NEWS_OTHER_ALLOWED_COUNT) {
			switch(Random.Range(0, 54)) {
			case 0: 
				postSecondaryNews(Parameter.NEWS_WEATHER_1);
				break;
			case 1: 
				postSecondaryNews(Parameter.NEWS_WEATHER_2);
				break;
			case 2:
				postSecondaryNews(Parameter.NEWS_OTHER_1);
				break;
			case 3:
				postSecondaryNews(Parameter.NEWS_OTHER_2);
				break;
			case 4:
				postSecondaryNews(Parameter.NEWS_OTHER_3);
				break;
			case 5:
				postSecondaryNews(Parameter.NEWS_OTHER_4);
				break;
			case 6:
				postSecondaryNews(Parameter.NEWS_OTHER_5);
				break;
			case 7:
				postSecondaryNews(Parameter.NEWS_OTHER_6);
				break;
			case 8:
				postSecondaryNews(Parameter.NEWS_OTHER_7);
				break;
			case 9:
				postSecondaryNews(Parameter.NEWS_OTHER_8);
				break;
			case 10:
				postSecondaryNews(Parameter.NEWS_OTHER_9);
				break;
			case 11:
				postSecondaryNews(Parameter.NEWS_OTHER_10);
				break;
			case 12:
				postSecondaryNews(Parameter.NEWS_OTHER_11);
				break;
			case 13:
				postSecondaryNews(Parameter.NEWS_OTHER_12);
				break;
			case 14:
				postSecondaryNews(Parameter.NEWS_OTHER_13);
				break;
			case 15:
				postSecondaryNews(Parameter.NEWS_OTHER_14);
				break;
			case 16:
				postSecondaryNews(Parameter.NEWS_OTHER_15);
				break;
			case 17:
				postSecondaryNews(Parameter.NEWS_OTHER_16);
				break;
			case 18:
				postSecondaryNews(Parameter.NEWS_OTHER_17);
				break;
			case 19:
				postSecondaryNews(Parameter.NEWS_OTHER_18);
				break;
			case 20:
				postSecondaryNews(Parameter.NEWS_OTHER_19);
				break;
			case 21:
				postSecondaryNews(Parameter.NEWS_OTHER_20);
				break;
			case 22:
				postSecondaryNews(Parameter.NEWS_OTHER_21);
				break;
			case 23:
				postSecondaryNews(Parameter.NEWS_OTHER_22);
				break;
			case 24:
				postSecondaryNews(Parameter.NEWS_OTHER_23);
				break;
			case 25:
				postSecondaryNews(Parameter.NEWS_OTHER_24);
				break;
			case 26:
				postSecondaryNews(Parameter.NEWS_OTHER_25);
				break;
			case 27:
				postSecondaryNews(Parameter.NEWS_OTHER_26);
				break;
			case 28:
				postSecondaryNews(Parameter.NEWS_OTHER_27);
				break;
			case 29:
				postSecondaryNews(Parameter.NEWS_OTHER_28);
				break;
			case 30:
				postSecondaryNews(Parameter.NEWS_OTHER_29);
				break;
			case 31:
				postSecondaryNews(Parameter.NEWS_OTHER_30);
				break;
			case 32:
				postSecondaryNews(Parameter.NEWS_OTHER_31);
				break;
			case 33:
				postSecondaryNews(Parameter.NEWS_OTHER_32);
				break;
			case 34:
				postSecondaryNews(Parameter.NEWS_OTHER_33);
				break;
			case 35:
				postSecondaryNews(Parameter.NEWS_OTHER_34);
				break;
			case 36:
				postSecondaryNews(Parameter.NEWS_OTHER_35);
				break;
			case 37:
				postSecondaryNews(Parameter.NEWS_OTHER_36);
				break;
			case 38:
				postSecondaryNews(Parameter.NEWS_OTHER_37);
				break;
			case 39:
				postSecondaryNews(Parameter.NEWS_OTHER_38);
				break;
			case 40:
				postSecondaryNews(Parameter.NEWS_OTHER_39);
				break;
			case 41:
				postSecondaryNews(Parameter.NEWS_OTHER_40);
				break;
			case 42:
				postSecondaryNews(Parameter.NEWS_OTHER_41);
				break;
			case 43:
				postSecondaryNews(Parameter.NEWS_OTHER_42);
				break;
			case 44:
				postSecondaryNews(Parameter.NEWS_OTHER_43);
				break;
			case 45:
				postSecondaryNews(Parameter.NEWS_OTHER_44);
				break;
			case 46:
				postSecondaryNews(Parameter.NEWS_OTHER_45);
				break;
			case 47:
				postSecondaryNews(Parameter.NEWS_OTHER_46);
				break;
			case 48:
				postSecondaryNews(Parameter.NEWS_OTHER_47);
				break;
			case 49:
				postSecondaryNews(Parameter.NEWS_OTHER_48);
				break;
			case 50:
				postSecondaryNews(Parameter.NEWS_OTHER_49);
				break;
			case 51:
				postSecondaryNews(Parameter.NEWS_OTHER_50);
				break;
			case 52:
				postSecondaryNews(Parameter.NEWS_OTHER_51);
				break;
			case 53:
				postSecondaryNews(Parameter.NEWS_OTHER_52);
				break;
			}
		}
	}
	
	/// <summary>
	/// Only takes effect once the counter has reached the flash phase; earlier calls are ignored.
	/// The flag is cleared when the story ends.
	/// </summary>
	public void close() {
		if(aMainCounter >= Parameter.NEWS_MAIN_MOVE_DELAY) {
			bClose = true;
		}
	}
	
	//Update the pull-down menu
	private void updateAgentProfile() {
		// An open card gets a fresh report and text, then slides right 2.5 per frame until within
		// 2 units of the news box x, and is pinned at news box x − 1. The other card retracts; a
		// closed card retracts as well.
		if(bIsBlue) {
			blueAgentReports();
			// The report is rebuilt just above, so the displayed profit reflects any reset made by
			// blueAgentReports this frame.
			aAgentBlueStatus.text = blueWarStat +
				"\n" + GameLoop.lNation.governmentStatus +
				"贿赂花费  $" + GameLoop.lNation.amountBribed + "M" +
				"\n用于清除的金额： $" + GameLoop.lNation.amountEliminated + " M" +
				"\n\n" + "武器: " + blueCurrentWeapon + "\n" + "种类" + blueWeaponType + "\n" + blueWeaponStat + 
				"\n从当前武器中获得的利润: $" + GameLoop.factory.gainedMoneyFromBlue + " M" + 
				"\n\n" + GameLoop.lNation.populationStatus +
				"在媒体花费的资金: $" + GameLoop.lNation.amountMediaFunded + "M" +
				"\n受媒体宣传影响的百分比：" + GameLoop.lNation.getIndoctrinated() + "%" +
				"\n激进:" + blueRadicals;
			
			if(aAgentBlueObject.transform.position.x < tmpPositionMainNews.x - 2) {
				aAgentBlueObject.transform.Translate(2.5f, 0, 0);		
			} else {
				tmpPositionAgentBlue.x = tmpPositionMainNews.x - 1f;
				aAgentBlueObject.transform.position = tmpPositionAgentBlue;
			}
			
			if(aAgentRedObject.transform.position.x > GameLoop.topUI.transform.position.x - 125f) {
				aAgentRedObject.transform.Translate(-2.5f, 0, 0);			
			} else {
				tmpPositionAgentRed.x = GameLoop.topUI.transform.position.x - 130f;
				aAgentRedObject.transform.position = tmpPositionAgentRed;
			}
		} else if(aAgentBlueObject.transform.position.x > GameLoop.topUI.transform.position.x - 125f) {
			aAgentBlueObject.transform.Translate(-2.5f, 0, 0);			
		} else {
			tmpPositionAgentBlue.x = GameLoop.topUI.transform.position.x - 130f;
			aAgentBlueObject.transform.position = tmpPositionAgentBlue;
		}
		
		if(bIsRed) {
			redAgentReports();
			// Same layout as the blue card, filled from rNation and the red report fields.
			aAgentRedStatus.text = redWarStat +
				"\n" + GameLoop.rNation.governmentStatus +
				"贿赂花费  $" + GameLoop.rNation.amountBribed + "M" +
				"\n用于清除的金额： $" + GameLoop.rNation.amountEliminated + " M" +
				"\n\n" + "武器: " + redCurrentWeapon + "\n" + "种类" + redWeaponType + "\n" + redWeaponStat + 
				"\n从当前武器中获得的利润: $" + GameLoop.factory.gainedMoneyFromRed + " M" + 
				"\n\n" + GameLoop.rNation.populationStatus +
				"在媒体花费的资金: $" + GameLoop.rNation.amountMediaFunded + "M" +
				"\n受媒体宣传影响的百分比：" + GameLoop.rNation.getIndoctrinated() + "%" +
				"\n激进:" + redRadicals;
			
			if(aAgentRedObject.transform.position.x < tmpPositionMainNews.x - 2) {
				aAgentRedObject.transform.Translate(2.5f, 0, 0);		
			} else {
				tmpPositionAgentRed.x = tmpPositionMainNews.x - 1f;
				aAgentRedObject.transform.position = tmpPositionAgentRed;
			}
			
			if(aAgentBlueObject.transform.position.x > GameLoop.topUI.transform.position.x - 125f) {
				aAgentBlueObject.transform.Translate(-2.5f, 0, 0);			
			} else {
				tmpPositionAgentBlue.x = GameLoop.topUI.transform.position.x - 130f;
				aAgentBlueObject.transform.position = tmpPositionAgentBlue;
			}
		} else if(aAgentRedObject.transform.position.x > GameLoop.topUI.transform.position.x - 125f) {
			aAgentRedObject.transform.Translate(-2.5f, 0, 0);			
		} else {
			tmpPositionAgentRed.x = GameLoop.topUI.transform.position.x - 130f;
			aAgentRedObject.transform.position = tmpPositionAgentRed;
		}
	}
	
	/// <summary>
	/// Toggles the chosen side and closes the other. For example, with blue open, passing true
	/// closes both, while passing false opens red and closes blue. The highlights then mirror the
	/// flags.
	/// </summary>
	public void openAgentProfile(bool pIsBlue) {
		if(pIsBlue) {
			if(bIsBlue) {
				bIsBlue = false;
			} else {
				bIsBlue = true;
			}
			bIsRed = false;
		} else {
			if(bIsRed) {
				bIsRed = false;
			} else {
				bIsRed = true;
			}
			bIsBlue = false;
		}
		
		AgentBlueHighLight.enabled = bIsBlue;
		AgentRedHighLight.enabled = bIsRed;
	}
	
	public void deselectAgentProfile() {
		// The chained assignment clears both selection flags and both highlight renderers.
		bIsBlue = bIsRed = AgentRedHighLight.enabled = AgentBlueHighLight.enabled = false;
	}
	
	/// <summary>
	/// Turns both highlights on and starts both flashing, whatever the current selection.
	/// </summary>
	public void highLightSelections() {
		AgentBlueHighLight.enabled = AgentRedHighLight.enabled = true;
		GameLoop.flash(AgentBlueHighLight);
		GameLoop.flash(AgentRedHighLight);
	}
	
	public void resetHighLightSelections() {
		// The highlights are hidden only when no card is open and both flashes have ended, so an
		// open card keeps its highlight.
		if(!bIsBlue && !bIsRed && GameLoop.hasFlashStopped(AgentBlueHighLight) && GameLoop.hasFlashStopped(AgentRedHighLight)) {
			AgentBlueHighLight.enabled = AgentRedHighLight.enabled = false;
		}
	}
	
	/// <summary>
	/// close() starts the headline's retraction if it is flashing; the main text, title logo,
	/// ticker text and ticker logo are then hidden.
	/// </summary>
	public void gameOver() {
		close();
		GameObject.Find("SecondaryNewsLogo").renderer.enabled = false;
		aMainNewsObject.renderer.enabled = false;
		aMainNewsLogoObject.renderer.enabled = false;
		aSecondaryNewsObject.renderer.enabled = false;
	}
	
	//Update Blue Agent's status
	private void blueAgentReports() {
		// No interest gives "None". A competitor deal shows fixed text and zeroes the profit from
		// blue; otherwise the factory's left weapon name is shown.
		if(calculatedBlueWI <= 0) {
			blueCurrentWeapon = "None";
		} else {
			if(GameLoop.lNation.bDealCompetitor) {
				blueCurrentWeapon = "Manufactured by Competitor";
				GameLoop.factory.gainedMoneyFromBlue = 0;
			} else {
				blueCurrentWeapon = GameLoop.factory.aLWeapon.aName;
			}
		}
		
		// Tiers: 65+ high, 45–64 medium, 16–44 low, 15 or less none; e.g. 15 gives none and 16
		// gives low.
		if(calculatedBlueWI >= 65) {
			blueWeaponStat = Parameter.AGENT_WEAPON_HIGH;
		} else if(calculatedBlueWI >= 45) {
			blueWeaponStat = Parameter.AGENT_WEAPON_MEDIUM;
		} else if(calculatedBlueWI > 15) {
			blueWeaponStat = Parameter.AGENT_WEAPON_LOW;
		} else {
			blueWeaponStat = Parameter.AGENT_WEAPON_NONE;
		}
		
		// If blue has no interest, the war stat is equal when red also has none and very low
		// otherwise. If only red has none, blue is very high. With both active, weapon type
		// decides first (higher type gives very high, lower gives very low) and firepower breaks
		// ties.
		if (calculatedBlueWI <= 0) {
			blueWeaponType = "N/A";
			GameLoop.factory.gainedMoneyFromBlue = 0;
			if(calculatedRedWI <= 0) {
				blueWarStat = Parameter.AGENT_WAR_EQUAL;
			} else {
				blueWarStat = Parameter.AGENT_WAR_VERY_LOW;
			}
		} else {
			if(calculatedRedWI <= 0) {
				blueWarStat = Parameter.AGENT_WAR_VERY_HIGH;
			} else {
				if(GameLoop.lNation.aWeapon.aType > GameLoop.rNation.aWeapon.aType) {
					blueWarStat = Parameter.AGENT_WAR_VERY_HIGH;
				} else if (GameLoop.lNation.aWeapon.aType < GameLoop.rNation.aWeapon.aType) {
					blueWarStat = Parameter.AGENT_WAR_VERY_LOW;
				} else if(GameLoop.lNation.aWeapon.aFirePower > GameLoop.rNation.aWeapon.aFirePower) {
					blueWarStat = Parameter.AGENT_WAR_HIGH;
				} else if(GameLoop.lNation.aWeapon.aFirePower == GameLoop.rNation.aWeapon.aFirePower) {
					blueWarStat = Parameter.AGENT_WAR_EQUAL;
				} else if (GameLoop.lNation.aWeapon.aFirePower < GameLoop.rNation.aWeapon.aFirePower) {
					blueWarStat = Parameter.AGENT_WAR_LOW;
				}
			}

			// Label chosen from the factory's left weapon type; a type matching no case keeps the
			// previous label.
			switch(GameLoop.factory.aLWeapon.aType) {
			case Parameter.PISTOL: 
				blueWeaponType = "手枪";
				break;
			case Parameter.RIFLE:
				blueWeaponType = "步枪/自动";
				break;
			case Parameter.ARMORED_VEHICLES:
				blueWeaponType = "装甲车辆";
				break;
			case Parameter.HELICOPTER:
				blueWeaponType = "直升机";
				break;
			case Parameter.AIRCRAFT:
				blueWeaponType = "飞机";
				break;
			case Parameter.MISSILE:
				blueWeaponType = "导弹";
				break;
			case Parameter.WMD:
				blueWeaponType = "WMD";
				break;
			}
		}
		
		// Tiers by the indoctrinated percentage: 85+ extreme, 65–84 high, 45–64 medium, 10–44 low,
		// under 10 none.
		if(GameLoop.lNation.getIndoctrinated() >= 85) {
			blueRadicals = Parameter.AGENT_RADICAL_EXTREAM;
		} else if(GameLoop.lNation.getIndoctrinated() >= 65) {
			blueRadicals = Parameter.AGENT_RADICAL_HIGH;
		} else if(GameLoop.lNation.getIndoctrinated() >= 45) {
			blueRadicals = Parameter.AGENT_RADICAL_MEDIUM;
		} else if(GameLoop.lNation.getIndoctrinated() >= 10) {
			blueRadicals = Parameter.AGENT_RADICAL_LOW;
		} else {
			blueRadicals = Parameter.AGENT_RADICAL_NONE;
		}
	}
	
	//Update Red Agent's status report
	private void redAgentReports() {
		// Mirrors blueAgentReports with the sides swapped, using rNation, aRWeapon and
		// gainedMoneyFromRed.
		if(calculatedRedWI <= 0) {
			redCurrentWeapon = "None";
		} else {
			if(GameLoop.rNation.bDealCompetitor) {
				redCurrentWeapon = "对手的产品";
				GameLoop.factory.gainedMoneyFromRed = 0;
			} else {
				redCurrentWeapon = GameLoop.factory.aRWeapon.aName;
			}
		}

		if(calculatedRedWI >= 65) {
			redWeaponStat = Parameter.AGENT_WEAPON_HIGH;
		} else if(calculatedRedWI >= 45) {
			redWeaponStat = Parameter.AGENT_WEAPON_MEDIUM;
		} else if(calculatedRedWI > 15) {
			redWeaponStat = Parameter.AGENT_WEAPON_LOW;
		} else {
			redWeaponStat = Parameter.AGENT_WEAPON_NONE;
		}
		
		// The war-stat rules are the mirror of blue's, so the two cards show opposite results:
		// very high against very low, high against low, and equal on both when neither side has
		// interest or firepower ties.
		if (calculatedRedWI <= 0) {
			redWeaponType = "N/A";
			GameLoop.factory.gainedMoneyFromRed = 0;
			if(calculatedBlueWI <= 0) {
				redWarStat = Parameter.AGENT_WAR_EQUAL;
			} else {
				redWarStat = Parameter.AGENT_WAR_VERY_LOW;
			}
		} else {
			if(calculatedBlueWI <= 0) {
				redWarStat = Parameter.AGENT_WAR_VERY_HIGH;
			} else {
				if(GameLoop.rNation.aWeapon.aType > GameLoop.lNation.aWeapon.aType) {
					redWarStat = Parameter.AGENT_WAR_VERY_HIGH;
				} else if (GameLoop.rNation.aWeapon.aType < GameLoop.lNation.aWeapon.aType) {
					redWarStat = Parameter.AGENT_WAR_VERY_LOW;
				} else if(GameLoop.rNation.aWeapon.aFirePower > GameLoop.lNation.aWeapon.aFirePower) {
					redWarStat = Parameter.AGENT_WAR_HIGH;
				} else if(GameLoop.rNation.aWeapon.aFirePower == GameLoop.lNation.aWeapon.aFirePower) {
					redWarStat = Parameter.AGENT_WAR_EQUAL;
				} else if (GameLoop.rNation.aWeapon.aFirePower < GameLoop.lNation.aWeapon.aFirePower) {
					redWarStat = Parameter.AGENT_WAR_LOW;
				}
			}
			
			switch(GameLoop.factory.aRWeapon.aType) {
			case Parameter.PISTOL: 
				redWeaponType = "手枪";
				break;
			case Parameter.RIFLE:
				redWeaponType = "步枪/自动";
				break;
			case Parameter.ARMORED_VEHICLES:
				redWeaponType = "装甲车辆";
				break;
			case Parameter.HELICOPTER:
				redWeaponType = "直升机";
				break;
			case Parameter.AIRCRAFT:
				redWeaponType = "飞机";
				break;
			case Parameter.MISSILE:
				redWeaponType = "导弹";
				break;
			case Parameter.WMD:
				redWeaponType = "WMD";
				break;
			}
		}
		
		if(GameLoop.rNation.getIndoctrinated() >= 85) {
			redRadicals = Parameter.AGENT_RADICAL_EXTREAM;
		} else if(GameLoop.rNation.getIndoctrinated() >= 65) {
			redRadicals = Parameter.AGENT_RADICAL_HIGH;
		} else if(GameLoop.rNation.getIndoctrinated() >= 45) {
			redRadicals = Parameter.AGENT_RADICAL_MEDIUM;
		} else if(GameLoop.rNation.getIndoctrinated() >= 10) {
			redRadicals = Parameter.AGENT_RADICAL_LOW;
		} else {
			redRadicals = Parameter.AGENT_RADICAL_NONE;
		}
	}
}
