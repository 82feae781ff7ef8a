/*
 * Tracks 33 achievements for the game, unlocks each one when its condition on the shared GameLoop
 * state first holds, and animates a pop-up box that shows the name of the latest unlock. init must
 * run once before updateStatus: it finds the scene objects, stacks the achievement entries in a
 * vertical list, initialises each entry, and caches weapon components by index. Each updateStatus
 * call advances the pop-up animation, updates every entry, runs checkForUnlocking, and on input
 * ticks in the main menu scrolls the list when the public bGoDown or bGoUp flags were set from
 * outside. unlock is the one path that flips an entry and starts the pop-up, and it expects the
 * caller to have just written the achievement's name into the pop-up text.
 */
using UnityEngine;

public class Achievements : MonoBehaviour {
	
	/// <summary>
	/// True while the unlock pop-up is animating; set by unlock and cleared by updateStatus once
	/// the slide-out has finished.
	/// </summary>
	private			bool						bPop;
	
	private			Achievement								gunDealer;
	private			Achievement								warSympathizer;
	private			Achievement								warProfiteer;
	private			Achievement								merchantOfDeath;
	private			Achievement								warAgent;
	private			Achievement								lordOfWar;
	private			Achievement								moneyUnderTheTable;
	private			Achievement								extremeMeasures;
	private			Achievement								brainwasher;
	private			Achievement								faithful;
	private			Achievement								idealist;
	private			Achievement								lieWithinALie;
	private			Achievement								sinsOfTheFather;
	private			Achievement								incompetentHitman;
	private			Achievement								bombMalfunction;
	private			Achievement								backFire;
	private			Achievement								extremist;
	private			Achievement								thePacifist;
	private			Achievement								angryMob;
	private			Achievement								vivaLaRevolucion;
	private			Achievement								citiesOnFire;
	private			Achievement								theStrategist;
	private			Achievement								teachersPet;
	private			Achievement								pugLife;
	private			Achievement								aNewChallangeHasArrived;
	private			Achievement								topOfTheMarket;
	private			Achievement								firstBlood;
	private			Achievement								theCollector;
	private			Achievement								gunSmith;
	private			Achievement								cavalryHasArrived;
	private			Achievement								deathFromAbove;
	private			Achievement								criticalHit;
	/// <summary>
	/// The only public achievement field; checkForUnlocking reads it back through
	/// GameLoop.achievements when it unlocks this entry.
	/// </summary>
	public			Achievement								theLastResort;
	
	/// <summary>
	/// Latches to true once either nation has had a competitor deal and is never reset after init,
	/// so topOfTheMarket can no longer unlock from then on.
	/// </summary>
	private			bool	bCompetitor;
	
	/// <summary>
	/// Latched copies of the news flags: each stays true once seen, so theStrategist needs the blue
	/// and red reports at some point in the run, not at the same moment.
	/// </summary>
	private 		bool	bBlueReportSeen;
	private 		bool	bRedReportSeen;
	
	/// <summary>
	/// Indexed from 1 to 36 to match the weapon checks in checkForUnlocking; slot 0 is never
	/// filled.
	/// </summary>
	private			Weapon[]								weapons;
	
	/// <summary>
	/// Scroll requests set from outside this class; updateStatus only reads and clears them on
	/// input ticks, so a request waits until the next such tick.
	/// </summary>
	public			bool									bGoDown;
	public			bool									bGoUp;
	public			Sprite									selected;
	public			Sprite									notSelected;
	private			SpriteRenderer							aUpButton;
	private			SpriteRenderer							aDownButton;
	
	private			GameObject								aObj;
	
	/// <summary>
	/// Limits on the list container's y position; each is tested before a 10-unit step is taken, so
	/// the position can end up to 10 units past a limit (from y = 300 a downward scroll gives 310).
	/// </summary>
	private			float									aMaxTop								= -4;
	private			float									aMaxButtom							= 304;
	
	private			TextMesh								aAchievmentNameText;
	private			GameObject								aAchivementUnlockedBox;
	
	/// <summary>
	/// Counts updateStatus calls since the pop-up started, not seconds, so the animation speed
	/// follows the rate at which updateStatus is called.
	/// </summary>
	private			float									movedTime;
	
	/// <summary>
	/// Must be called before updateStatus or unlock, because every cached reference below is null
	/// until this runs; GameObject.Find returns null for a missing name and the chained
	/// GetComponent call would then throw.
	/// </summary>
	public			void		init									( Sprite		pSelected )
	{
		aAchivementUnlockedBox				= GameObject.Find( "AchievementUnlocked" );
		movedTime							= 0.0f;
		
		aAchievmentNameText 				= GameObject.Find( "AchievementUnlockedText" ).GetComponent<TextMesh>();
		// Unity colours take components from 0 to 1, so the 0–255 channel values are divided by
		// 255.
		GameObject.Find( "AchievementUnlockedText" ).renderer.material.color = new Color( 212.0f / 255.0f, 175.0f / 255.0f, 55.0f / 255.0f );
		
		aDownButton							= GameObject.Find( "AchievementsDown" ).GetComponent<SpriteRenderer>();
		aUpButton							= GameObject.Find( "AchievementsUp" ).GetComponent<SpriteRenderer>();
		// The scroll buttons start hidden; nothing in this class enables them again.
		aUpButton.enabled					= false;
		aDownButton.enabled					= false;
		
		selected							= pSelected;
		// The up button's sprite as placed in the scene becomes the idle look for both buttons, so
		// it has to be read before either sprite is changed.
		notSelected							= aUpButton.sprite;
		
		bPop						= false;
		
		aObj				= GameObject.Find( "AchievementsObj" );
		
		gunDealer				= GameObject.Find( "1.GunDealer" ).GetComponent<Achievement>();
		warSympathizer			= GameObject.Find( "2.WarSympathizer" ).GetComponent<Achievement>();
		// Each entry is placed 11 units below the one before it, at gunDealer's x and z, so the
		// list order is the order of these assignments; for example, if gunDealer sits at y = 0,
		// warSympathizer lands at -11 and theLastResort, 32 steps down, at -352.
		warSympathizer.transform.position			= new Vector3( gunDealer.transform.position.x, gunDealer.transform.position.y - 11, gunDealer.transform.position.z );
		
		warProfiteer			= GameObject.Find( "3.WarProfiteer" ).GetComponent<Achievement>();
		warProfiteer.transform.position				= new Vector3( gunDealer.transform.position.x, warSympathizer.transform.position.y - 11, gunDealer.transform.position.z );
		merchantOfDeath			= GameObject.Find( "4.MerchantOfDeath" ).GetComponent<Achievement>();
		merchantOfDeath.transform.position			= new Vector3( gunDealer.transform.position.x, warProfiteer.transform.position.y - 11, gunDealer.transform.position.z );
		warAgent				= GameObject.Find( "5.WarAgent" ).GetComponent<Achievement>();
		warAgent.transform.position					= new Vector3( gunDealer.transform.position.x, merchantOfDeath.transform.position.y - 11, gunDealer.transform.position.z );
		
		lordOfWar				= GameObject.Find( "6.LordOfWar" ).GetComponent<Achievement>();
		lordOfWar.transform.position				= new Vector3( gunDealer.transform.position.x, warAgent.transform.position.y - 11, gunDealer.transform.position.z );
		moneyUnderTheTable		= GameObject.Find( "7.MoneyUnderTheTable" ).GetComponent<Achievement>();
		moneyUnderTheTable.transform.position		= new Vector3( gunDealer.transform.position.x, lordOfWar.transform.position.y - 11, gunDealer.transform.position.z );
		extremeMeasures			= GameObject.Find( "8.ExtremeMeasures" ).GetComponent<Achievement>();
		extremeMeasures.transform.position			= new Vector3( gunDealer.transform.position.x, moneyUnderTheTable.transform.position.y - 11, gunDealer.transform.position.z );
		brainwasher				= GameObject.Find( "9.Brainwasher" ).GetComponent<Achievement>();
		brainwasher.transform.position				= new Vector3(gunDealer.transform.position.x, extremeMeasures.transform.position.y - 11, gunDealer.transform.position.z );
		faithful				= GameObject.Find( "10.Faithful" ).GetComponent<Achievement>();
		faithful.transform.position					= new Vector3( gunDealer.transform.position.x, brainwasher.transform.position.y - 11, gunDealer.transform.position.z );
		idealist				= GameObject.Find( "11.Idealist" ).GetComponent<Achievement>();
		idealist.transform.position					= new Vector3( gunDealer.transform.position.x, faithful.transform.position.y - 11, gunDealer.transform.position.z );
		lieWithinALie			= GameObject.Find( "12.LieWithinALie" ).GetComponent<Achievement>();
		lieWithinALie.transform.position			= new Vector3( gunDealer.transform.position.x, idealist.transform.position.y - 11, gunDealer.transform.position.z );
		sinsOfTheFather			= GameObject.Find( "13.SinsOfTheFather" ).GetComponent<Achievement>();
		sinsOfTheFather.transform.position			= new Vector3( gunDealer.transform.position.x, lieWithinALie.transform.position.y - 11, gunDealer.transform.position.z );
		incompetentHitman		= GameObject.Find( "14.IncompetentHitman" ).GetComponent<Achievement>();
		incompetentHitman.transform.position		= new Vector3( gunDealer.transform.position.x, sinsOfTheFather.transform.position.y - 11, gunDealer.transform.position.z );
		bombMalfunction			= GameObject.Find( "15.BombMalfunction" ).GetComponent<Achievement>();
		bombMalfunction.transform.position			= new Vector3( gunDealer.transform.position.x, incompetentHitman.transform.position.y - 11, gunDealer.transform.position.z );
		backFire				= GameObject.Find( "16.BackFire" ).GetComponent<Achievement>();
		backFire.transform.position					= new Vector3( gunDealer.transform.position.x, bombMalfunction.transform.position.y - 11, gunDealer.transform.position.z );
		extremist				= GameObject.Find( "17.Extremist" ).GetComponent<Achievement>();
		extremist.transform.position				= new Vector3( gunDealer.transform.position.x, backFire.transform.position.y - 11, gunDealer.transform.position.z );
		thePacifist				= GameObject.Find( "18.ThePacifist" ).GetComponent<Achievement>();
		thePacifist.transform.position				= new Vector3( gunDealer.transform.position.x, extremist.transform.position.y - 11, gunDealer.transform.position.z );
		angryMob				= GameObject.Find( "19.AngryMob" ).GetComponent<Achievement>();
		angryMob.transform.position					= new Vector3( gunDealer.transform.position.x, thePacifist.transform.position.y - 11, gunDealer.transform.position.z );
		vivaLaRevolucion		= GameObject.Find( "20.VivaLaRevolucion" ).GetComponent<Achievement>();
		vivaLaRevolucion.transform.position			= new Vector3( gunDealer.transform.position.x, angryMob.transform.position.y - 11, gunDealer.transform.position.z );
		citiesOnFire			= GameObject.Find( "21.CitiesOnFire" ).GetComponent<Achievement>();
		citiesOnFire.transform.position				= new Vector3( gunDealer.transform.position.x, vivaLaRevolucion.transform.position.y - 11, gunDealer.transform.position.z );
		theStrategist			= GameObject.Find( "22.TheStrategist" ).GetComponent<Achievement>();
		theStrategist.transform.position			= new Vector3( gunDealer.transform.position.x, citiesOnFire.transform.position.y - 11, gunDealer.transform.position.z );
		teachersPet				= GameObject.Find( "23.TeachersPet" ).GetComponent<Achievement>();
		teachersPet.transform.position				= new Vector3( gunDealer.transform.position.x, theStrategist.transform.position.y - 11, gunDealer.transform.position.z );
		pugLife					= GameObject.Find( "24.PugLife" ).GetComponent<Achievement>();
		pugLife.transform.position					= new Vector3( gunDealer.transform.position.x, teachersPet.transform.position.y - 11, gunDealer.transform.position.z );
		aNewChallangeHasArrived	= GameObject.Find( "25.ANewChallangeHasArrived" ).GetComponent<Achievement>();
		aNewChallangeHasArrived.transform.position	= new Vector3( gunDealer.transform.position.x, pugLife.transform.position.y - 11, gunDealer.transform.position.z );
		topOfTheMarket			= GameObject.Find( "26.TopOfTheMarket" ).GetComponent<Achievement>();
		topOfTheMarket.transform.position			= new Vector3( gunDealer.transform.position.x, aNewChallangeHasArrived.transform.position.y - 11, gunDealer.transform.position.z );
		firstBlood				= GameObject.Find( "27.FirstBlood" ).GetComponent<Achievement>();
		firstBlood.transform.position				= new Vector3( gunDealer.transform.position.x, topOfTheMarket.transform.position.y - 11, gunDealer.transform.position.z );
		theCollector			= GameObject.Find( "28.TheCollector" ).GetComponent<Achievement>();
		theCollector.transform.position				= new Vector3( gunDealer.transform.position.x, firstBlood.transform.position.y - 11, gunDealer.transform.position.z );
		gunSmith				= GameObject.Find( "29.GunSmith" ).GetComponent<Achievement>();
		gunSmith.transform.position					= new Vector3( gunDealer.transform.position.x, theCollector.transform.position.y - 11, gunDealer.transform.position.z );
		cavalryHasArrived		= GameObject.Find( "30.CavalryHasArrived" ).GetComponent<Achievement>();
		cavalryHasArrived.transform.position		= new Vector3( gunDealer.transform.position.x, gunSmith.transform.position.y - 11, gunDealer.transform.position.z );
		deathFromAbove			= GameObject.Find( "31.DeathFromAbove" ).GetComponent<Achievement>();
		deathFromAbove.transform.position			= new Vector3( gunDealer.transform.position.x, cavalryHasArrived.transform.position.y - 11, gunDealer.transform.position.z );
		criticalHit				= GameObject.Find( "32.CriticalHit" ).GetComponent<Achievement>();
		criticalHit.transform.position				= new Vector3( gunDealer.transform.position.x, deathFromAbove.transform.position.y - 11, gunDealer.transform.position.z );
		theLastResort				= GameObject.Find( "33.TheLastResort" ).GetComponent<Achievement>();
		theLastResort.transform.position			= new Vector3( gunDealer.transform.position.x, criticalHit.transform.position.y - 11, gunDealer.transform.position.z );
		
		// Entries are initialised only after every one has been positioned, so any setup inside
		// Achievement.init sees the final list layout.
		gunDealer.init();
		warSympathizer.init();
		warProfiteer.init();
		merchantOfDeath.init();
		warAgent.init();
		lordOfWar.init();
		moneyUnderTheTable.init();
		extremeMeasures.init();
		brainwasher.init();
		faithful.init();
		idealist.init();
		lieWithinALie.init();
		sinsOfTheFather.init();
		incompetentHitman.init();
		bombMalfunction.init();
		backFire.init();
		extremist.init();
		thePacifist.init();
		angryMob.init();
		vivaLaRevolucion.init();
		citiesOnFire.init();
		theStrategist.init();
		teachersPet.init();
		pugLife.init();
		aNewChallangeHasArrived.init();
		topOfTheMarket.init();
		firstBlood.init();
		theCollector.init();
		gunSmith.init();
		cavalryHasArrived.init();
		deathFromAbove.init();
		criticalHit.init();
		theLastResort.init();
		
		// Resetting the latches here lets a fresh init start tracking the competitor and news
		// conditions again.
		bCompetitor							= false;
		
		bBlueReportSeen						= false;
		bRedReportSeen						= false;
		
		// Size 37 so that indices 1 to 36 can be used directly; the loop fills them in the
		// enumeration order of GameLoop.weaponObjects, which decides which weapon each unlock
		// check refers to.
		weapons								= new Weapon[ 37 ];
		
		int												aIndex				= 1;
		foreach( GameObject pWeaponObj in GameLoop.weaponObjects )
		{
			// Stops after index 36 so that more than 36 weapon objects cannot write past the end
			// of the array; any extra weapons are ignored.
			if( 37 == aIndex )
			{
				break;
			}
	
			weapons[ aIndex ]				= pWeaponObj.GetComponent<Weapon>();
	
			++aIndex;
		}
	}
	
    /// <summary>
    /// Per-tick driver: first the pop-up animation, then every entry's own update, then the unlock
    /// checks, and last the list scrolling.
    /// </summary>
    public void		updateStatus							( )
	{
		if( bPop )
		{
			// Trace of the pop-up: calls 1 to 19 each move the box -0.75 in z (19 steps, -14.25 in
			// total), it then rests until call 120, and calls 121 to 139 move it back +0.75 each;
			// on call 139 the reset also happens, so both legs have 19 steps and the box ends
			// where it started.
			++movedTime;
			if( movedTime < 20.0f )
			{
				aAchivementUnlockedBox.transform.Translate( 0.0f, 0.0f, -0.75f );
			}
			if( movedTime > 120.0f )
			{
				aAchivementUnlockedBox.transform.Translate( 0.0f, 0.0f, 0.75f );
			}
			// Compared with > 138 (that is, on call 139) after the return move for that call,
			// which is what makes the return leg the same length as the slide-out.
			if( movedTime > 120.0f + 18.0f )
			{
				bPop							= false;
				movedTime						= 0.0f;
			}
		}
		
		gunDealer.updateStatus();
		warSympathizer.updateStatus();
		warProfiteer.updateStatus();
		merchantOfDeath.updateStatus();
		warAgent.updateStatus();
		lordOfWar.updateStatus();
		moneyUnderTheTable.updateStatus();
		extremeMeasures.updateStatus();
		brainwasher.updateStatus();
		faithful.updateStatus();
		idealist.updateStatus();
		lieWithinALie.updateStatus();
		sinsOfTheFather.updateStatus();
		incompetentHitman.updateStatus();
		bombMalfunction.updateStatus();
		backFire.updateStatus();
		extremist.updateStatus();
		thePacifist.updateStatus();
		angryMob.updateStatus();
		vivaLaRevolucion.updateStatus();
		citiesOnFire.updateStatus();
		theStrategist.updateStatus();
		teachersPet.updateStatus();
		pugLife.updateStatus();
		aNewChallangeHasArrived.updateStatus();
		topOfTheMarket.updateStatus();
		firstBlood.updateStatus();
		theCollector.updateStatus();
		gunSmith.updateStatus();
		cavalryHasArrived.updateStatus();
		deathFromAbove.updateStatus();
		criticalHit.updateStatus();
		theLastResort.updateStatus();

		checkForUnlocking();
		
		// Scrolling reacts only on ticks where the shared counter is a multiple of
		// Parameter.INPUT_DURATION while the main menu is active, which limits how fast a held
		// input can move the list.
		if( 0 == GameLoop.aExposedTimeCounter % Parameter.INPUT_DURATION && GameLoop.bMainMenu )
		{
			if( bGoDown )
			{
				if( aObj.transform.position.y < aMaxButtom )
				{
					// A down request moves the container up by 10 in y while it is below
					// aMaxButtom; the pressed sprite is shown until the next input tick, when the
					// else branch restores the idle sprite.
					aObj.transform.Translate( new Vector3( 0.0f, 10.0f, 0.0f ) );
					aDownButton.sprite				= selected;
					bGoDown							= false;
				}
				else
				{
					// At the limit the request is still used up, so it does not fire later once
					// the position changes.
					aDownButton.sprite				= notSelected;
					bGoDown							= false;
				}
			}
			else
			{
				aDownButton.sprite					= notSelected;
			}
			
			if( bGoUp )
			{
				if( aObj.transform.position.y > aMaxTop )
				{
					// The up request is the mirror case: it moves the container down by 10 while
					// it is above aMaxTop.
					aObj.transform.Translate( new Vector3( 0.0f, -10.0f, 0.0f ) );
					aUpButton.sprite				= selected;
					bGoUp							= false;
				}
				else
				{
					aUpButton.sprite				= notSelected;
					bGoUp							= false;
				}
			}
			else
			{
				aUpButton.sprite					= notSelected;
			}
		}
	}
	
	/// <summary>
	/// Callers must write the achievement's plain name into aAchievmentNameText immediately before
	/// calling, because the fixed prefix is added to whatever text is already there; calling twice
	/// without resetting the text would add the prefix twice.
	/// </summary>
	public	void	unlock											( Achievement	pAchievement )
	{
		pAchievement.unlock();
		
		// Setting bPop again while a pop-up is running does not reset movedTime, so the current
		// animation keeps its timing and only the text changes.
		bPop					= true;
		aAchievmentNameText.text	= "成就解锁" + aAchievmentNameText.text;
		SoundSystem.eventCompetitorAvoided();
	}
	
	/// <summary>
	/// Runs on every updateStatus call and tests only entries that are still locked, so each
	/// condition can fire at most once per entry. Several entries can unlock in the same pass; each
	/// one overwrites the pop-up text, so only the last one's name stays visible. For example, if
	/// money first reads 60000 with the first three money entries locked, gunDealer, warSympathizer
	/// and warProfiteer all unlock and the box shows warProfiteer's name.
	/// </summary>
	private	void	checkForUnlocking								( )
	{
		if( gunDealer.isLocked() )
		{
			// The money thresholds rise in steps: 1000, 10000, 50000, 100000, 200000, 500000. Each
			// is compared with the current balance, not a lifetime total, so these unlock on
			// reaching the amount even if it is spent later.
			if( GameLoop.factory.aMoney >= 1000 )
			{
				aAchievmentNameText.text					= "枪支经销商";
				unlock( gunDealer );
			}
		}
		
		if( warSympathizer.isLocked() )
		{
			if( GameLoop.factory.aMoney >= 10000 )
			{
				aAchievmentNameText.text					= "主战派";
				unlock( warSympathizer );
			}
		}
		
		if( warProfiteer.isLocked() )
		{
			if( GameLoop.factory.aMoney >= 50000 )
			{
				aAchievmentNameText.text					= "战争贩子";
				unlock( warProfiteer );
			}
		}
		
		if( merchantOfDeath.isLocked() )
		{
			if( GameLoop.factory.aMoney >= 100000 )
			{
				aAchievmentNameText.text					= "军火商";
				unlock( merchantOfDeath );
			}
		}
		
		if( warAgent.isLocked() )
		{
			if( GameLoop.factory.aMoney >= 200000 )
			{
				aAchievmentNameText.text					= "战争代理人";
				unlock( warAgent );
			}
		}
		
		if( lordOfWar.isLocked() )
		{
			if( GameLoop.factory.aMoney >= 500000 )
			{
				aAchievmentNameText.text					= "战争领主";
				unlock( lordOfWar );
			}
		}
		
		if( moneyUnderTheTable.isLocked() )
		{
			// The bribe, elimination and media totals add both nations' amounts, so the threshold
			// can be reached by combining spending on the two sides.
			if( GameLoop.lNation.amountBribed + GameLoop.rNation.amountBribed >= 1000 )
			{
				aAchievmentNameText.text					= "黑钱";
				unlock( moneyUnderTheTable );
			}
		}
		
		if( extremeMeasures.isLocked() )
		{
			if( GameLoop.lNation.amountEliminated + GameLoop.rNation.amountEliminated >= 1000 )
			{
				aAchievmentNameText.text					= "极端措施";
				unlock( extremeMeasures );
			}
		}
		
		if( brainwasher.isLocked() )
		{
			if( GameLoop.lNation.amountMediaFunded + GameLoop.rNation.amountMediaFunded >= 10000 )
			{
				aAchievmentNameText.text					= "洗脑者";
				unlock( brainwasher );
			}
		}
		
		if( faithful.isLocked() )
		{
			// These event flags are read as they are on this tick; if one is set and cleared
			// between two updateStatus calls, the entry misses it.
			if( GameLoop.events.bBribe )
			{
				aAchievmentNameText.text					= "自信者";
				unlock( faithful );
			}
		}
		
		if( idealist.isLocked() )
		{
			if( GameLoop.events.bBlackMail )
			{
				aAchievmentNameText.text					= "理想主义者";
				unlock( idealist );
			}
		}
		
		if( lieWithinALie.isLocked() )
		{
			if( GameLoop.events.bFraud )
			{
				aAchievmentNameText.text					= "谎言中的谎言";
				unlock( lieWithinALie );
			}
		}
		
		if( sinsOfTheFather.isLocked() )
		{
			if( GameLoop.events.bCorruption )
			{
				aAchievmentNameText.text					= "父罪";
				unlock( sinsOfTheFather );
			}
		}
		
		if( incompetentHitman.isLocked() )
		{
			if( GameLoop.events.bAssasination )
			{
				aAchievmentNameText.text					= "无能杀手";
				unlock( incompetentHitman );
			}
		}
		
		if( bombMalfunction.isLocked() )
		{
			if( GameLoop.events.bSabotage )
			{
				aAchievmentNameText.text					= "炸弹失灵";
				unlock( bombMalfunction );
			}
		}
		
		if( backFire.isLocked() )
		{
			if( GameLoop.events.bCoup )
			{
				aAchievmentNameText.text					= "逆火";
				unlock( backFire );
			}
		}
		
		if( extremist.isLocked() )
		{
			if( GameLoop.events.bTerror )
			{
				aAchievmentNameText.text					= "极端分子";
				unlock( extremist );
			}
		}
		
		if( thePacifist.isLocked() )
		{
			// The three population checks use half-open bands: [PEOPLE_IDLE_3, PEOPLE_IDLE_2),
			// then [PEOPLE_IDLE_4, PEOPLE_IDLE_3), then below PEOPLE_IDLE_4. Either nation alone
			// meeting a band is enough, and a drop that skips a band in one tick does not unlock
			// that band's entry.
			if(		( Parameter.PEOPLE_IDLE_3 <= GameLoop.lNation.aPopulation && GameLoop.lNation.aPopulation < Parameter.PEOPLE_IDLE_2 )
				||	( Parameter.PEOPLE_IDLE_3 <= GameLoop.rNation.aPopulation && GameLoop.rNation.aPopulation < Parameter.PEOPLE_IDLE_2 ) )
			{
				aAchievmentNameText.text					= "和平主义者";
				unlock( thePacifist );
			}
		}
		
		if( angryMob.isLocked() )
		{
			if(		( Parameter.PEOPLE_IDLE_4 <= GameLoop.lNation.aPopulation && GameLoop.lNation.aPopulation < Parameter.PEOPLE_IDLE_3 )
				||	( Parameter.PEOPLE_IDLE_4 <= GameLoop.rNation.aPopulation && GameLoop.rNation.aPopulation < Parameter.PEOPLE_IDLE_3 ) )
			{
				aAchievmentNameText.text					= "愤怒的暴民";
				unlock( angryMob );
			}
		}
		
		if( vivaLaRevolucion.isLocked() )
		{
			if(		( GameLoop.lNation.aPopulation < Parameter.PEOPLE_IDLE_4 )
				||	( GameLoop.rNation.aPopulation < Parameter.PEOPLE_IDLE_4 ) )
			{
				aAchievmentNameText.text					= "万岁革命";
				unlock( vivaLaRevolucion );
			}
		}
		
		if( citiesOnFire.isLocked() )
		{
			if(		GameLoop.leftIsBombed
				||	GameLoop.rightIsBombed )
			{
				aAchievmentNameText.text					= "火中城市";
				unlock( citiesOnFire );
			}
		}
		
		// The latches are updated before theStrategist is tested, so a report seen on this tick
		// can count at once.
		if( !bBlueReportSeen )
		{
			bBlueReportSeen			= GameLoop.news.bIsBlue;
		}
		if( !bRedReportSeen )
		{
			bRedReportSeen			= GameLoop.news.bIsRed;
		}
		if( theStrategist.isLocked() )
		{
			if( bBlueReportSeen && bRedReportSeen )
			{
				aAchievmentNameText.text					= "战略家";
				unlock( theStrategist );
			}
		}
		
		if( teachersPet.isLocked() )
		{
			if( GameLoop.tutorial.bTutorialCompleted )
			{
				aAchievmentNameText.text					= "老师的宠物";
				unlock( teachersPet );
			}
		}
		
		if( pugLife.isLocked() )
		{
			if( GameLoop.bPugClicked )
			{
				aAchievmentNameText.text					= "哈巴狗生活";
				unlock( pugLife );
			}
		}
		
		if( !bCompetitor )
		{
			// Updated before topOfTheMarket is tested, so a competitor that appears on the same
			// tick as the 100000 balance blocks that unlock.
			bCompetitor				= GameLoop.lNation.bDealCompetitor || GameLoop.rNation.bDealCompetitor;
		}
		if( topOfTheMarket.isLocked() )
		{
			if( !bCompetitor && GameLoop.factory.aMoney >= 100000 )
			{
				aAchievmentNameText.text					= "市场顶端";
				unlock( topOfTheMarket );
			}
		}
		
		if( aNewChallangeHasArrived.isLocked() )
		{
			// Reads the nation flags directly, not the latch; once the latch blocks
			// topOfTheMarket, this entry unlocks in the same pass.
			if( GameLoop.lNation.bDealCompetitor || GameLoop.rNation.bDealCompetitor )
			{
				aAchievmentNameText.text					= "新的挑战已经到来";
				unlock( aNewChallangeHasArrived );
			}
		}
		
		if( firstBlood.isLocked() )
		{
			if( GameLoop.bFirstBlood )
			{
				aAchievmentNameText.text					= "第一滴血";
				unlock( firstBlood );
			}
		}
		
		if( theCollector.isLocked() )
		{
			
			// Needs all 36 cached weapons sold. This covers every slot of the five group checks
			// below, and those run later in the pass, so the group that the last sale completes
			// unlocks right after, unless it is already unlocked, and its name replaces this one
			// on the pop-up.
			if(		weapons[ 1 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 2 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 3 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 4 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 5 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 6 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 7 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 8 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 9 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 10 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 11 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 12 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 13 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 14 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 15 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 16 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 17 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 18 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 19 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 20 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 21 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 22 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 23 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 24 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 25 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 26 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 27 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 28 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 29 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 30 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 31 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 32 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 33 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 34 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 35 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 36 ].aStatus == Parameter.WEAPON_SOLD )
			{
				aAchievmentNameText.text					= "收藏家";
				unlock( theCollector );
			}
		}
		
		if( gunSmith.isLocked() )
		{
			// The weapon groups split slots 1 to 36 with no overlap: 1–10 here, 11–17, 18–28 and
			// 29–35 in the next three checks, and 36 alone for theLastResort.
			if(		weapons[ 1 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 2 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 3 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 4 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 5 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 6 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 7 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 8 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 9 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 10 ].aStatus == Parameter.WEAPON_SOLD )
			{
				aAchievmentNameText.text					= "枪匠";
				unlock( gunSmith );
			}
		}
		
		if( cavalryHasArrived.isLocked() )
		{
			if(		weapons[ 11 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 12 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 13 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 14 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 15 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 16 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 17 ].aStatus == Parameter.WEAPON_SOLD )
			{
				aAchievmentNameText.text					= "装甲兵已经到达";
				unlock( cavalryHasArrived );
			}
		}
		
		if( deathFromAbove.isLocked() )
		{
			if(		weapons[ 18 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 19 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 20 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 21 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 22 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 23 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 24 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 25 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 26 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 27 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 28 ].aStatus == Parameter.WEAPON_SOLD )
			{
				aAchievmentNameText.text					= "天注之死";
				unlock( deathFromAbove );
			}
		}
		
		if( criticalHit.isLocked() )
		{
			if(		weapons[ 29 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 30 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 31 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 32 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 33 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 34 ].aStatus == Parameter.WEAPON_SOLD
				&&	weapons[ 35 ].aStatus == Parameter.WEAPON_SOLD )
			{
				aAchievmentNameText.text					= "会心一击";
				unlock( criticalHit );
			}
		}
		
		if( theLastResort.isLocked() )
		{
			// Only slot 36 is checked, so this entry follows whatever weapon ended up last in the
			// enumeration order of GameLoop.weaponObjects during init.
			if(		Parameter.WEAPON_SOLD
				==	weapons[ 36 ].aStatus )
			{
				aAchievmentNameText.text					= "最后对策";
				// Passes the field read through GameLoop.achievements rather than this instance's
				// own field; unlock then starts the pop-up on this instance, since unlock always
				// sets state on the object it is called on.
				unlock( GameLoop.achievements.theLastResort );
			}
		}
	}
}
