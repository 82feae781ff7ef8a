/*
 * Simulates one of two nations the player sells weapons to: the left one, or the right one when
 * bIsR is set. It tracks government support, population mood, economy and weapon interest, and
 * mirrors them onto scene objects that it finds by name. init must run first: it creates the
 * nation's Weapon and People components, binds the side-specific windows, flags and labels, and
 * seeds the stats. updateStatus is the periodic tick that applies war damage and media funding,
 * refreshes the displays and may raise a purchase offer through offerDeal. hadWeaponSold turns a
 * sale into battlefield units, and the government and media handlers spend factory money to lift
 * the stats.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Reads and writes shared static state in GameLoop, such as factory money, the battlefield, the
/// other nation and the current view, so both nations and the factory affect one another through
/// it.
/// </summary>
public class Nation : MonoBehaviour {
	public AgentAnimation agent;
	public float aGovernment;
	public float aPopulation;
	public float aEconomy;
	public float aWeaponInterest;
	public Weapon aWeapon;
	public float aNetFirePower;
	/// <summary>
	/// Grows by the sold weapon's full fire power for each infantry unit revealed in hadWeaponSold,
	/// and offerDeal compares it with the other nation's value to size the competition bonus.
	/// </summary>
	public float aExpectedNetFirePower;
	public GameObject barracks;
	public List<Building> aBuildings;
	public bool bDealCompetitor;
	/// <summary>
	/// True for the right-hand nation; it picks which scene object names, battlefield lists,
	/// factory weapon slot and nuke flag this instance uses.
	/// </summary>
	public bool bIsR;
	private TextMesh aGovNumber;
	private TextMesh aPopNumber;
	private GameObject aBillboard;
	public BuildingProgress aGovernmentProgress;
	public BuildingProgress aPopulationProgress;
	public InterestProgress aWeaponInterestProgress;
	/// <summary>
	/// A displayedMaxWeaponInterest of 1 marks that no maximum has been captured yet;
	/// weaponIntrerestForAgentProfileUpdate fills it on its next call, and updateStatus resets both
	/// values when interest hits its floor.
	/// </summary>
	public float displayedWeaponInterest;
	public float displayedMaxWeaponInterest;
	public PopUp aPopUp;
	private Renderer highLightGov, highLightPop;
	public NationWindow govWindow;
	public NationWindow popWindow;
	private GameObject popScroller;
	private GameObject mediaFundingNumber;
	/// <summary>
	/// World-space x distance the funding scroller moves per funding step, derived in init from the
	/// positions of the min and max funding markers.
	/// </summary>
	private float popScrollerIncrement;
	private float incrementScroller;
	/// <summary>
	/// Largest territory loss reported since the last updateStatus, which uses it for the economy
	/// drop and then sets it back to zero.
	/// </summary>
	private float highestPercentageTerritoryLostThisMonth;
	private GameObject nationFlag, surrenderFlag;
	/// <summary>
	/// Heights captured in init: the raised height comes from the nation flag and the lowered
	/// height from the surrender flag, and updateFlags interpolates between them.
	/// </summary>
	private float flagDownOffset,flagUpOffset;
	private GameObject nationFlagCity, surrenderFlagCity;
	private float flagDownOffsetCity,flagUpOffsetCity;
	public bool bGovernmentSelected, bPopulationSelected;
	public People aPeople;
	private bool bRiotLevel1;
	private bool bRiotLevel2;
	private bool bRiotLevel3;
	/// <summary>
	/// Set to zero whenever a riot band is first entered and incremented on every
	/// updatePopulationFeedback call.
	/// </summary>
	private float riotCounter;
	public int bribePrice;
	public int eliminatePrice;
	private float bribeEffect;
	private float eliminateEffect;
	private TextMesh bribeName;
	private TextMesh eliminateName;
	private int aMediaFunding;
	/// <summary>
	/// Held within 0 to 100. It rises with media funding, decays in updateIndoctrinated and loses a
	/// quarter in radicalAttackDecreasesIndoctrinated; at 50 or more the billboard shows the
	/// propaganda material.
	/// </summary>
	private float indoctrinated;
	/// <summary>
	/// Bribe and eliminate purchases made since the last updateStatus, which passes them to the
	/// event system and clears them.
	/// </summary>
	private int bribeClicked;
	private int eliminateClicked;
	public int amountMediaFunded;
	public int amountBribed;
	public int amountEliminated;
	public Material aPropagandaM;
	/// <summary>
	/// The billboard's starting material, saved in init so the billboard can switch back when
	/// indoctrination drops below 50.
	/// </summary>
	private Material aAdvertM;
	private float buildingStatus;
	public string governmentStatus;
	public string populationStatus;
	/// <summary>
	/// Must run before any other method. agent and the three progress bars must already be
	/// assigned, and every named scene object must exist, because each lookup below goes through
	/// GameObject.Find.
	/// </summary>
	public void init(PopUp pPopUp, Material pProtestIdle2, Material pProtestIdle3, Material pProtestIdle4, bool pBIsR) {
		bIsR = pBIsR;
		// The starting weapon is a placeholder named None with zero cost and fire power; it is
		// already marked sold and links to itself as both next weapons.
		aWeapon = GameObject.Find("System").AddComponent<Weapon>();
		aWeapon.leftWeap = GameObject.Find("WeaponLeft");
		aWeapon.rightWeap = GameObject.Find("WeaponRight");

		aWeapon.aCollateralDmg = Parameter.WEAPON_COLLATERAL_SAFE;
		aWeapon.aCost = 0;
		aWeapon.aDescription = string.Empty;
		aWeapon.aNextWeapon1 = aWeapon;
		aWeapon.aNextWeapon2 = aWeapon;
		aWeapon.aStatus = Parameter.WEAPON_SOLD;
		aWeapon.aName = "None";
		aWeapon.aFirePower = 0;
		aWeapon.soldBanner = null;
		aNetFirePower = 0;
		aExpectedNetFirePower = 0;
		aGovernment = Parameter.NATION_GOVERNMENT_INIT;
		// Population and economy start at random values within their configured ranges, so the two
		// nations begin differently.
		aPopulation = Random.Range(Parameter.NATION_POPULATION_MIN_INIT,Parameter.NATION_POPULATION_MAX_INIT);
		aWeaponInterest = Parameter.NATION_MIN_WEAPON_INTEREST;
		aEconomy = Random.Range(Parameter.NATION_ECONOMY_MIN_INIT,Parameter.NATION_ECONOMY_MAX_INIT);

		aGovernmentProgress.init(aGovernment);
		aPopulationProgress.init(aPopulation);
		aPeople = GameObject.Find("System").AddComponent<People>();

		aWeaponInterestProgress.init(aWeaponInterest);

		aPopUp = pPopUp;
		aPopUp.init(this);
		aPopUp.pop(false,0);
		bDealCompetitor = false;
		agent.init(bIsR);
		highestPercentageTerritoryLostThisMonth = 0.0f;
		aPeople.init(bIsR,pProtestIdle2,pProtestIdle3,pProtestIdle4);
		// The two branches differ only in the L or R suffix of object names and in the text
		// colour; the left branch also blanks the min and max funding labels.
		if(bIsR){
			govWindow = GameObject.Find("NationRWindowGov").GetComponent<NationWindow>();
			govWindow.init("NationRGovButton1","NationRGovHelpButton1","NationRGovButton2","NationRGovHelpButton2");
			popWindow = GameObject.Find("NationRWindowPop").GetComponent<NationWindow>();
			popWindow.init("NationRPopScrollArrowL","NationRPopScrollArrowR");
			nationFlag = GameObject.Find("FlagR");
			surrenderFlag = GameObject.Find("FlagSurrenderR");
			nationFlagCity = GameObject.Find("CityFlagR");
			surrenderFlagCity = GameObject.Find("CityFlagSurrenderR");
			highLightGov = GameObject.Find("GovernmentRSelection").renderer;
			highLightPop = GameObject.Find("PopulationRSelection").renderer;
			aGovNumber = GameObject.Find("GovernmentNumberR").GetComponent<TextMesh>();
			aPopNumber = GameObject.Find("PopulationNumberR").GetComponent<TextMesh>();
			aGovNumber.renderer.material.color = new Color(0.5f,0.1f,0.1f);
			aPopNumber.renderer.material.color = new Color(0.5f,0.1f,0.1f);
			aBillboard = GameObject.Find("BillboardR");
			// Example: markers 2 world units apart, an increment of 10 and a funding range of 0 to
			// 100 give 0.2 units per step, so the scroller covers the track exactly across the
			// whole range.
			popScrollerIncrement = (GameObject.Find("NationRMaxFunding").transform.position.x - GameObject.Find("NationRMinFunding").transform.position.x)*Parameter.NATION_POPULATION_MEDIA_FUNDING_INCREMENT/(Parameter.NATION_POPULATION_MAX_MEDIA_FUNDING - Parameter.NATION_POPULATION_MIN_MEDIA_FUNDING);
			mediaFundingNumber = GameObject.Find("NationRMediaFunding");
			popScroller = GameObject.Find("NationRPopScroller");
			bribeName = GameObject.Find("NationRNameButton1").GetComponent<TextMesh>();
			eliminateName = GameObject.Find("NationRNameButton2").GetComponent<TextMesh>();
		}else{
			govWindow = GameObject.Find("NationLWindowGov").GetComponent<NationWindow>();
			govWindow.init("NationLGovButton1","NationLGovHelpButton1","NationLGovButton2","NationLGovHelpButton2");
			popWindow = GameObject.Find("NationLWindowPop").GetComponent<NationWindow>();
			popWindow.init("NationLPopScrollArrowL","NationLPopScrollArrowR");
			nationFlag = GameObject.Find("FlagL");
			surrenderFlag = GameObject.Find("FlagSurrenderL");
			nationFlagCity = GameObject.Find("CityFlagL");
			surrenderFlagCity = GameObject.Find("CityFlagSurrenderL");
			highLightGov = GameObject.Find("GovernmentLSelection").renderer;
			highLightPop = GameObject.Find("PopulationLSelection").renderer;
			aGovNumber = GameObject.Find("GovernmentNumberL").GetComponent<TextMesh>();
			aPopNumber = GameObject.Find("PopulationNumberL").GetComponent<TextMesh>();
			aGovNumber.renderer.material.color = new Color(0.0f,0.3f,0.7f);
			aPopNumber.renderer.material.color = new Color(0.0f,0.3f,0.7f);
			aBillboard = GameObject.Find("BillboardL");
			popScrollerIncrement = (GameObject.Find("NationLMaxFunding").transform.position.x - GameObject.Find("NationLMinFunding").transform.position.x)*Parameter.NATION_POPULATION_MEDIA_FUNDING_INCREMENT/(Parameter.NATION_POPULATION_MAX_MEDIA_FUNDING - Parameter.NATION_POPULATION_MIN_MEDIA_FUNDING);
			GameObject.Find("NationLMinFunding").GetComponent<TextMesh>().text = string.Empty;
			GameObject.Find("NationLMaxFunding").GetComponent<TextMesh>().text = string.Empty;
			mediaFundingNumber = GameObject.Find("NationLMediaFunding");
			popScroller = GameObject.Find("NationLPopScroller");
			bribeName = GameObject.Find("NationLNameButton1").GetComponent<TextMesh>();
			eliminateName = GameObject.Find("NationLNameButton2").GetComponent<TextMesh>();

		}
		// Positions are read once here, so the flag objects must sit at their extreme heights when
		// the scene loads.
		flagUpOffset = nationFlag.transform.position.y;
		flagDownOffset = surrenderFlag.transform.position.y;
		flagUpOffsetCity = nationFlagCity.transform.position.y;
		flagDownOffsetCity = surrenderFlagCity.transform.position.y;
		bGovernmentSelected = false;
		bPopulationSelected = false;
		bRiotLevel1 = false;
		bRiotLevel2 = false;
		bRiotLevel3 = false;
		aAdvertM = aBillboard.renderer.material;
		bribeClicked = eliminateClicked = 0;
		indoctrinated = 0;
		bribePrice = Parameter.NATION_BRIBE_MIN_COST;
		eliminatePrice = Parameter.NATION_ELIMINATE_MIN_COST;
		bribeEffect = Parameter.NATION_BRIBE_MIN_EFFECT;
		eliminateEffect = Parameter.NATION_ELIMINATE_MIN_EFFECT;
		// Funding starts at its minimum, so at first only increaseMediaFunding can change it.
		aMediaFunding = (int)Parameter.NATION_POPULATION_MIN_MEDIA_FUNDING;
		// The buttons are enabled only when the factory can pay and the government is below its
		// maximum; the same test is repeated in updateStatus and after every purchase.
		govWindow.setButton1(GameLoop.factory.aMoney >= bribePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX);
		govWindow.setButton2(GameLoop.factory.aMoney >= eliminatePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX);
		mediaFundingNumber.GetComponent<TextMesh>().text = "$"+aMediaFunding.ToString();
		bribeName.text = "贿赂"+"  $"+bribePrice.ToString();
		eliminateName.text = "消灭"+"  $"+eliminatePrice.ToString();
		displayedWeaponInterest = 0;
		displayedMaxWeaponInterest = 1;
		governmentStatus = Parameter.AGENT_GOV_OPPOSITION_NONE;
		// Picks the initial mood label with the same thresholds updateStatus uses, but only the
		// three highest bands are tested here.
		if(aPopulation > 85f) populationStatus = Parameter.AGENT_POP_NONE;
		else if(aPopulation > 65f) populationStatus = Parameter.AGENT_POP_LOW;
		else if(aPopulation > Parameter.PEOPLE_IDLE_2) populationStatus = Parameter.AGENT_POP_MEDIUM;
	}
	/// <summary>
	/// The periodic tick. It returns true only when the government reaches zero or below, after
	/// clamping it to 0, and then returns before buildings, bars, offers and labels update.
	/// pNewWeapon is read unconditionally, while pEnemyWeapon may be null. Until
	/// GameLoop.bFirstBlood is set, the stats stay unchanged and only the displays, offers and
	/// labels refresh.
	/// </summary>
	public bool updateStatus(Weapon pNewWeapon,Weapon pEnemyWeapon,float percentageTerritoryLost){
		if(GameLoop.bFirstBlood){
			if(pEnemyWeapon!=null){
				// Collateral loss raises the population ratio to a power that shrinks as the
				// enemy's collateral damage grows, then scales the result by that damage raised to
				// NATION_CAP.
				aPopulation -= Mathf.Pow(aPopulation/Parameter.NATION_POPULATION_MAX,Parameter.NATION_POPULATION_DECREASE_POLYREDUCTION - pEnemyWeapon.aCollateralDmg)*Mathf.Pow(pEnemyWeapon.aCollateralDmg,Parameter.NATION_CAP);
			}
			if(aPopulation < Parameter.NATION_POPULATION_MIN) aPopulation = Parameter.NATION_POPULATION_MIN;
			// This second drain grows with the square root of the game year; for example, year 4
			// takes twice the year-1 loss. With no enemy weapon, the exponent uses zero
			// collateral.
			aPopulation -= Mathf.Pow(aPopulation/Parameter.NATION_POPULATION_MAX,Parameter.NATION_POPULATION_DECREASE_POLYREDUCTION - (pEnemyWeapon!=null ? pEnemyWeapon.aCollateralDmg : 0))*Mathf.Sqrt(GameLoop.aYear);
			if(aPopulation < Parameter.NATION_POPULATION_MIN) aPopulation = Parameter.NATION_POPULATION_MIN;
			else if(aPopulation > Parameter.NATION_POPULATION_MAX) aPopulation = Parameter.NATION_POPULATION_MAX;
			// The economy drops only when an enemy weapon exists and this period's worst territory
			// loss passes the threshold. temp is largest when the economy sits near half its max,
			// and the divisor never goes below NATION_BAE2, so exactly half does not divide by
			// zero.
			if(pEnemyWeapon!=null && highestPercentageTerritoryLostThisMonth > Parameter.NATION_BORDER_ECONOMY_DROP_THRESHOLD){
				float temp = (Parameter.NATION_ECONOMY_MAX * 0.5f) / Mathf.Max(Mathf.Abs(Parameter.NATION_ECONOMY_MAX * 0.5f - aEconomy),Parameter.NATION_BAE2);
				// The drop scales linearly with the loss-to-threshold ratio, so a loss twice the
				// threshold doubles it.
				aEconomy -= highestPercentageTerritoryLostThisMonth/Parameter.NATION_BORDER_ECONOMY_DROP_THRESHOLD*Parameter.NATION_BAE*pEnemyWeapon.aCollateralDmg*temp;
			}
			if(aEconomy < Parameter.NATION_ECONOMY_MIN) aEconomy = Parameter.NATION_ECONOMY_MIN;
			else if(aEconomy > Parameter.NATION_ECONOMY_MAX) aEconomy = Parameter.NATION_ECONOMY_MAX;
			// At or below the surrender line the government slides by 3 each tick and the
			// population rules are skipped, so it keeps falling until the method returns true.
			if(aGovernment <= Parameter.SURRENDER_MIN_GOVERNMENT){
				aGovernment -= 3f;
			}
			else if(aPopulation > Parameter.NATION_HAPPY_POPULATION || percentageTerritoryLost > 0){
				// While territory is being lost, a population below the happy level lowers the
				// government in proportion to the gap; above that level, the government rises
				// instead.
				if(aPopulation < Parameter.NATION_HAPPY_POPULATION) aGovernment += (aPopulation - Parameter.NATION_HAPPY_POPULATION) * Parameter.NATION_PAG;
				else{
					aGovernment += (aPopulation - Parameter.NATION_HAPPY_POPULATION) * Parameter.NATION_PAG;
					// A government above the population is pulled back by a share of the excess.
					// Example: with a divisor of 4, government 90 and population 70 give 85.
					if(aGovernment > aPopulation) aGovernment -= (aGovernment - aPopulation)/Parameter.NATION_GOVERNMENT_NOT_LISTENING_TO_POP;
				}
				// Population effects alone never push the government through the surrender line;
				// only the 3-per-tick slide above does.
				if(aGovernment <= Parameter.SURRENDER_MIN_GOVERNMENT) aGovernment = Parameter.SURRENDER_MIN_GOVERNMENT;
			}

			if(aGovernment <= 0){
				aGovernment = 0;
				return true;
			}
			else if(aGovernment > Parameter.NATION_GOVERNMENT_MAX){
				aGovernment = Parameter.NATION_GOVERNMENT_MAX;
			}
			//wi regression towards 0
			if(bIsR){
				// Interest decays only while the factory's weapon for this side is the same object
				// as the last weapon sold to this nation.
				if(GameLoop.factory.aRWeapon == aWeapon) aWeaponInterest -= Parameter.NATION_WI_DROP_RATE;
			}else{
				if(GameLoop.factory.aLWeapon == aWeapon) aWeaponInterest -= Parameter.NATION_WI_DROP_RATE;
			}
			// Hitting the floor also resets the agent profile display values to their unset state.
			if(aWeaponInterest < Parameter.NATION_MIN_WEAPON_INTEREST){
				aWeaponInterest = Parameter.NATION_MIN_WEAPON_INTEREST;
				displayedMaxWeaponInterest = 1;
				displayedWeaponInterest = 0;
			}
			// Media funding is charged here once per tick, and only after first blood.
			updateMediaFunding();
		}
		// Maps economy to a building damage level. At the full max: 4 - 99/25 = 0.04, which
		// truncates to 0. At half: 2.04, so 2. At zero: 4.04, so 4.
		buildingStatus = 4 - ((aEconomy*100/Parameter.NATION_ECONOMY_MAX) - 1)/25;
		// Unless the enemy weapon type ranks at aircraft or above, damage is capped at
		// BUILDING_LOW_DMG.
		if((pEnemyWeapon==null || pEnemyWeapon.aType < Parameter.AIRCRAFT) && buildingStatus > Parameter.BUILDING_LOW_DMG) buildingStatus = Parameter.BUILDING_LOW_DMG;
		// set Building status
		foreach(Building aBuilding in aBuildings){aBuilding.setStatus((int)buildingStatus);}
		aGovernmentProgress.setStatus(aGovernment);
		aPopulationProgress.setStatus(aPopulation);
		
		updatePopulationFeedback();
		// The interest bar is updated only while the percentage is at most 100, and it flashes
		// when the percentage falls below WEAPON_INTEREST_WARNING.
		if((100f)>=calculatePercentageWI(aWeaponInterest,pNewWeapon.aFirePower))aWeaponInterestProgress.setStatus(calculatePercentageWI(aWeaponInterest,pNewWeapon.aFirePower));
		if((calculatePercentageWI(aWeaponInterest,pNewWeapon.aFirePower)) < Parameter.WEAPON_INTEREST_WARNING){GameLoop.flash(aWeaponInterestProgress.renderer);}
		// An offer is made when the weapon has non-zero fire power, no competitor deal is set and
		// interest is above its floor; offerWaiting counts these offers for the agent.
		if(pNewWeapon.aFirePower != 0 && bDealCompetitor == false && aWeaponInterest > Parameter.NATION_MIN_WEAPON_INTEREST){
			agent.offerWaiting++;
			offerDeal(pNewWeapon,pEnemyWeapon,percentageTerritoryLost);
		}
		if(bDealCompetitor || aWeaponInterest <= Parameter.NATION_MIN_WEAPON_INTEREST){
			aPopUp.pop(false,0);
		}
		highestPercentageTerritoryLostThisMonth = 0.0f;
		// Availability is re-evaluated because media funding may have just spent factory money.
		govWindow.setButton1(GameLoop.factory.aMoney >= bribePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX);
		govWindow.setButton2(GameLoop.factory.aMoney >= eliminatePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX);
		// Purchases made since the last tick are reported once to the event system and then
		// cleared.
		if(bribeClicked != 0 || eliminateClicked !=0){
			GameLoop.events.calculateForGovernment(bribeClicked,eliminateClicked,bIsR);
			bribeClicked = eliminateClicked = 0;
		}
		// Only exactly the max means no opposition. At 65 and at 45 the label steps down to low
		// and then medium; above the surrender line it is high, and at or below it the label
		// becomes surrender.
		if(aGovernment == Parameter.NATION_GOVERNMENT_MAX){
			governmentStatus = Parameter.AGENT_GOV_OPPOSITION_NONE;
		}
		else if(aGovernment >= 65f){
			governmentStatus = Parameter.AGENT_GOV_OPPOSITION_LOW;
		}
		else if(aGovernment >= 45f){
			governmentStatus = Parameter.AGENT_GOV_OPPOSITION_MEDIUM;
		}
		else if(aGovernment > Parameter.SURRENDER_MIN_GOVERNMENT){
			governmentStatus = Parameter.AGENT_GOV_OPPOSITION_HIGH;
		}else{
			governmentStatus = Parameter.AGENT_GOV_SURRENDER;
		}
		// Population bands run from none above 85 down to revolution at or below PEOPLE_IDLE_4,
		// using the same thresholds as the riot levels.
		if(aPopulation > 85f) populationStatus = Parameter.AGENT_POP_NONE;
		else if(aPopulation > 65f) populationStatus = Parameter.AGENT_POP_LOW;
		else if(aPopulation > Parameter.PEOPLE_IDLE_2) populationStatus = Parameter.AGENT_POP_MEDIUM;
		else if(aPopulation > Parameter.PEOPLE_IDLE_3) populationStatus = Parameter.AGENT_POP_PROTEST;
		else if(aPopulation > Parameter.PEOPLE_IDLE_4) populationStatus = Parameter.AGENT_POP_REVOLT;
		else populationStatus = Parameter.AGENT_POP_REVOLUTION;
		return false;
	}
	/// <summary>
	/// The first call after a reset stores the current interest as the displayed maximum; later
	/// calls store it as the displayed current value. A stored interest of exactly 1 reads as no
	/// maximum yet.
	/// </summary>
	public void weaponIntrerestForAgentProfileUpdate(){
		if(displayedMaxWeaponInterest == 1){
			displayedMaxWeaponInterest = aWeaponInterest;
		}else{
			displayedWeaponInterest = aWeaponInterest;
		}
	}
	/// <summary>
	/// Base value is fire power times the government percentage. It is multiplied by the sum of the
	/// territory and competition bonuses, the interest percentage and OFFER_BUFFER. Example: fire
	/// power 100, government 50, no loss, a bonus of 1 and 80% interest give 50 * 2 * 0.8 = 80,
	/// times OFFER_BUFFER.
	/// </summary>
	public void offerDeal(Weapon pNewWeapon, Weapon pEnemyWeapon,float percentageTerritoryLost){
		// The agent switches to its offer state unless it is still in its start state playing the
		// cigarette drop animation.
		if(agent.currentState != Parameter.AGENT_START
		   || agent.currentAnimations.currentAnimation != Parameter.AGENT_DROPS_CIGARETTE) agent.changeState(Parameter.AGENT_OFFER);
		float tempOfferValue = pNewWeapon.aFirePower * aGovernment/100;
		//calculate competation bonus
		float tempCompetitionBonus = 1;
		// The bonus applies only when this nation trails the other in expected fire power; it is
		// the gap in units of the new weapon's fire power, so a gap of 300 with fire power 100
		// gives 3. Matching lNation's value tells which nation is the other one.
		if(GameLoop.lNation.aExpectedNetFirePower != GameLoop.rNation.aExpectedNetFirePower){
			if(GameLoop.lNation.aExpectedNetFirePower == aExpectedNetFirePower){
				if(aExpectedNetFirePower < GameLoop.rNation.aExpectedNetFirePower){
					tempCompetitionBonus = (GameLoop.rNation.aExpectedNetFirePower-aExpectedNetFirePower)/pNewWeapon.aFirePower;
				}
			}else{
				if(aExpectedNetFirePower < GameLoop.lNation.aExpectedNetFirePower){
					tempCompetitionBonus = (GameLoop.lNation.aExpectedNetFirePower-aExpectedNetFirePower)/pNewWeapon.aFirePower;
				}
			}
		}
		// The bonus never goes below 1, so leading nations get the neutral value.
		if(tempCompetitionBonus < 1) tempCompetitionBonus = 1;
		float tempTerritoryBonus = 1;
		if(percentageTerritoryLost > 0){
			// The territory bonus grows quadratically; a loss of 2 base units adds 4.
			tempTerritoryBonus += Mathf.Pow(percentageTerritoryLost/Parameter.NATION_TERRITORY_BASE_UNIT_SIZE,2);
		}
		tempOfferValue *= (tempTerritoryBonus + tempCompetitionBonus)*calculatePercentageWI(aWeaponInterest,pNewWeapon.aFirePower)/100*Parameter.OFFER_BUFFER;
		// WMD sales ignore the formula and always offer 9000.
		if(pNewWeapon.aType == Parameter.WMD) tempOfferValue = 9000f;
		aPopUp.pop(false,0);
		// Values below 1 switch to the no-offer animation, and the popup receives the truncated
		// value, so 0.7 becomes 0.
		if(tempOfferValue < 1) agent.currentAnimations.currentAnimation = Parameter.AGENT_NO_OFFER;
		aPopUp.pop(true,(int)tempOfferValue);
	}
	/// <summary>
	/// Tracks which riot bands the population has entered. Each flag clears once the population
	/// rises back above its threshold, and entering a band resets riotCounter. Levels 2 and 3 share
	/// an else-if, so one call can enter only one of them.
	/// </summary>
	private void updatePopulationFeedback(){
		if(aPopulation > Parameter.PEOPLE_IDLE_2){
			bRiotLevel1 = false;
		}
		if(aPopulation > Parameter.PEOPLE_IDLE_3){
			bRiotLevel2 = false;
		}
		if(aPopulation > Parameter.PEOPLE_IDLE_4){
			bRiotLevel3 = false;
		}
		if(aPopulation <= Parameter.PEOPLE_IDLE_2 && bRiotLevel1 == false){
			riotCounter = 0;
			bRiotLevel1 = true;
		}
		if(aPopulation <= Parameter.PEOPLE_IDLE_3 && bRiotLevel2 == false){
			riotCounter = 0;
			bRiotLevel2 = true;
		}else if(aPopulation <= Parameter.PEOPLE_IDLE_4 && bRiotLevel3 == false){
			riotCounter = 0;
			bRiotLevel3 = true;
		}
		riotCounter ++;
	}
	/// <summary>
	/// At 40 or more, the nation flag rises linearly from the lowered height at 40 to the raised
	/// height at 100, so 70 is halfway. Below 40 the surrender flag shows instead: at the raised
	/// height at 0, sinking to the lowered height as the value nears 40. It is aligned to the
	/// nation flag's x and z.
	/// </summary>
	public void updateFlags(){
		if(aGovernment >= 40f){
			nationFlag.transform.position = new Vector3(nationFlag.transform.position.x,
			                                            flagDownOffset + Mathf.Abs(aGovernment - 40f)/60f*(flagUpOffset - flagDownOffset),
			                                            nationFlag.transform.position.z);
			nationFlag.renderer.enabled = true;
			surrenderFlag.renderer.enabled = false;
		}else{
			surrenderFlag.transform.position = new Vector3(nationFlag.transform.position.x,
			                                               flagUpOffset - Mathf.Abs(aGovernment)/40f*(flagUpOffset - flagDownOffset),
			                                               nationFlag.transform.position.z);
			nationFlag.renderer.enabled = false;
			surrenderFlag.renderer.enabled = true;
		}
		if(aGovernment >= 40f){
			nationFlagCity.transform.position = new Vector3(nationFlagCity.transform.position.x,
			                                            flagDownOffsetCity + Mathf.Abs(aGovernment - 40f)/60f*(flagUpOffsetCity - flagDownOffsetCity),
			                                            nationFlagCity.transform.position.z);
			nationFlagCity.renderer.enabled = true;
			surrenderFlagCity.renderer.enabled = false;
		}else{
			surrenderFlagCity.transform.position = new Vector3(nationFlagCity.transform.position.x,
			                                               flagUpOffsetCity - Mathf.Abs(aGovernment)/40f*(flagUpOffsetCity - flagDownOffsetCity),
			                                               nationFlagCity.transform.position.z);
			nationFlagCity.renderer.enabled = false;
			surrenderFlagCity.renderer.enabled = true;
		}
		// The hasFlashStopped checks keep an ongoing flash from being restarted each call.
		if(aGovernment <= Parameter.NATION_FLAG_FLASH){
			if(GameLoop.hasFlashStopped(surrenderFlag.renderer))GameLoop.flash(surrenderFlag.renderer);
			if(GameLoop.hasFlashStopped(surrenderFlagCity.renderer))GameLoop.flash(surrenderFlagCity.renderer);
		}
		// The government building flashes at 25 or less, and only while this nation's screen is
		// the current view.
		if(aGovernment <= 25f){
			if(bIsR){
				if(GameLoop.aView == Parameter.RNATION_SCREEN && GameLoop.hasFlashStopped(GameObject.Find("Building_government_R").renderer)){
					GameLoop.flash(GameObject.Find("Building_government_R").renderer);
				}
			}else{
				if(GameLoop.aView == Parameter.LNATION_SCREEN && GameLoop.hasFlashStopped(GameObject.Find("Building_government_L").renderer)){
					GameLoop.flash(GameObject.Find("Building_government_L").renderer);
				}
			}
		}
	}
	/// <summary>
	/// Shows the government window, number and highlight, and hides the media side; selectMedia
	/// below does the reverse.
	/// </summary>
	public void selectGovernment(){
		highLightGov.enabled = bGovernmentSelected = true;
		highLightPop.enabled = bPopulationSelected = false;
		showGovernment();
		bGovernmentSelected = true;
	}
	public void selectMedia(){
		highLightGov.enabled = bGovernmentSelected = false;
		highLightPop.enabled = bPopulationSelected = true;
		showMedias();
		bPopulationSelected = true;
	}
	/// <summary>
	/// Turns both highlights on and flashes them; hasFlashStopped reports true only once both
	/// flashes are done.
	/// </summary>
	public void highLightSelections(){
		highLightGov.enabled = true;
		highLightPop.enabled = true;
		GameLoop.flash(highLightGov);
		GameLoop.flash(highLightPop);
	}
	public bool hasFlashStopped(){
		if(GameLoop.hasFlashStopped(highLightGov) && GameLoop.hasFlashStopped(highLightPop))return true;
		return false;
	}
	/// <summary>
	/// Clears both selections and also hides both number labels.
	/// </summary>
	public void resetHighLightSelection(){
		highLightGov.enabled = bGovernmentSelected = false;
		highLightPop.enabled = bPopulationSelected = false;
		aGovNumber.renderer.enabled = aPopNumber.renderer.enabled = false;
	}
	/// <summary>
	/// Keeps only the maximum; reports of 3 then 5 then 2 leave 5 until updateStatus resets it.
	/// </summary>
	public void updateHighestPercentageTerritoryLost(float territoryLost){
		if(territoryLost > highestPercentageTerritoryLostThisMonth) highestPercentageTerritoryLostThisMonth = territoryLost;
	}
	private void showGovernment(){
		popWindow.hide();
		aPopNumber.renderer.enabled = false;
		govWindow.unhide();
		aGovNumber.renderer.enabled = true;
	}
	private void showMedias(){
		popWindow.unhide();
		aPopNumber.renderer.enabled = true;
		govWindow.hide();
		aGovNumber.renderer.enabled = false;
	}
	/// <summary>
	/// Refreshes the window labels and recomputes prices and effects from the government. Bribe
	/// price and effect scale up with the government, while eliminate price and effect scale down;
	/// both are then clamped to their min and max. Example: a government of 0 gives the cheapest,
	/// weakest bribe and the dearest, strongest elimination.
	/// </summary>
	public void updateOptions(){
		aGovNumber.text = ((int)aGovernment).ToString()+"%";
		aPopNumber.text = ((int)aPopulation).ToString()+"%";
		if(GameLoop.factory.aMoney >= bribePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX){
			bribeName.color = Color.white;
		}else{
			bribeName.color = Color.grey;
		}
		if(GameLoop.factory.aMoney >= eliminatePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX){
			eliminateName.color = Color.white;
		}else{
			eliminateName.color = Color.grey;
		}
		// The default description is written only when neither help panel is open, so help text is
		// not overwritten.
		if(!govWindow.bHelpActive1 && !govWindow.bHelpActive2){
			govWindow.setDescription(Parameter.NATION_GOVERNMENT_DESCRIPTION);
		}
		bribeEffect = aGovernment * Parameter.NATION_BRIBE_MAX_EFFECT/Parameter.NATION_GOVERNMENT_MAX;
		if(bribeEffect > Parameter.NATION_BRIBE_MAX_EFFECT) bribeEffect = Parameter.NATION_BRIBE_MAX_EFFECT;
		if(bribeEffect < Parameter.NATION_BRIBE_MIN_EFFECT) bribeEffect = Parameter.NATION_BRIBE_MIN_EFFECT;
		bribePrice = (int)(aGovernment * Parameter.NATION_BRIBE_MAX_COST/Parameter.NATION_GOVERNMENT_MAX);
		if(bribePrice > Parameter.NATION_BRIBE_MAX_COST) bribePrice = Parameter.NATION_BRIBE_MAX_COST;
		if(bribePrice < Parameter.NATION_BRIBE_MIN_COST) bribePrice = Parameter.NATION_BRIBE_MIN_COST;
		bribeName.text = "贿赂"+"  $"+bribePrice.ToString();
		eliminateEffect = aGovernment * Parameter.NATION_ELIMINATE_MAX_EFFECT/Parameter.NATION_GOVERNMENT_MAX;
		eliminateEffect = Parameter.NATION_ELIMINATE_MAX_EFFECT - eliminateEffect;
		if(eliminateEffect > Parameter.NATION_ELIMINATE_MAX_EFFECT) eliminateEffect = Parameter.NATION_ELIMINATE_MAX_EFFECT;
		if(eliminateEffect < Parameter.NATION_ELIMINATE_MIN_EFFECT) eliminateEffect = Parameter.NATION_ELIMINATE_MIN_EFFECT;
		eliminatePrice = (int)(aGovernment * Parameter.NATION_ELIMINATE_MAX_COST/Parameter.NATION_GOVERNMENT_MAX);
		eliminatePrice = Parameter.NATION_ELIMINATE_MAX_COST - eliminatePrice;
		if(eliminatePrice > Parameter.NATION_ELIMINATE_MAX_COST) eliminatePrice = Parameter.NATION_ELIMINATE_MAX_COST;
		if(eliminatePrice < Parameter.NATION_ELIMINATE_MIN_COST) eliminatePrice = Parameter.NATION_ELIMINATE_MIN_COST;
		eliminateName.text = "消灭"+"  $"+eliminatePrice.ToString();

		// Held funding arrows act only when the exposed time counter is a multiple of
		// INPUT_DURATION, limiting repeats to one step per interval; an arrow that is not pressed
		// gets setButton with false.
		if(GameLoop.aExposedTimeCounter % Parameter.INPUT_DURATION == 0){
			if(popWindow.button1Pressed){decreaseMediaFunding();}else{popWindow.setButton1(false);}
			if(popWindow.button2Pressed){increaseMediaFunding();}else{popWindow.setButton2(false);}
		}
		// The funding amount turns grey when the factory cannot cover it, which is the same test
		// updateMediaFunding uses before charging.
		if(GameLoop.factory.aMoney - aMediaFunding >= 0) mediaFundingNumber.renderer.material.color = Color.white;
		else mediaFundingNumber.renderer.material.color = Color.grey;
	}
	/// <summary>
	/// Charges the chosen funding only if the factory can pay all of it; otherwise nothing is
	/// charged or gained. Population rises linearly with funding. Indoctrination gain scales with
	/// the updated population, so the population boost must come first.
	/// </summary>
	private void updateMediaFunding(){
		if(GameLoop.factory.aMoney - aMediaFunding >= 0){
			GameLoop.factory.aMoney -= aMediaFunding;
			amountMediaFunded += aMediaFunding;
			aPopulation += Parameter.NATION_POPULATION_MAX*aMediaFunding/(Parameter.NATION_POPULATION_MAX_MEDIA_FUNDING*Parameter.NATION_POPULATION_MEDI_FUNDING_DIVIDER);
			if(aPopulation > Parameter.NATION_POPULATION_MAX) aPopulation = Parameter.NATION_POPULATION_MAX;
			indoctrinated += aPopulation * aMediaFunding/(Parameter.NATION_POPULATION_MAX_MEDIA_FUNDING*Parameter.NATION_POPULATION_INDOCTRINATION_DIVIDER);
			if(indoctrinated >= 100.0f) indoctrinated = 100.0f;
			// The billboard material follows indoctrination on every successful charge, in both
			// directions around 50.
			if(indoctrinated >= 50f){
				aBillboard.renderer.material = aPropagandaM;
			}else{
				aBillboard.renderer.material = aAdvertM;
			}
		}
	}
	/// <summary>
	/// Raises funding one step if it stays within the max and moves the scroller by the matching
	/// distance; the click feedback runs even at the limit. decreaseMediaFunding mirrors this in
	/// the opposite direction.
	/// </summary>
	private void increaseMediaFunding(){
		if(aMediaFunding+Parameter.NATION_POPULATION_MEDIA_FUNDING_INCREMENT <= Parameter.NATION_POPULATION_MAX_MEDIA_FUNDING){
			aMediaFunding += Parameter.NATION_POPULATION_MEDIA_FUNDING_INCREMENT;
			mediaFundingNumber.GetComponent<TextMesh>().text = "$"+aMediaFunding.ToString();		
			popScroller.transform.Translate(-popScrollerIncrement,0,0);
		}popWindow.button2Clicked();
	}
	private void decreaseMediaFunding(){
		if(aMediaFunding-Parameter.NATION_POPULATION_MEDIA_FUNDING_INCREMENT >= Parameter.NATION_POPULATION_MIN_MEDIA_FUNDING){
			aMediaFunding -= Parameter.NATION_POPULATION_MEDIA_FUNDING_INCREMENT;
			mediaFundingNumber.GetComponent<TextMesh>().text = "$"+aMediaFunding.ToString();
			popScroller.transform.Translate(popScrollerIncrement,0,0);
		}popWindow.button1Clicked();
	}

	/// <summary>
	/// Truncated toward zero, so 49.9 reads as 49.
	/// </summary>
	public int getIndoctrinated(){
		return (int)indoctrinated;
	}
	/// <summary>
	/// Decay is inverse to population: at 99 it loses DECREASE/100 per call, and at 0 the full
	/// DECREASE; the +1 avoids dividing by zero.
	/// </summary>
	public void updateIndoctrinated(){
		indoctrinated -= Parameter.NATION_POPULATION_INDOCTRINATION_DECREASE/(aPopulation+1);
		if(indoctrinated <= 0) indoctrinated = 0;
	}
	/// <summary>
	/// Works only if affordable and the government is below max. It charges the current bribePrice,
	/// adds bribeEffect capped at max, counts the click and re-checks the eliminate button, since
	/// money and government changed. Prices are recomputed in updateOptions, not here.
	/// </summary>
	public void govOption1(){
		if(GameLoop.factory.aMoney >= bribePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX){
			govWindow.button1Clicked();
			SoundSystem.bribery();
			GameLoop.factory.aMoney -= bribePrice;
			amountBribed += bribePrice;
			if(aGovernment+bribeEffect > Parameter.NATION_GOVERNMENT_MAX) aGovernment = Parameter.NATION_GOVERNMENT_MAX;
			else aGovernment += bribeEffect;
			aGovernmentProgress.setStatus(aGovernment);
			bribeClicked++;
			govWindow.setButton2(GameLoop.factory.aMoney >= eliminatePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX);
		}
	}
	public void govOption1Help(){govWindow.helpButton1Clicked();govWindow.setDescription(Parameter.NATION_GOVERNMENT_BUTTON1_DESCRIPTION);}
	/// <summary>
	/// Same flow as the bribe, using the eliminate price and effect, and it re-checks the bribe
	/// button afterwards.
	/// </summary>
	public void govOption2(){
		if(GameLoop.factory.aMoney >= eliminatePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX){
			govWindow.button2Clicked();
			SoundSystem.elimination();
			GameLoop.factory.aMoney -= eliminatePrice;
			amountEliminated += eliminatePrice;
			if(aGovernment+eliminateEffect > Parameter.NATION_GOVERNMENT_MAX) aGovernment = Parameter.NATION_GOVERNMENT_MAX;
			else aGovernment += eliminateEffect;
			aGovernmentProgress.setStatus(aGovernment);
			eliminateClicked++;
			govWindow.setButton1(GameLoop.factory.aMoney >= bribePrice && aGovernment < Parameter.NATION_GOVERNMENT_MAX);
		}
	}
	public void govOption2Help(){govWindow.helpButton2Clicked();govWindow.setDescription(Parameter.NATION_GOVERNMENT_BUTTON2_DESCRIPTION);}
	/// <summary>
	/// Expresses interest as a percentage of what a weapon of this fire power requires, calculateWI
	/// below. The requirement grows with the fourth root of fire power: fire power 16 needs twice
	/// the base, and 81 needs three times.
	/// </summary>
	public static float calculatePercentageWI(float pWeaponInterest,float pFirepower){
		return pWeaponInterest*100f/(Parameter.NATION_BASE_WEAPON_INTEREST*Mathf.Pow(pFirepower,0.25f));
	}
	public static float calculateWI(float pFirepower){
		return Parameter.NATION_BASE_WEAPON_INTEREST*Mathf.Pow(pFirepower,0.25f);
	}
	/// <summary>
	/// Turns a sale into units on this side and returns true only if at least one hidden infantry
	/// unit was revealed. Each &gt;= test deploys a unit kind for that type and for every type
	/// ranked above it, so higher sales also bring the lower kinds.
	/// </summary>
	public bool hadWeaponSold(Weapon pWeapon){
		bool bSold = false;
		// The battlefield tracks the highest type sold so far; the heavy-guns sound plays only
		// when that maximum rises to armored vehicles or above.
		if(pWeapon.aType > GameLoop.battlefield.currentWeapon){
			GameLoop.battlefield.currentWeapon = pWeapon.aType;
			if(pWeapon.aType >= Parameter.ARMORED_VEHICLES){
				SoundSystem.heavyGunsOnTheField();
			}
		}
		// A WMD sold to one side marks the opposite side as nuked: a right-side sale sets bLNuked.
		if(pWeapon.aType >= Parameter.WMD){
			SoundSystem.nukeHappens();
			if(bIsR) GameLoop.bLNuked = true;
			else GameLoop.bRNuked = true;
		}
		int tempCounter;
		// Queues one idle missile, one that is neither active nor already waiting, and reveals up
		// to MISSILE_SQUAD_SIZE hidden launchers; fewer are revealed if not enough are hidden.
		if(pWeapon.aType >= Parameter.MISSILE){
			tempCounter = Parameter.MISSILE_SQUAD_SIZE;
			if(bIsR){
				foreach(Missile aMissile in GameLoop.battlefield.rightMissiles){
					if(aMissile.isActive == false && aMissile.waitingToBeShot == false){
						aMissile.waitingToBeShot = true;
						break;
					}
				}
				foreach(MissileLauncher aLauncher in GameLoop.battlefield.rightLaunchers){
					if(aLauncher.hidden){
						aLauncher.unhide(0f);
						tempCounter --;
						if(tempCounter <= 0){
							break;
						}
					}
				}
			}else{
				foreach(Missile aMissile in GameLoop.battlefield.leftMissiles){
					if(aMissile.isActive == false && aMissile.waitingToBeShot == false){
						aMissile.waitingToBeShot = true;
						break;
					}
				}
				foreach(MissileLauncher aLauncher in GameLoop.battlefield.leftLaunchers){
					if(aLauncher.hidden){
						aLauncher.unhide(0f);
						tempCounter --;
						if(tempCounter <= 0){
							break;
						}
					}
				}
			}
		}
		// Aircraft, helicopters and tanks below follow the same pattern of revealing up to a squad
		// of hidden units, with a sound played for each plane.
		if(pWeapon.aType >= Parameter.AIRCRAFT){
			tempCounter = Parameter.FIGHTER_SQUAD_SIZE;
			if(bIsR){
				foreach(Aircraft aAircraft in GameLoop.battlefield.rightPlanes){
					if(aAircraft.hidden){
						aAircraft.unhide(0f);
						SoundSystem.planeShows();
						tempCounter --;
						if(tempCounter <= 0){
							break;
						}
					}
				}
			}else{
				foreach(Aircraft aAircraft in GameLoop.battlefield.leftPlanes){
					if(aAircraft.hidden){
						aAircraft.unhide(0f);
						SoundSystem.planeShows();
						tempCounter --;
						if(tempCounter <= 0){
							break;
						}
					}
				}
			}
		}
		if(pWeapon.aType >= Parameter.HELICOPTER){
			tempCounter = Parameter.HELICOPTER_SQUAD_SIZE;
			if(bIsR){
				foreach(Helicopter aHelicopter in GameLoop.battlefield.rightChoppaaas){
					if(aHelicopter.hidden){
						aHelicopter.unhide(0f);
						tempCounter --;
						if(tempCounter <= 0){
							break;
						}
					}
				}
			}else{
				foreach(Helicopter aHelicopter in GameLoop.battlefield.leftChoppaaas){
					if(aHelicopter.hidden){
						aHelicopter.unhide(0f);
						tempCounter --;
						if(tempCounter <= 0){
							break;
						}
					}
				}
			}
		}
		if(pWeapon.aType >= Parameter.ARMORED_VEHICLES){
			tempCounter = Parameter.TANK_SQUAD_SIZE;
			if(bIsR){
				foreach(ArmoredVehicle aTank in GameLoop.battlefield.rightTanks){
					if(aTank.hidden){
						aTank.unhide(0f);
						tempCounter --;
						if(tempCounter <= 0){
							break;
						}
					}
				}
			}else{
				foreach(ArmoredVehicle aTank in GameLoop.battlefield.leftTanks){
					if(aTank.hidden){
						aTank.unhide(0f);
						tempCounter --;
						if(tempCounter <= 0){
							break;
						}
					}
				}
			}
		}
		
		List<Infantry> tempInfantries;
		// Rifle types and above use the rifle list; lower types use the pistol list. The on-field
		// count rises by one per sale, whatever number of soldiers is revealed.
		if(pWeapon.aType >= Parameter.RIFLE){
			if(bIsR){
				tempInfantries = GameLoop.battlefield.rightRifleInfantry;
				GameLoop.battlefield.rightRifleSoldierOnFieldCount ++;
			}
			else{
				tempInfantries = GameLoop.battlefield.leftRifleInfantry;
				GameLoop.battlefield.leftRifleSoldierOnFieldCount ++;
			}
		}
		else{
			if(bIsR){
				tempInfantries = GameLoop.battlefield.rightPistolInfantry;
				GameLoop.battlefield.rightPistolSoldierOnFieldCount ++;
			}
			else{
				tempInfantries = GameLoop.battlefield.leftPistolInfantry;
				GameLoop.battlefield.leftPistolSoldierOnFieldCount ++;
			}
		}
		tempCounter = Parameter.TROOP_SQUAD_SIZE;
		foreach(Infantry aInfantry in tempInfantries){
			if(aInfantry.hidden){
				// Each revealed soldier gets an equal share of the fire power, while
				// aExpectedNetFirePower grows by the full fire power per soldier; a squad of 4 at
				// 100 adds 400.
				aInfantry.unhide(pWeapon.aFirePower / Parameter.TROOP_SQUAD_SIZE);
				aExpectedNetFirePower += pWeapon.aFirePower;
				bSold = true;
				tempCounter --;
				if(tempCounter <= 0){
					break;
				}
			}
		}
		// Recorded even when nothing was revealed; updateStatus compares this against the
		// factory's weapon to decide whether interest decays.
		aWeapon = pWeapon;
		return bSold;
	}
	/// <summary>
	/// Removes a quarter of the current value, so 80 becomes 60, and it never goes below zero.
	/// </summary>
	public void radicalAttackDecreasesIndoctrinated(){
		indoctrinated -= indoctrinated/4f;
		if(indoctrinated < 0) indoctrinated = 0;
	}
}
