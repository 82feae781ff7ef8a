/*
 * Runs a single pending news event shared by both nations. Either calculateForGovernment or the
 * radical-attack roll arms the event through setEvent, and updateStatus then counts calls until
 * the event's deadline passes. When it fires, updateStatus posts the news, plays a sound chosen by
 * the event flags, and applies the stored population and government changes to the nation picked
 * by aBIsR. It then returns to idle through reset. Only one event can be pending at a time, so
 * requests from either nation are ignored until it fires, and init must run first to supply the
 * images.
 */
using UnityEngine;

public class Events : MonoBehaviour {
	/// <summary>
	/// Set by setEvent and cleared only by reset. While it is true, calculateForGovernment and both
	/// radical-attack checks refuse to arm another event.
	/// </summary>
	private bool bEventUpcoming;
	/// <summary>
	/// aMonthCounter counts updateStatus calls since the event was armed, and the event fires once
	/// it exceeds aDeadLine. The two value fields keep the last roll drawn in
	/// calculateForGovernment.
	/// </summary>
	private int aMonthCounter, aDeadLine, aCurrentBribeValue, aCurrentEliminateValue;
	/// <summary>
	/// True when the pending event's effects land on rNation, false for lNation. The selectors also
	/// read it to choose between the R_ and L_ texts and the red and blue images.
	/// </summary>
	private bool aBIsR;
	/// <summary>
	/// Texts of the pending event, copied in by setEvent and passed to the news calls when the
	/// event fires.
	/// </summary>
	private string aEventHeadline, aEventTitle, aEventDescription, aEventNews;
	private Material aEventImage;
	/// <summary>
	/// Signed amounts added to the target nation when the event fires. Government is changed only
	/// while it is above the surrender floor.
	/// </summary>
	private float aPopulationEffected, aGovernmentEffected;
	/// <summary>
	/// Last radical-attack roll. Only the value 1 starts an attack, and 0 means the nation was
	/// below the indoctrination threshold.
	/// </summary>
	private int radicalAttackValue;
	
	/// <summary>
	/// Image pairs for each event kind: red for events aimed at rNation and blue for lNation, all
	/// supplied once through init.
	/// </summary>
	private Material eventRedBribe;
	private Material eventBlueBribe;

	private Material eventRedBlackMail;
	private Material eventBlueBlackMail;

	private Material eventRedFraud;
	private Material eventBlueFraud;
	
	private Material eventRedCorruption;
	private Material eventBlueCorruption;

	private Material eventRedAssasination;
	private Material eventBlueAssasination;

	private Material eventRedSabotage;
	private Material eventBlueSabotage;
	
	private Material eventRedCoup;
	private Material eventBlueCoup;

	private Material eventRedTerror;
	private Material eventBlueTerror;

	/// <summary>
	/// Kind flags of the pending event, set by whichever code armed it. updateStatus reads them
	/// only to pick the sound, and reset clears all of them.
	/// </summary>
	public bool bBribe;
	public bool bBlackMail;
	public bool bFraud;
	public bool bCorruption;
	public bool bAssasination;
	public bool bSabotage;
	public bool bCoup;
	public bool bTerror;

	public Events() {

	}

	/// <summary>
	/// Stores the sixteen images and clears the counters and flags. Every setEvent call hands one
	/// of these images to the news when the event fires, so this must run before any event can be
	/// armed.
	/// </summary>
	public void init(Material eventRedBribe, Material eventBlueBribe, 
	                 Material eventRedBlackMail, Material eventBlueBlackMail,
	                 Material eventRedFraud, Material eventBlueFraud,
	                 Material eventRedCorruption, Material eventBlueCorruption,
	                 Material eventRedAssasination, Material eventBlueAssasination,
	                 Material eventRedSabotage, Material eventBlueSabotage,
	                 Material eventRedCoup, Material eventBlueCoup,
	                 Material eventRedTerror, Material eventBlueTerror) {
		aMonthCounter = aDeadLine = 0;
		bEventUpcoming = false;

		this.eventRedBribe = eventRedBribe;
		this.eventBlueBribe = eventBlueBribe;

		this.eventRedBlackMail = eventRedBlackMail;
		this.eventBlueBlackMail = eventBlueBlackMail;

		this.eventRedFraud = eventRedFraud;
		this.eventBlueFraud = eventBlueFraud;

		this.eventRedCorruption = eventRedCorruption;
		this.eventBlueCorruption = eventBlueCorruption;

		this.eventRedAssasination = eventRedAssasination;
		this.eventBlueAssasination = eventBlueAssasination;

		this.eventRedSabotage = eventRedSabotage;
		this.eventBlueSabotage = eventBlueSabotage;

		this.eventRedCoup = eventRedCoup;
		this.eventBlueCoup = eventBlueCoup;

		this.eventRedTerror = eventRedTerror;
		this.eventBlueTerror = eventBlueTerror;

		bBribe = false;
		bBlackMail = false;
		bFraud = false;
		bCorruption = false;
		bAssasination = false;
		bSabotage = false;
		bCoup = false;
		bTerror = false;
	}

	/// <summary>
	/// Returns to idle after an event fires. The texts and amounts are left in place, but the next
	/// setEvent overwrites all of them before they are read again.
	/// </summary>
	private void reset() {
		aMonthCounter = aDeadLine = 0;
		bEventUpcoming = false;
		bBribe = bBlackMail = bFraud = bCorruption = bAssasination = bSabotage = bCoup = bTerror = false;
	}

	/// <summary>
	/// Each call first gives both nations a chance of a radical attack, then advances any pending
	/// event. An attack armed here is counted in the same call. With a deadline of 2, the counter
	/// goes 1, 2, 3 over three calls, and the event fires on the third call, counting the one that
	/// created it.
	/// </summary>
	public void updateStatus() {
		checkForRadicalActivity();

		if (bEventUpcoming) {
			aMonthCounter ++;
			// The comparison is strictly greater, so an event armed by calculateForGovernment with
			// deadline D fires on the (D+1)th later call, and a deadline of 0 fires on the very
			// next call.
			if (aMonthCounter > aDeadLine) {
				// show consequences

				GameLoop.news.postSecondaryNews(aEventNews);
				GameLoop.news.postMainNews(aEventDescription, aEventTitle, aEventImage, aEventHeadline);

				// Every code path that arms an event sets exactly one kind flag, so exactly one of
				// these three sounds plays.
				if (bBribe || bBlackMail || bFraud || bCorruption) {
					SoundSystem.eventBribe();
				}
				if (bAssasination || bSabotage || bCoup) {
					SoundSystem.eventElimination();
				}
				if (bTerror) {
					SoundSystem.eventProgaganda();
				}
				// calculate effects from the event
				if (aBIsR) {
					// A government already at or below the surrender floor is left unchanged.
					// Otherwise a drop that would reach the floor stops on it: with a floor of 10,
					// a government of 15 and an effect of -8, the result is 10, not 7. A rise is
					// capped at the maximum instead.
					if (GameLoop.rNation.aGovernment > Parameter.SURRENDER_MIN_GOVERNMENT) {
						if (GameLoop.rNation.aGovernment + aGovernmentEffected <= Parameter.SURRENDER_MIN_GOVERNMENT) {
							GameLoop.rNation.aGovernment = Parameter.SURRENDER_MIN_GOVERNMENT;
						} else {
							GameLoop.rNation.aGovernment += aGovernmentEffected;
						}
						if (GameLoop.rNation.aGovernment > Parameter.NATION_GOVERNMENT_MAX) {
							GameLoop.rNation.aGovernment = Parameter.NATION_GOVERNMENT_MAX;
						}
					}

					// Population has no condition on its old value. The change is always added,
					// then clamped into the minimum to maximum range.
					GameLoop.rNation.aPopulation += aPopulationEffected;
					if (GameLoop.rNation.aPopulation > Parameter.NATION_POPULATION_MAX) {
						GameLoop.rNation.aPopulation = Parameter.NATION_POPULATION_MAX;
					}
					if (GameLoop.rNation.aPopulation < Parameter.NATION_POPULATION_MIN) {
						GameLoop.rNation.aPopulation = Parameter.NATION_POPULATION_MIN;
					}
				} else {
					if (GameLoop.lNation.aGovernment > Parameter.SURRENDER_MIN_GOVERNMENT) {
						if (GameLoop.lNation.aGovernment + aGovernmentEffected <= Parameter.SURRENDER_MIN_GOVERNMENT) {
							GameLoop.lNation.aGovernment = Parameter.SURRENDER_MIN_GOVERNMENT;
						} else {
							GameLoop.lNation.aGovernment += aGovernmentEffected;
						}
						if (GameLoop.lNation.aGovernment > Parameter.NATION_GOVERNMENT_MAX) {
							GameLoop.lNation.aGovernment = Parameter.NATION_GOVERNMENT_MAX;
						}
					}

					GameLoop.lNation.aPopulation += aPopulationEffected;
					if (GameLoop.lNation.aPopulation > Parameter.NATION_POPULATION_MAX) {
						GameLoop.lNation.aPopulation = Parameter.NATION_POPULATION_MAX;
					}
					if (GameLoop.lNation.aPopulation < Parameter.NATION_POPULATION_MIN) {
						GameLoop.lNation.aPopulation = Parameter.NATION_POPULATION_MIN;
					}
				}
				// anything applied here need to be reset before checking another event for the same country
				reset();
			}
		}
	}

	/// <summary>
	/// Arms an event for the government chosen by bIsR, based on the player's click values.
	/// Eliminate takes precedence when both values are positive, and nothing happens when neither
	/// is. Unity's integer Random.Range excludes its upper bound. With a click value of 3 and an
	/// interval of 5, the roll is 3 to 7, and the bribe selector would match only 5.
	/// </summary>
	public void calculateForGovernment(int pBribeClicked, int pEliminateClicked, bool bIsR) {
		if (!bEventUpcoming) { // there should only be one event happening at any time from the same nation
			// Stored even when the roll selects nothing, because the selectors read it to choose
			// the red or blue texts and images.
			aBIsR = bIsR;									 
			if (pEliminateClicked > 0) {
				// the player clicked on the redeem, need some calcultation
				aCurrentEliminateValue = Random.Range(pEliminateClicked, pEliminateClicked + Parameter.ELIMINATE_EVENT_INTERVAL);
				selectEliminateEvent(aCurrentEliminateValue);			
			} else if (pBribeClicked > 0) {
				// the player clicked on the redeem, need some calcultation
				aCurrentBribeValue = Random.Range(pBribeClicked, pBribeClicked + Parameter.BRIBE_EVENT_INTERVAL);
				selectBribeEvent(aCurrentBribeValue);
			}
		}
	}

	/// <summary>
	/// Selects the bribe event.
	/// </summary>
	/// <param name="pEventNumber">The event number determines which event to be launched.</param>
	private void selectBribeEvent(int pEventNumber) {
		// Only the rolls 2, 5, 8, 10, 12 and 13 give a fixed event. Rolls 5 and 8 give the same
		// blackmail event, and 10, 12 and 13 the same fraud event. Any roll above 16 gives the
		// corruption event; 14 to 16 and every other unlisted value arm nothing.
		if (aBIsR) {
			switch (pEventNumber) {
			case 2:
				// bribe prime minister
				setEvent(
					Parameter.R_EVENT_SCANDEL_LV1_HEADLINE,
					Parameter.EVENT_SCANDEL_LV1_TITLE,
					Parameter.R_EVENT_SCANDEL_LV1_DESCRIB, 
					eventRedBribe,
					Parameter.R_EVENT_SCANDEL_LV1_NEWS,
					Parameter.EVENT_SCANDEL_LV1_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV1_POPULATION, 
					Parameter.EVENT_SCANDEL_LV1_GOVERNMENT
					);
				bBribe = true;
				break;
			case 5:
				// blackmail government official
				setEvent(
					Parameter.R_EVENT_SCANDEL_LV2_HEADLINE,
					Parameter.EVENT_SCANDEL_LV2_TITLE,
					Parameter.R_EVENT_SCANDEL_LV2_DESCRIB, 
					eventRedBlackMail,
					Parameter.R_EVENT_SCANDEL_LV2_NEWS,
					Parameter.EVENT_SCANDEL_LV2_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV2_POPULATION, 
					Parameter.EVENT_SCANDEL_LV2_GOVERNMENT
					);
				bBlackMail = true;
				break;
			case 8:
				// blackmail government official
				setEvent(
					Parameter.R_EVENT_SCANDEL_LV2_HEADLINE,
					Parameter.EVENT_SCANDEL_LV2_TITLE,
					Parameter.R_EVENT_SCANDEL_LV2_DESCRIB, 
					eventRedBlackMail,
					Parameter.R_EVENT_SCANDEL_LV2_NEWS,
					Parameter.EVENT_SCANDEL_LV2_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV2_POPULATION, 
					Parameter.EVENT_SCANDEL_LV2_GOVERNMENT
					);
				bBlackMail = true;
				break;
			case 10:
				// defraud assets
				setEvent(
					Parameter.R_EVENT_SCANDEL_LV3_HEADLINE,
					Parameter.EVENT_SCANDEL_LV3_TITLE,
					Parameter.R_EVENT_SCANDEL_LV3_DESCRIB, 
					eventRedFraud,
					Parameter.R_EVENT_SCANDEL_LV3_NEWS,
					Parameter.EVENT_SCANDEL_LV3_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV3_POPULATION, 
					Parameter.EVENT_SCANDEL_LV3_GOVERNMENT
					);
				bFraud = true;
				break;
				// defraud assets
			case 12:
				setEvent(
					Parameter.R_EVENT_SCANDEL_LV3_HEADLINE,
					Parameter.EVENT_SCANDEL_LV3_TITLE,
					Parameter.R_EVENT_SCANDEL_LV3_DESCRIB, 
					eventRedFraud,
					Parameter.R_EVENT_SCANDEL_LV3_NEWS,
					Parameter.EVENT_SCANDEL_LV3_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV3_POPULATION, 
					Parameter.EVENT_SCANDEL_LV3_GOVERNMENT
					);
				bFraud = true;
				break;
				// defraud assets
			case 13:
				setEvent(
					Parameter.R_EVENT_SCANDEL_LV3_HEADLINE,
					Parameter.EVENT_SCANDEL_LV3_TITLE,
					Parameter.R_EVENT_SCANDEL_LV3_DESCRIB, 
					eventRedFraud,
					Parameter.R_EVENT_SCANDEL_LV3_NEWS,
					Parameter.EVENT_SCANDEL_LV3_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV3_POPULATION, 
					Parameter.EVENT_SCANDEL_LV3_GOVERNMENT
					);
				bFraud = true;
				break;
			default:
				// nothing happens, end the function and wait for the next turn if there is still chance to do this again
				aDeadLine = Parameter.EVENT_NONE_DEADLINE;
				break;
			}
			// This check runs after the switch, so for a roll above 16 the default branch has
			// already set the deadline. setEvent then replaces it with this event's own deadline.
			if (pEventNumber > 16) {
				// general scandel
				setEvent(
					Parameter.R_EVENT_SCANDEL_LV4_HEADLINE,
					Parameter.EVENT_SCANDEL_LV4_TITLE,
					Parameter.R_EVENT_SCANDEL_LV4_DESCRIB, 
					eventRedCorruption,
					Parameter.R_EVENT_SCANDEL_LV4_NEWS,
					Parameter.EVENT_SCANDEL_LV4_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV4_POPULATION, 
					Parameter.EVENT_SCANDEL_LV4_GOVERNMENT
					);
				bCorruption = true;
			}
		} else {
			// Uses the same roll numbers and events as the branch above, with the L_ texts and
			// blue images.
			switch (pEventNumber) {
			case 2:
				// bribe prime minister
				setEvent(
					Parameter.L_EVENT_SCANDEL_LV1_HEADLINE,
					Parameter.EVENT_SCANDEL_LV1_TITLE,
					Parameter.L_EVENT_SCANDEL_LV1_DESCRIB, 
					eventBlueBribe,
					Parameter.L_EVENT_SCANDEL_LV1_NEWS,
					Parameter.EVENT_SCANDEL_LV1_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV1_POPULATION, 
					Parameter.EVENT_SCANDEL_LV1_GOVERNMENT
					);
				bBribe = true;
				break;
			case 5:
				// blackmail government official
				setEvent(
					Parameter.L_EVENT_SCANDEL_LV2_HEADLINE,
					Parameter.EVENT_SCANDEL_LV2_TITLE,
					Parameter.L_EVENT_SCANDEL_LV2_DESCRIB, 
					eventBlueBlackMail,
					Parameter.L_EVENT_SCANDEL_LV2_NEWS,
					Parameter.EVENT_SCANDEL_LV2_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV2_POPULATION, 
					Parameter.EVENT_SCANDEL_LV2_GOVERNMENT
					);
				bBlackMail = true;
				break;
			case 8:
				// blackmail government official
				setEvent(
					Parameter.L_EVENT_SCANDEL_LV2_HEADLINE,
					Parameter.EVENT_SCANDEL_LV2_TITLE,
					Parameter.L_EVENT_SCANDEL_LV2_DESCRIB, 
					eventBlueBlackMail,
					Parameter.L_EVENT_SCANDEL_LV2_NEWS,
					Parameter.EVENT_SCANDEL_LV2_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV2_POPULATION, 
					Parameter.EVENT_SCANDEL_LV2_GOVERNMENT
					);
				bBlackMail = true;
				break;
			case 10:
				// defraud assets
				setEvent(
					Parameter.L_EVENT_SCANDEL_LV3_HEADLINE,
					Parameter.EVENT_SCANDEL_LV3_TITLE,
					Parameter.L_EVENT_SCANDEL_LV3_DESCRIB, 
					eventBlueFraud,
					Parameter.L_EVENT_SCANDEL_LV3_NEWS,
					Parameter.EVENT_SCANDEL_LV3_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV3_POPULATION, 
					Parameter.EVENT_SCANDEL_LV3_GOVERNMENT
					);
				bFraud = true;
				break;
				// defraud assets
			case 12:
				setEvent(
					Parameter.L_EVENT_SCANDEL_LV3_HEADLINE,
					Parameter.EVENT_SCANDEL_LV3_TITLE,
					Parameter.L_EVENT_SCANDEL_LV3_DESCRIB, 
					eventBlueFraud,
					Parameter.L_EVENT_SCANDEL_LV3_NEWS,
					Parameter.EVENT_SCANDEL_LV3_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV3_POPULATION, 
					Parameter.EVENT_SCANDEL_LV3_GOVERNMENT
					);
				bFraud = true;
				break;
				// defraud assets
			case 13:
				setEvent(
					Parameter.L_EVENT_SCANDEL_LV3_HEADLINE,
					Parameter.EVENT_SCANDEL_LV3_TITLE,
					Parameter.L_EVENT_SCANDEL_LV3_DESCRIB, 
					eventBlueFraud,
					Parameter.L_EVENT_SCANDEL_LV3_NEWS,
					Parameter.EVENT_SCANDEL_LV3_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV3_POPULATION, 
					Parameter.EVENT_SCANDEL_LV3_GOVERNMENT
					);
				bFraud = true;
				break;
			default:
				// nothing happens, end the function and wait for the next turn if there is still chance to do this again
				aDeadLine = Parameter.EVENT_NONE_DEADLINE;
				break;
			}
			// Runs after the default branch, just as in the red branch, so corruption overrides
			// its deadline.
			if (pEventNumber > 16) {
				// general scandel
				setEvent(
					Parameter.L_EVENT_SCANDEL_LV4_HEADLINE,
					Parameter.EVENT_SCANDEL_LV4_TITLE,
					Parameter.L_EVENT_SCANDEL_LV4_DESCRIB, 
					eventBlueCorruption,
					Parameter.L_EVENT_SCANDEL_LV4_NEWS,
					Parameter.EVENT_SCANDEL_LV4_DEADLINE, 
					Parameter.EVENT_SCANDEL_LV4_POPULATION, 
					Parameter.EVENT_SCANDEL_LV4_GOVERNMENT
					);
				bCorruption = true;
			}
		}
	}

	/// <summary>
	/// Selects the eliminate event.
	/// </summary>
	/// <param name="pEventNumber">The event number determines which event to launch.</param>
	private void selectEliminateEvent(int pEventNumber) {
		// Only the rolls 2, 4 and 6 arm an event: assassination, sabotage and coup. Every other
		// value arms nothing, including the odd numbers in between. Unlike the bribe selector,
		// there is no branch for high rolls.
		if (aBIsR) {
			switch (pEventNumber) {
			case 2:
				// assasination
				setEvent(
					Parameter.R_EVENT_ELIMINATE_LV1_HEADLINE,
					Parameter.EVENT_ELIMINATE_LV1_TITLE,
					Parameter.R_EVENT_ELIMINATE_LV1_DESCRIB, 
					eventRedAssasination,
					Parameter.R_EVENT_ELIMINATE_LV1_NEWS,
					Parameter.EVENT_ELIMINATE_LV1_DEADLINE, 
					Parameter.EVENT_ELIMINATE_LV1_POPULATION, 
					Parameter.EVENT_ELIMINATE_LV1_GOVERNMENT
					);
				bAssasination = true;
				break;
			case 4:
				// sabotage
				setEvent(
					Parameter.R_EVENT_ELIMINATE_LV2_HEADLINE,
					Parameter.EVENT_ELIMINATE_LV2_TITLE,
					Parameter.R_EVENT_ELIMINATE_LV2_DESCRIB, 
					eventRedSabotage,
					Parameter.R_EVENT_ELIMINATE_LV2_NEWS,
					Parameter.EVENT_ELIMINATE_LV2_DEADLINE, 
					Parameter.EVENT_ELIMINATE_LV2_POPULATION, 
					Parameter.EVENT_ELIMINATE_LV2_GOVERNMENT
					);
				bSabotage = true;
				break;
			case 6:
				// coup
				setEvent(
					Parameter.R_EVENT_ELIMINATE_LV3_HEADLINE,
					Parameter.EVENT_ELIMINATE_LV3_TITLE,
					Parameter.R_EVENT_ELIMINATE_LV3_DESCRIB, 
					eventRedCoup,
					Parameter.R_EVENT_ELIMINATE_LV3_NEWS,
					Parameter.EVENT_ELIMINATE_LV3_DEADLINE, 
					Parameter.EVENT_ELIMINATE_LV3_POPULATION, 
					Parameter.EVENT_ELIMINATE_LV3_GOVERNMENT
					);
				bCoup = true;
				break;
			default:
				// nothing happens, end the function and wait for the next turn if there is still chance to do this again
				aDeadLine = Parameter.EVENT_NONE_DEADLINE;
				break;
			}
		} else {
			// Mirror of the branch above, using the L_ texts and blue images.
			switch (pEventNumber) {
			case 2:
				// assasination
				setEvent(
					Parameter.L_EVENT_ELIMINATE_LV1_HEADLINE,
					Parameter.EVENT_ELIMINATE_LV1_TITLE,
					Parameter.L_EVENT_ELIMINATE_LV1_DESCRIB, 
					eventBlueAssasination,
					Parameter.L_EVENT_ELIMINATE_LV1_NEWS,
					Parameter.EVENT_ELIMINATE_LV1_DEADLINE, 
					Parameter.EVENT_ELIMINATE_LV1_POPULATION, 
					Parameter.EVENT_ELIMINATE_LV1_GOVERNMENT
					);
				bAssasination = true;
				break;
			case 4:
				// sabotage
				setEvent(
					Parameter.L_EVENT_ELIMINATE_LV2_HEADLINE,
					Parameter.EVENT_ELIMINATE_LV2_TITLE,
					Parameter.L_EVENT_ELIMINATE_LV2_DESCRIB, 
					eventBlueSabotage,
					Parameter.L_EVENT_ELIMINATE_LV2_NEWS,
					Parameter.EVENT_ELIMINATE_LV2_DEADLINE, 
					Parameter.EVENT_ELIMINATE_LV2_POPULATION, 
					Parameter.EVENT_ELIMINATE_LV2_GOVERNMENT
					);
				bSabotage = true;
				break;
			case 6:
				// coup
				setEvent(
					Parameter.L_EVENT_ELIMINATE_LV3_HEADLINE,
					Parameter.EVENT_ELIMINATE_LV3_TITLE,
					Parameter.L_EVENT_ELIMINATE_LV3_DESCRIB, 
					eventBlueCoup,
					Parameter.L_EVENT_ELIMINATE_LV3_NEWS,
					Parameter.EVENT_ELIMINATE_LV3_DEADLINE, 
					Parameter.EVENT_ELIMINATE_LV3_POPULATION, 
					Parameter.EVENT_ELIMINATE_LV3_GOVERNMENT
					);
				bCoup = true;
				break;
			default:
				// nothing happens, end the function and wait for the next turn if there is still chance to do this again
				aDeadLine = Parameter.EVENT_NONE_DEADLINE;
				break;
			}
		}
	}

	/// <summary>
	/// Copies everything updateStatus needs when the event fires and marks it pending.
	/// aMonthCounter is not touched here, so counting starts from the zero left by init or reset.
	/// Callers set the kind flag afterwards, and the radical checks also set aBIsR.
	/// </summary>
	private void setEvent(string pEventHeadline, string pEventTitle, string pEventDescription, Material pEventImage, 
	                      string pEventNews, int pDeadLine, float pPopulationAffected, float pGovernmentAffected) {
		aEventHeadline = pEventHeadline;
		aEventTitle = pEventTitle;
		aEventDescription = pEventDescription;
		aEventImage = pEventImage;
		aEventNews = pEventNews;
		aDeadLine = pDeadLine;
		aPopulationEffected = pPopulationAffected;
		aGovernmentEffected = pGovernmentAffected;
		bEventUpcoming = true;
	}

	/// <summary>
	/// Rolls for a radical attack in each nation, red first. Below an indoctrination of 10 there is
	/// no roll. From 10 up, the roll runs from 1 to 103 minus the indoctrination, and only 1
	/// triggers an attack. At 10 that is a 1 in 93 chance, and at 50 a 1 in 53 chance.
	/// </summary>
	private void checkForRadicalActivity() {
		if (GameLoop.rNation.getIndoctrinated() >= 10) {
			radicalAttackValue = Random.Range(1, 104 - GameLoop.rNation.getIndoctrinated());
		} else {
			radicalAttackValue = 0;
		}
		if (radicalAttackValue == 1 && !bEventUpcoming) {
			// Indoctrination is lowered before the description is built, so the number appended to
			// the text is the reduced value.
			GameLoop.rNation.radicalAttackDecreasesIndoctrinated();
			setEvent(
				Parameter.R_EVENT_RADICAL_HEADLINE,
				Parameter.EVENT_RADICAL_TITLE,
				Parameter.R_EVENT_RADICAL_DESCRIB
				+ GameLoop.rNation.getIndoctrinated() + ".", 
				eventRedTerror,
				Parameter.R_EVENT_RADICAL_NEWS,
				Parameter.EVENT_RADICAL_DEADLINE, 
				Parameter.EVENT_RADICAL_POPULATION, 
				Parameter.EVENT_RADICAL_GOVERNMENT
				);
			bEventUpcoming = true;
			aBIsR = false; // blue nation have been attacked
			bTerror = true;
		}

		// The blue roll still happens after a red attack, but the pending check below then blocks
		// it, so at most one attack starts per call. A blue attack sets aBIsR true, so its effects
		// land on rNation.
		if (GameLoop.lNation.getIndoctrinated() >= 10) {
			radicalAttackValue = Random.Range(1, 104 - GameLoop.lNation.getIndoctrinated());
		} else {
			radicalAttackValue = 0;
		}
		if (radicalAttackValue == 1 && !bEventUpcoming) {
			GameLoop.lNation.radicalAttackDecreasesIndoctrinated();
			setEvent(
				Parameter.L_EVENT_RADICAL_HEADLINE,
				Parameter.EVENT_RADICAL_TITLE,
				Parameter.L_EVENT_RADICAL_DESCRIB
				+ GameLoop.lNation.getIndoctrinated() + ".", 
				eventBlueTerror,
				Parameter.L_EVENT_RADICAL_NEWS,
				Parameter.EVENT_RADICAL_DEADLINE, 
				Parameter.EVENT_RADICAL_POPULATION, 
				Parameter.EVENT_RADICAL_GOVERNMENT
				);
			bEventUpcoming = true;
			aBIsR = true;
			bTerror = true;
		}
	}


}
