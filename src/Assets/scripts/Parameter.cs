/*
 * Holds the game's tuning numbers, state codes, screen and camera coordinates and display text as
 * static members of one class, read elsewhere as Parameter.NAME. No logic runs here. The only
 * computation is in field initializers, which derive frame counts, economy bounds and thresholds
 * from fields declared above them. const members are fixed when the code is compiled, while static
 * readonly members are set once when the class is first used. The event fields at the end have
 * neither modifier, so any code can reassign them while the game runs.
 */
using UnityEngine;

/// <summary>
/// Inherits MonoBehaviour but declares no instance members and no Unity callbacks. Every member is
/// static, so its values are reached through the class name and no instance or GameObject is
/// needed.
/// </summary>
public class Parameter : MonoBehaviour {

	//draggable weapons
	public static readonly int COMBO_TIME = 70;
	/// <summary>
	/// The combo values pair by level number. Streak levels 10, 20 and 100 line up with extra money
	/// fractions .1, .2 and .3, so level 2 pairs a streak of 20 with 0.2.
	/// </summary>
	public static readonly float COMBO_SCALE_INCREASE = 0.001f;
	public static readonly int COMBO_STREAK_LEVEL_1 = 10;
	public static readonly int COMBO_STREAK_LEVEL_2 = 20;
	public static readonly int COMBO_STREAK_LEVEL_3 = 100;
	public static readonly float COMBO_EXTRA_MONEY_LEVEL_1 = .1f;
	public static readonly float COMBO_EXTRA_MONEY_LEVEL_2 = .2f;
	public static readonly float COMBO_EXTRA_MONEY_LEVEL_3 = .3f;

	//globals
	public static readonly int FLASH_DURATION = 79;
	public static readonly float FLASH_DELAY = 20f;
	public static readonly float MAX_FLASH_INCREMENT = 255;
	public static readonly float HIDDEN = 1f;
	
	public static readonly int MONTH_INIT = 0;
	public static readonly int YEAR_INIT = 0;

		/// <summary>
		/// FIXED_UPDATE_RATE (0.02) is the divisor of the two step counts below, so it must stay
		/// declared above them. Static readonly initializers run in textual order, and a source
		/// field moved below its user would still hold its default of zero when it is read.
		/// </summary>
		public static readonly float FIXED_UPDATE_RATE=.02f;
		/// <summary>
		/// These two are const, unlike their static readonly neighbours, so they can be used
		/// wherever a compile-time constant is required.
		/// </summary>
		public const float COMPETITOR_REPLACEABLE_WEAPON_WI=15f;
		public const float COMPETITOR_FASTER_OVER_TIME=.4f;
		public static readonly float MONTH_DURATION_IN_SECONDS=6f;
		/// <summary>
		/// Month length in steps: 6 / 0.02 = 300, cast to int. Changing either source field changes
		/// this count at startup with no other edit.
		/// </summary>
		public static readonly int MONTH_DURATION=(int)(MONTH_DURATION_IN_SECONDS/FIXED_UPDATE_RATE);
		/// <summary>
		/// 1 / 0.02 gives 50 steps per second. Divided by 11 that is about 4.55, and the int cast
		/// truncates it to 4.
		/// </summary>
		public static readonly int INPUT_DURATION=(int)((1/FIXED_UPDATE_RATE)/11);
		/// <summary>
		/// NEWS_MIN_GOVERNMENT and NATION_FLAG_FLASH further down are initialized from this field.
		/// All three hold 10 and follow any change made here.
		/// </summary>
		public static readonly int SURRENDER_MIN_GOVERNMENT=10;
		public static readonly int UN_INIT = 0;

	//Competitor variables
	public static readonly float COMPETITOR_THRESHOLD = 0.1f;
	public static readonly int COMPETITOR_WARNING = 4000;
	public static readonly int COMPETITOR_WI_INCREASE_THRESHOLD = 30;

	public static readonly int COMPETITOR_MIN_THRESHOLD = 6000;
	/// <summary>
	/// The supply delay bounds, 50 to 150, form a min/max pair, as do the weapon interest decrease
	/// bounds of .5 to 1.5 below. Nothing in this class checks that min stays at or below max.
	/// </summary>
	public static readonly int COMPETITOR_SUPPY_DELAY_MIN = 50;
	public static readonly int COMPETITOR_SUPPY_DELAY_MAX = 150;
	public static readonly float COMPETITOR_FIREPOWER = 1.2f;
	public static readonly int COMPETITOR_COLLATERAL_DMG = 2;
	public static readonly float COMPETITOR_WEAPON_INTEREST_DECREASE_MIN = .5f;
	public static readonly float COMPETITOR_WEAPON_INTEREST_DECREASE_MAX = 1.5f;
	
	public static readonly float COMPETITOR_MIN_FP=10f;
	
	
	public static readonly int COMPETITOR_LOSING_INCREASE=2;
	public static readonly int COMPETITOR_WINNING_DECREASE=5;
	
	//borders
	public static readonly float BORDER_SPEED_DIVIDER=250;
	
	//delay for money display effect
	public static readonly int FEEDBACK_MONEY_COLOR_DELAY = 36;
	/// <summary>
	/// The five weapon stage codes below run 0 through 4 without gaps. They are distinct, so one
	/// int can hold a weapon's stage and be compared against them.
	/// </summary>
	public static readonly int WEAPON_MAX_COUNT = 36;
	public static readonly int WEAPON_LOCKED = 0;
	public static readonly int WEAPON_AVAILABLE = 1;
	public static readonly int WEAPON_RESEARCHED = 2;
	public static readonly int WEAPON_SOLD = 3;
	public static readonly int WEAPON_BANNED = 4;
	public static readonly float WEAPON_SOLD_VISIBLE = -95f;
	/// <summary>
	/// Collateral ratings run from 1 (safe) to 5 (hazardous). Unlike the weapon stage codes above,
	/// they start at 1, not 0.
	/// </summary>
	public static readonly int WEAPON_COLLATERAL_SAFE = 1;
	public static readonly int WEAPON_COLLATERAL_LOW = 2;
	public static readonly int WEAPON_COLLATERAL_MEDIUM = 3;
	public static readonly int WEAPON_COLLATERAL_HIGH = 4;
	public static readonly int WEAPON_COLLATERAL_HAZARDOUS = 5;
	public static readonly float WEAPON_DRAG_Z = -100f;
	/// <summary>
	/// The two drop boxes mirror each other about x = 0. The left box spans -85 to -50 and the
	/// right box 50 to 85, each 35 units wide. Both use the y span below, where the start value
	/// (-36) is larger than the end value (-56).
	/// </summary>
	public static readonly float WEAPON_LEFT_BOX_END_X = -50f;
	public static readonly float WEAPON_LEFT_BOX_START_X = -85f;
	public static readonly float WEAPON_RIGHT_BOX_END_X = 85f;
	public static readonly float WEAPON_RIGHT_BOX_START_X = 50f;
	/// <summary>
	/// With END_Y at -56 below START_Y at -36, a range test on y must treat END_Y as the lower
	/// edge.
	/// </summary>
	public static readonly float WEAPON_BOX_END_Y = -56f;
	public static readonly float WEAPON_BOX_START_Y = -36f;

	//troop game values
	public const int MAIN_SCREEN = 1;
	/// <summary>
	/// Screen ids 1 to 5 are const, so they can serve as switch case labels. No screen uses 0.
	/// </summary>
	public const int LNATION_SCREEN = 2;
	public const int RNATION_SCREEN = 3;
	public const int FACTORY_SCREEN = 4;
	public const int NEWS_SCREEN = 5;
	/// <summary>
	/// The hide vectors mirror each other on x (-100 and 100) and share z = 100. Vector3 is a
	/// struct, so these readonly fields cannot be reassigned, and readers get their own copies of
	/// the value.
	/// </summary>
	public static readonly Vector3 TROOP_RESET_VECTOR = new Vector3(0, 0, 0);
	public static readonly Vector3 TROOP_HIDE_VECTOR_LEFT = new Vector3(-100, 0, 100);
	public static readonly Vector3 TROOP_HIDE_VECTOR_RIGHT = new Vector3(100, 0, 100);

	public static readonly float TROOP_DEPTH_CHANGE_DIVIDER = 5f;

	/// <summary>
	/// Respawn delay bounds form a pair from .5 to 2.
	/// </summary>
	public static readonly float TROOP_RESPAWN_MAX_DELAY = 2f;
	public static readonly float TROOP_RESPAWN_MIN_DELAY = .5f;

	public static readonly float TIME_TAKEN_TO_REACH_ENEMY_RACKS = 20f;
	public static readonly float FIELD_HIGH = 3f;
	public static readonly float FIELD_LOW = -3f;
	public static readonly float CAMERA_MAIN_X = 0;
	public static readonly float CAMERA_MAIN_Y = 0;
	/// <summary>
	/// Camera views: main at (0, 0), left and right at x = -179 and 179, factory at y = -83 and
	/// news at y = 92.5.
	/// </summary>
	public static readonly float CAMERA_LEFT_X = -179;
	public static readonly float CAMERA_RIGHT_X = 179;
	public static readonly float CAMERA_FACTORY_Y = -83;
	public static readonly float CAMERA_NEWS_Y = 92.5f;
	public static readonly float CAMERA_X_DISTANCE = 300f;
	public static readonly float CAMERA_Y_DISTANCE = 200f;
	/// <summary>
	/// Camera movement codes run from 0 (not moving) to 4. Vertical moves have a duration of 1.1,
	/// against 1 for the other moves.
	/// </summary>
	public static readonly int CAMERA_NOT_MOVING = 0;
	public static readonly int CAMERA_MOVING_LEFT = 1;
	public static readonly int CAMERA_MOVING_RIGHT = 2;
	public static readonly int CAMERA_MOVING_UP = 3;
	public static readonly int CAMERA_MOVING_DOWN = 4;
	public static readonly float CAMERA_MOVING_DURATION = 1f;
	public static readonly float CAMERA_MOVING_DURATION_VERTICAL = 1.1f;
	/// <summary>
	/// The player starts with 20 money.
	/// </summary>
	public static readonly int MONEY_INIT = 20;
	public static readonly float OFFER_BUFFER=.8f;
	public static readonly float NATION_TERRITORY_BASE_UNIT_SIZE = .5f;
	public static readonly float NATION_FIREPOWER_DIFFERENCE_UNIT = 2f;
	public static readonly float POPUP_MAX_SIZE = 2.2f;
	public static readonly float POPUP_SIZE_RATE = .1f;
	public static readonly float NATION_POPUP_MAX_SIZE = 3.5f;
	public static readonly float POPUP_CLICKABLE_SIZE = .81f;

	/// <summary>
	/// Weapon type indices run from 0 to 6 without gaps. WEAPON_TYPE_COUNT is 7, one past the last
	/// index, so it can size an array indexed by these constants. Adding a type means raising the
	/// count as well.
	/// </summary>
	public const int PISTOL = 0;
	public const int RIFLE = 1;
	public const int ARMORED_VEHICLES = 2;
	public const int HELICOPTER = 3;
	public const int AIRCRAFT = 4;
	public const int MISSILE = 5;
	public const int WMD = 6;
	public const int WEAPON_TYPE_COUNT = 7;
	/// <summary>
	/// The shooting range (.16) is more than twice the dying range (.075).
	/// </summary>
	public const float TROOP_RANGE_SHOOTING = 0.16f;
	public const float TROOP_RANGE_DYING = 0.075f;
	/// <summary>
	/// Squad counts by unit kind: troops 25, tanks 6, helicopters 2, fighters 2, missiles 1. Every
	/// kind's squad size is 1.
	/// </summary>
	public const int TROOP_SQUAD_COUNT = 25;
	public const int TROOP_AUTOKILL_A_SQUAD_THRESHOLD = 10;

	public const int TROOP_SQUAD_SIZE = 1;
	public const int TROOP_SQUAD_FITTING_COUNT = 10;
	public const int TANK_SQUAD_COUNT = 6;
	public const int TANK_SQUAD_SIZE = 1;
	public const int HELICOPTER_SQUAD_SIZE = 1;
	public const int HELICOPTER_SQUAD_COUNT = 2;
	public const int FIGHTER_SQUAD_SIZE = 1;
	public const int FIGHTER_SQUAD_COUNT = 2;
	public const int MISSILE_SQUAD_SIZE = 1;
	public const int MISSILE_SQUAD_COUNT = 1;
	/// <summary>
	/// Speed modifiers by kind: tanks .8, helicopters 2, fighters 6. Helicopters and fighters also
	/// carry their own y base, y and z modifiers and scale.
	/// </summary>
	public const float TANK_SPEED_MODIFIER = .8f;
	public const float HELICOPTER_SPEED_MODIFIER = 2;
	public const float HELICOPTER_Z_MODIFIER = -2;
	public const float HELICOPTER_Y_MODIFIER = 5;
	public const float HELICOPTER_Y_BASE = 25;
	public const float HELICOPTER_SCALE = 0.1f;
	public const float FIGHTER_SPEED_MODIFIER = 6f;
	public const float FIGHTER_Z_MODIFIER = 10f;
	public const float FIGHTER_Y_MODIFIER = 4f;
	public const float FIGHTER_Y_BASE = 42f;
	public const float FIGHTER_SCALE = 0.25f;
	/// <summary>
	/// Missile x bases mirror each other about zero, at -20 and 20. Both share the y and z base of
	/// -10.
	/// </summary>
	public const float MISSILE_X_LEFT_BASE = -20f;
	public const float MISSILE_X_RIGHT_BASE = 20f;
	public const float MISSILE_Y_BASE = -10;
	public const float MISSILE_Z_BASE = -10;
	public const float TROOP_IN_FRONT_OF_FLAG = -10f;
		public const float TANK_Y_SCALE=2.25f;
		public const float TANK_X_SCALE=2.8f;

	public const float TROOP_BASE_SIZE = 0.75f;
	public const float TANK_BASE_SIZE = 0.7f;
	public const float TROOP_BASE_REDUCTION = 0.25f;
	public const float TANK_BASE_REDUCTION = 0.3f;
	
	public const float TROOP_MIN_BASE_DISTANCE = -8f;
	public const float TROOP_ADD_DISTANCE = 1.25f;
	public const float TANK_BASE_DISTANCE = 6f;
	public const float TANK_ADD_DISTANCE = 3f;
	public const float TANK_Y_SIZE_ADJUST_DEPTH_MODIFIER = 2.2f;
	
	public const float BARRACKS_START=5f;
	public const int BARRACKS_OFFSET=4;

	/// <summary>
	/// Troop state codes 0 to 4 are compared as plain ints, so each value must stay distinct.
	/// </summary>
	public const int TROOP_SHOOTING = 0;
	public const int TROOP_WALKING = 1;
	public const int TROOP_DYING = 2;
	public const int TROOP_DEAD = 3;
	public const int TROOP_RELOADING = 4;
	
	/// <summary>
	/// The animation interval (.12) is three times the update interval (.04). Both death times are
	/// floats: 75 on the ground and 5 for flying units.
	/// </summary>
	public const float TROOP_UPDATE_TIME = 0.04f;
	public const float TROOP_UPDATE_ANIM_TIME = 0.12f;
	public const float TROOP_DEATH_TIME = 75f;
	public const float TROOP_FLYING_DEATH_TIME = 5f;

	/// <summary>
	/// MISSILES_COUNT (4) is a separate field from MISSILE_SQUAD_COUNT (1) above, and the two hold
	/// different values.
	/// </summary>
	public const int MISSILES_COUNT = 4;

	public const float MISSILE_Z_HIDER = 100f;
	public const float MISSILE_TARGET_REACH = 3f;
	
	/// <summary>
	/// Bombs move at 3 on every axis. Missiles move at 4 on x (3 along the ground) and 8 on y and
	/// z. Their y speed starts from .1, and the -0.18 gravity term is negative, so adding it lowers
	/// y.
	/// </summary>
	public const float BOMB_X_SPEED = 3f;
	public const float BOMB_Y_SPEED = 3f;
	public const float BOMB_Z_SPEED = 3f;
	public const float MISSILE_X_SPEED = 4f;
	public const float MISSILE_GROUND_X_SPEED = 3f;
	public const float MISSILE_Y_SPEED = 8f;
	public const float MISSILE_Y_INITIAL_BASE_SPEED = 0.1f;
	public const float MISSILE_Z_SPEED = 8f;
	public const float MISSILE_Y_GRAVITY_EFFECT = -0.18f ;
	public const float MISSILE_ROTATION_BASE = 125f;
	public const int MISSILE_DELAY = 20;

	/// <summary>
	/// Weapon interest starts at 40 and has a floor of 1. The warning level (30) sits above the
	/// arrow warning level (15), so a falling value reaches 30 first.
	/// </summary>
	public const float NATION_BASE_WEAPON_INTEREST = 40f;
	public const float NATION_MIN_WEAPON_INTEREST = 1f;
	public const float WEAPON_INTEREST_WARNING = 30f;
	public const float WEAPON_INTEREST_ARROW_WARNING = 15f;
	/// <summary>
	/// Riot duration is counted in months, here 2.
	/// </summary>
	public const int POPULATION_RIOT_DURATION_MONTHS = 2;


	//news
	public static readonly float NEWS_MAIN_SPEED = 0.8f;
	/// <summary>
	/// The news delays are ints and the speeds are floats. NEWS_DEATH_TOLL_DELAY (5000) is 25 times
	/// the main delay of 200.
	/// </summary>
	public static readonly int NEWS_MAIN_DELAY = 200;
	public static readonly int NEWS_MAIN_MOVE_DELAY = 14;
	public static readonly float NEWS_SECONDARY_SPEED = 0.6f;
	public static readonly int NEWS_DEATH_TOLL_DELAY = 5000;
	/// <summary>
	/// Copies SURRENDER_MIN_GOVERNMENT, which is declared earlier, so it holds 10 at startup.
	/// </summary>
	public static readonly int NEWS_MIN_GOVERNMENT = SURRENDER_MIN_GOVERNMENT;
	/// <summary>
	/// Headlines and bodies come in red/blue pairs. Names with RNATION or an R_ prefix hold text
	/// about the red nation (红色), and names with LNATION or an L_ prefix hold text about the blue
	/// nation (蓝色). Many bodies embed \n to break lines where they are displayed, so rewording may
	/// require moving the breaks.
	/// </summary>
	public static readonly string NEWS_HEADLINE_WAR_RED = "事件：红色国家宣战";
	public static readonly string NEWS_HEADLINE_WAR_BLUE = "事件：蓝色国家宣战";
	public static readonly string NEWS_TITLE_WAR = "宣战";
	public static readonly string NEWS_TITLE_PROTEST = "PROTEST";
	public static readonly string NEWS_TITLE_RIOT = "RIOTS";
	public static readonly string NEWS_TITLE_REVOLT = "REVOLUTION";
	public static readonly string NEWS_TITLE_GOVERNMENT_CRASH = "政府投降";
	public static readonly string NEWS_TITLE_COMPETITOR = "COMPETITOR";
	public static readonly string NEWS_HEADLINE_COMPETITOR="事件：竞争对手";
	public static readonly string NEWS_HEADLINE_COMPETITOR_WARNING="警告：竞争对手";
	public static readonly string NEWS_HEADLINE_COMPETITOR_AVOIDED="事件：竞争对手失败";
	public static readonly string NEWS_RNATION_FIRST_BLOOD = "红色国家宣布战争，\n向他们尽可能多地提供武器。\n关注武器利润和政府的地位。";
	public static readonly string NEWS_LNATION_FIRST_BLOOD = "蓝色国家宣布战争，向他们尽可能多地提供武器。关注武器利润和政府的地位。";
	public static readonly string NEWS_RNATION_GOVERNMENT_CRASH = "红色国家的政府正在考虑投降。\n这是由于反对战争的政党的影响力增\n加所致。\n使用贿赂消除或获得他们的支持或者\n消除他们的权力。";
	public static readonly string NEWS_LNATION_GOVERNMENT_CRASH = "蓝色国家的政府正在考虑投降。\n这是由于反对战争的政党的影响力增\n加所致。\n使用贿赂消除或获得他们的支持或者\n消除他们的权力。";
	public static readonly string NEWS_HEADLINE_LNATION_GOVERNMENT_CRASH = "警告：蓝色国家投降";
	public static readonly string NEWS_HEADLINE_RNATION_GOVERNMENT_CRASH = "警告：红色国家投降";
	public static readonly string NEWS_HEADLINE_LNATION_POPULATION_PROTEST = "事件：蓝色国家的抗议";
	public static readonly string NEWS_HEADLINE_RNATION_POPULATION_PROTEST = "事件：红色国家的抗议";
	public static readonly string NEWS_HEADLINE_LNATION_POPULATION_RIOT = "事件：蓝色国家的暴动";
	public static readonly string NEWS_HEADLINE_RNATION_POPULATION_RIOT = "事件：红色国家的暴动";
	public static readonly string NEWS_HEADLINE_LNATION_POPULATION_REVOLT = "事件 : 蓝色国家发生革命";
	public static readonly string NEWS_HEADLINE_RNATION_POPULATION_REVOLT = "事件 : 红色国家发生革命";
	public static readonly string NEWS_RNATION_POPULATION_PROTEST = "和平声明被红色\n国家的反战组织所提出。\n利用媒体资助增\n加政府的知名度。";
	public static readonly string NEWS_LNATION_POPULATION_PROTEST = "和平声明被蓝色\n国家的反战组织所提出。\n利用媒体资助增\n加政府的知名度。";
	public static readonly string NEWS_RNATION_POPULATION_RIOT = "在红色国家爆发了暴力骚乱。\n利用媒体的资金增加政府的支持率，\n反对战争的言论是受到支持的。\n这会对你的生意产生影响。";
	public static readonly string NEWS_LNATION_POPULATION_RIOT = "在蓝色国家爆发了暴力骚乱。\n利用媒体的资金增加政府的支持率，\n反对战争的言论是受到支持的。\n这会对你的生意产生影响。";
	public static readonly string NEWS_RNATION_POPULATION_REVOLT = "红色国家的人民正在发动革命。\n你必须利用媒体资助提高政府的支持率。\n反战派正在控制政府。\n这会对你的生意产生影响。";
	public static readonly string NEWS_LNATION_POPULATION_REVOLT = "蓝色国家的人民正在发动革命。\n你必须利用媒体资助提高政府的支持率。\n反战派正在控制政府。\n这会对你的生意产生影响";
	/// <summary>
	/// In the competitor warnings, LEFT names the blue nation and RIGHT names the red one, matching
	/// the L and R prefixes.
	/// </summary>
	public static readonly string NEWS_COMPETITOR_LEFT_WARNING = "蓝色国家越来越厌倦\n使用较弱的武器，它正在考虑\n与你的竞争对手达成协议。”";
	public static readonly string NEWS_COMPETITOR_RIGHT_WARNING = "红色国家越来越厌倦\n使用较弱的武器，它正在考虑\n与你的竞争对手达成协议。”";
	public static readonly string NEWS_COMPETITOR_LEFT_LAST_WARNING="蓝色国家即将与我们\n的竞争对手签订协议。在他们\n签署协议之前，我们迫切需要\n提供比敌人更强的武器。”，";
	public static readonly string NEWS_COMPETITOR_RIGHT_LAST_WARNING="红色国家即将与我们\n的竞争对手签订协议。在他们\n签署协议之前，我们迫切需要\n提供比敌人更强的武器。”，";
	public static readonly string NEWS_LNATION_COMPETITOR = "蓝色国家已与竞争\n对手签订独占协议。你短时间\n内不能向蓝色国家出售武器。”，";
	public static readonly string NEWS_RNATION_COMPETITOR = "红色国家已与竞争\n对手签订独占协议。你短时间\n内不能向红色国家出售武器。";
	public static readonly string NEWS_COMPETITOR_LEFT_AVOIDED = "蓝色国家不再和竞争对手谈判了。";
	public static readonly string NEWS_COMPETITOR_RIGHT_AVOIDED = "红色国家不再和竞争对手谈判了。";
	public static readonly string NEWS_COMPETITOR_LEFT_NEGO_SLOWS = "蓝色国家和竞争对手之间的谈判放缓了。";
	public static readonly string NEWS_COMPETITOR_RIGHT_NEGO_SLOWS = "红色国家和竞争对手之间的谈判放缓了";
	public static readonly string NEWS_SECONDARY_INIT = "最近几个月，两国之间的紧张局势有所增加";
	/// <summary>
	/// Ends in a space, so text appended after it stays separated from the sentence.
	/// </summary>
	public static readonly string NEWS_DEATH_TOLL_REPORT = "在过去的一个月里，战争中伤亡的平民数量已经达到 ";
	
	/// <summary>
	/// NEWS_OTHER_ALLOWED_COUNT is 1.
	/// </summary>
	public static readonly int NEWS_OTHER_ALLOWED_COUNT = 1;
	public static readonly string NEWS_WEATHER_1 = "天气预报：东部多雨，东北温暖";
	public static readonly string NEWS_WEATHER_2 = "由于战争的紧张局势，游戏产业损失了数百万美元";

	/// <summary>
	/// The filler headlines are 52 separate numbered fields, NEWS_OTHER_1 to NEWS_OTHER_52, not a
	/// collection.
	/// </summary>
	public static readonly string NEWS_OTHER_1 = "军事承包商认为气候变化对企业有利";
	public static readonly string NEWS_OTHER_2 = "冰盖融化可能会引发海底雪崩，进而引发海啸";
	public static readonly string NEWS_OTHER_3 = "国际空间站的宇航员发现了不明飞行物";
	public static readonly string NEWS_OTHER_4 = "新的手机游戏“战争之王”为战争带来了新的视角";
	public static readonly string NEWS_OTHER_5 = "消防队员取出了男孩卡在自行车车轮里的脚";
	public static readonly string NEWS_OTHER_6 = "紧张的战争减少了前往蓝色国家的移民人数";
	public static readonly string NEWS_OTHER_7 = "连环杀手声称要继续寻找下一个受害者";
	public static readonly string NEWS_OTHER_8 = "许多公司将业务从红色国家转移到邻国";
	public static readonly string NEWS_OTHER_9 = "分析家声称，这场战争可能蔓延到整个世界";
	public static readonly string NEWS_OTHER_10 = "新消息表明，这场战争存在一个煽动者";
	public static readonly string NEWS_OTHER_11 = "Polar bears are on the verge of extinction due to global warming";
	public static readonly string NEWS_OTHER_12 = "一部新纪录片描绘了蓝色国家人民的生活";
	public static readonly string NEWS_OTHER_13 = "联合国敦促蓝、红国家选择外交解决方案";
	public static readonly string NEWS_OTHER_14 = "新的研究显示战争将对生态系统产生灾难性影响";
	public static readonly string NEWS_OTHER_15 = "在过去的几个月里，红色国家民众的生活质量下降了";
	public static readonly string NEWS_OTHER_16 = "最近的统计数据显示红色国家的犯罪率在增长";
	public static readonly string NEWS_OTHER_17 = "国际刑警组织在继恐怖组织之后将其称为“蓝色邪教”";
	public static readonly string NEWS_OTHER_18 = "被称为红色联盟的激进组织正在接受国际刑警组织的调查";
	public static readonly string NEWS_OTHER_19 = "著名演员死于滑雪事故";
	public static readonly string NEWS_OTHER_20 = "警方已找到可能揭示连环杀手的身份新线索。";
	public static readonly string NEWS_OTHER_21 = "黑市上致命武器的供应量增加了";
	public static readonly string NEWS_OTHER_22 = "最近的一项研究表明，聪明的人更容易相信别人";
	public static readonly string NEWS_OTHER_23 = "在战争的紧张局势下，游戏玩家的数量却在不断增加";
	public static readonly string NEWS_OTHER_24 = "南部火山爆发";
	public static readonly string NEWS_OTHER_25 = "一位东方僧侣正在为红色和蓝色国家的和平而努力";
	public static readonly string NEWS_OTHER_26 = "世界上最大的船在撞击冰山后沉没";
	public static readonly string NEWS_OTHER_27 = "民用客机被蓝国战机意外击落";
	public static readonly string NEWS_OTHER_28 = "称为快客的新社交网络可能会改变人们的互动方式";
	public static readonly string NEWS_OTHER_29 = "新科技可能会永远的改变武器市场";
	public static readonly string NEWS_OTHER_30 = "非洲的细纹斑马正面临灭绝";
	public static readonly string NEWS_OTHER_31 = "红色国家的特务机关谴责了蓝色国家企图进行的蓄意破坏活动";
	public static readonly string NEWS_OTHER_32 = "蓝色国家的特务机关谴责了红色国家企图进行的暗杀活动";
	public static readonly string NEWS_OTHER_33 = "游戏开发商起诉了自己的公司";
	public static readonly string NEWS_OTHER_34 = "红色国家的选举遭受到暴力威胁";
	public static readonly string NEWS_OTHER_35 = "蓝色国家的学生发起抗议要求降低学费";
	public static readonly string NEWS_OTHER_36 = "一位著名歌手再次离婚";
	public static readonly string NEWS_OTHER_37 = "红色国家新进行的电子监视活动侵犯了公民基本权利";
	public static readonly string NEWS_OTHER_38 = "一个西方研究机构正在试验传送技术";
	public static readonly string NEWS_OTHER_39 = "嗅觉将包括在新电视游戏机的核心技术中";
	public static readonly string NEWS_OTHER_40 = "政府机构面临崩溃的风险";
	public static readonly string NEWS_OTHER_41 = "有新线索指出，可能有不止一个连环杀手在流窜作案";
	public static readonly string NEWS_OTHER_42 = "国际刑警组织未能确任红色国家的武器供应商的身份";
	public static readonly string NEWS_OTHER_43 = "蓝色 国家否 认与非 法武器 经销商有 任何 联系";
	public static readonly string NEWS_OTHER_44 = "游戏厂商确定了在战争中开发的新游戏的基本内容";
	public static readonly string NEWS_OTHER_45 = "新的硬核向手游已经使数百万人砸坏他们的手机";
	public static readonly string NEWS_OTHER_46 = "近日出版的一本关于生活的新书被品论家评为第一";
	public static readonly string NEWS_OTHER_47 = "如果核武器被用于战争地球就会变得无法居住";
	public static readonly string NEWS_OTHER_48 = "红色国家认为外交不是一项好的手段";
	public static readonly string NEWS_OTHER_49 = "蓝色国家声称军事行动就是所要做的一切";
	public static readonly string NEWS_OTHER_50 = "新的证据表明，战争是由于两个秘密兄弟会之间挑起的秘密战争";
	public static readonly string NEWS_OTHER_51 = "网络欺凌事件的数量已增加了10%";
	public static readonly string NEWS_OTHER_52 = "一种新型武器使用一个阀门，可以减少一半使用寿命的损耗，这达到了3倍以上的预期";
		
	public static readonly string GAMEOVER_INIT = "游戏结束";

	/// <summary>
	/// Agent modes run 0 to 3. The smoking codes and offer codes below also start at 0, so the same
	/// number means different things in each group.
	/// </summary>
	public const int AGENT_START = 0;
	public const int AGENT_OFFER = 1;
	public const int AGENT_COMPETITOR = 2;
	public const int AGENT_IDLE = 3;

	public const int AGENT_SMOKES = 0;
	public const int AGENT_HOLDS_CIGARETTE = 1;
	public const int AGENT_DROPS_CIGARETTE = 2;
	public const int AGENT_SMOKE_FREQUENCY_INVERSE = 20;

	public const int AGENT_MAKES_OFFER = 0;
	public const int AGENT_HOLDS_OFFER = 1;
	public const int AGENT_IMPATIENT_OFFER = 2;
	public const int AGENT_NO_OFFER = 3;

	/// <summary>
	/// AGENT_IDLE_SIZE (3) and AGENT_WAITING_LIMIT (2) are counts, not state codes like
	/// AGENT_ON_PHONE.
	/// </summary>
	public const int AGENT_ON_PHONE = 0;
	public const int AGENT_IDLE_SIZE = 3;
	public const int AGENT_WAITING_LIMIT = 2;

	/// <summary>
	/// The bribe event interval (5) is half the eliminate interval (10). EVENT_NONE_DEADLINE is 0.
	/// </summary>
	public const int BRIBE_EVENT_INTERVAL = 5;
	public const int ELIMINATE_EVENT_INTERVAL = 10;
	public const int EVENT_NONE_DEADLINE = 0;

	/// <summary>
	/// The slow volume rate (.004) is half the normal rate (.008).
	/// </summary>
	public const float VOLUME_CHANGE_RATE = 0.008f;
	public const float VOLUME_CHANGE_RATE_SLOW = 0.004f;

	//Civilian Casualties based notifications
	public static readonly int CIVILIAN_LEVEL_1_DEATHS = 80;
	/// <summary>
	/// The civilian death levels descend: 80, 60, 30, 0. Level 1 holds the highest number and level
	/// 4 the lowest.
	/// </summary>
	public static readonly int CIVILIAN_LEVEL_2_DEATHS = 60;
	public static readonly int CIVILIAN_LEVEL_3_DEATHS = 30;
	public static readonly int CIVILIAN_LEVEL_4_DEATHS = 0;

	//Window values
	public static readonly float NATION_WINDOW_SPEED_INIT = 6.8f;
	/// <summary>
	/// Nation windows mirror each other about zero: visible at -134 and 134, hidden at -378 and
	/// 378. The initial speed (6.8) is 85 times the ongoing speed (.08).
	/// </summary>
	public static readonly float NATION_WINDOW_SPEED = 0.08f;
	public static readonly float LNATION_WINDOW_VISIBLE_POSITION = -134f;
	public static readonly float LNATION_WINDOW_HIDDEN_POSITION = -378f;
	public static readonly float RNATION_WINDOW_VISIBLE_POSITION = 134f;
	public static readonly float RNATION_WINDOW_HIDDEN_POSITION = 378f;

	//Nation bar values
	public static readonly int NATION_FLAG_FLASH = SURRENDER_MIN_GOVERNMENT;

	//people
	public static readonly int PEOPLE_WALKING_COUNT = 8;
	/// <summary>
	/// People counts: 8 walking, 2 cars, 10 protesters. The idle values 50, 30 and 10 fall as the
	/// level number rises.
	/// </summary>
	public static readonly int CAR_COUNT = 2;
	public static readonly int PEOPLE_PROTESTER_COUNT = 10;
	public static readonly int PEOPLE_IDLE_2 = 50;
	public static readonly int PEOPLE_IDLE_3 = 30;
	public static readonly int PEOPLE_IDLE_4 = 10;

	//pop ups
	public static readonly int POPUP_BASE_DELAY = 40;
	/// <summary>
	/// POPUP_DOLLAR_SIGN_DELAY equals FEEDBACK_MONEY_COLOR_DELAY (36) but is a separate field, so
	/// changing one leaves the other as it is. The competitor version waits longer, at 50.
	/// </summary>
	public static readonly float POPUP_VISIBLE = -90f;
	public static readonly int POPUP_DOLLAR_SIGN_DELAY = 36;
	public static readonly int POPUP_DOLLAR_SIGN_COMPETITOR_DELAY = 50;

	//agent
	//Boss
	public static readonly string AGENT_GOV_OPPOSITION_NONE="政府：没有人反对发动战争。";
	/// <summary>
	/// Government opposition text has five grades, from none through low, medium and high to
	/// surrender.
	/// </summary>
	public static readonly string AGENT_GOV_OPPOSITION_LOW="政府：反对战争的政党只产生了轻微的影响";
	public static readonly string AGENT_GOV_OPPOSITION_MEDIUM="政府：反对战争的政党产生了中等程度的的影响";
	public static readonly string AGENT_GOV_OPPOSITION_HIGH="政府：反对战争的政党产生了强烈的影响";
	public static readonly string AGENT_GOV_SURRENDER="政府：国家元首完全反对战争，正在考虑投降。";
	//People
	public static readonly string AGENT_POP_NONE="人民：多数支持现任政府。";
	public static readonly string AGENT_POP_LOW="人民：少数反对本届政府。";
	public static readonly string AGENT_POP_MEDIUM="人民：对是否支持本届政府产生两极分化。";
	public static readonly string AGENT_POP_PROTEST="人民：对本届政府持有有很大的反对意见。反政府组织活跃。";
	public static readonly string AGENT_POP_REVOLT="人民：只有少数人支持本届政府。反政府组织获得支持。";
	public static readonly string AGENT_POP_REVOLUTION="人民：多数人反对现任政府。反政府组织获得大力支持。";
	//Weapon Interst
	public static readonly string AGENT_WEAPON_NONE="他们正在寻求购买新的武器装备。";
	public static readonly string AGENT_WEAPON_LOW="他们并不满意当前使用的武器。";
	public static readonly string AGENT_WEAPON_MEDIUM="他们对当前武器使用的武器很感兴趣。";
	public static readonly string AGENT_WEAPON_HIGH="他们对当前使用的武器感到满意";
	//War
	public static readonly string AGENT_WAR_VERY_HIGH="战争：胜券在握。";
	public static readonly string AGENT_WAR_HIGH="战争: 犹有胜机";
	public static readonly string AGENT_WAR_EQUAL="战争：旗鼓相当.";
	public static readonly string AGENT_WAR_LOW="战争：初现颓势";
	public static readonly string AGENT_WAR_VERY_LOW="战争：败局已定";
	//Radical Organisation
	public static readonly string AGENT_RADICAL_NONE="没有活动。";
	public static readonly string AGENT_RADICAL_LOW="少量队伍在秘密行动";
	public static readonly string AGENT_RADICAL_MEDIUM="中等数量的队伍在活动。";
	public static readonly string AGENT_RADICAL_HIGH="大量队伍在活动。";
	public static readonly string AGENT_RADICAL_EXTREAM="大型组织会影响政府，并能影响战争双方的平衡。";
	
	//buildings
	public static readonly int BUILDING_NO_DMG = 0;
	public static readonly int BUILDING_LOW_DMG = 1;
	public static readonly int BUILDING_MEDIUM_DMG = 2;
	public static readonly int BUILDING_HIGH_DMG = 3;
	public static readonly int BUILDING_MAX_COUNT = 4;

	//Nation
	public static readonly float NATION_GOVERNMENT_INIT=100f;
	public static readonly float NATION_GOVERNMENT_MAX=100f;
	public static readonly float NATION_POPULATION_MAX_INIT=80f;
	public static readonly float NATION_POPULATION_MIN_INIT=75f;
	public static readonly float NATION_POPULATION_MAX=100f;
	public static readonly float NATION_POPULATION_MIN=1f;
	/// <summary>
	/// The economy is bounded between 500 and 10000.
	/// </summary>
	public static readonly float NATION_ECONOMY_MAX = 10000f;
	public static readonly float NATION_ECONOMY_MIN = 500f;

	/// <summary>
	/// Derived from the maximum: 10000 * 100 / 100 = 10000 and 10000 * 99 / 100 = 9900. The
	/// economy's starting range is therefore 99% to 100% of the cap. The multiplication happens
	/// before the division, in float arithmetic.
	/// </summary>
	public static readonly float NATION_ECONOMY_MAX_INIT = NATION_ECONOMY_MAX * 100 / 100;
	public static readonly float NATION_ECONOMY_MIN_INIT = NATION_ECONOMY_MAX * 99 / 100;
	/// <summary>
	/// Both border thresholds are fractions below 1: desperation at .85 and economy drop at .35.
	/// </summary>
	public static readonly float NATION_BORDER_DESPERATION_THRESHOLD=0.85f;
	public static readonly float NATION_BORDER_ECONOMY_DROP_THRESHOLD=0.35f;
	public static readonly float NATION_CAP=2.5f;
	public static readonly float NATION_BAE=0.15f;
	/// <summary>
	/// Derived from the maximum: 10000 / 500 = 20. It follows any change to NATION_ECONOMY_MAX.
	/// </summary>
	public static readonly float NATION_BAE2=NATION_ECONOMY_MAX/500;
	/// <summary>
	/// The two rebuild rates bracket 1, at .995 and 1.025.
	/// </summary>
	public static readonly float NATION_ECONOMY_MIN_REBUILD_RATE=0.995f;
		public static readonly float NATION_ECONOMY_MAX_REBUILD_RATE=1.025f;
	
	public static readonly float NATION_CAE=3f;
	public static readonly float NATION_WI_DROP_RATE=12;
	
	/*******Media funding**************/
	public static readonly float NATION_CAI=4f;
	/// <summary>
	/// Media use is capped at 100, an int, while the neighbouring media factors are floats.
	/// </summary>
	public static readonly int NATION_MAX_MEDIA_USE=100;
	public static readonly float NATION_PAG=.25f;
	public static readonly float NATION_GOVERNMENT_NOT_LISTENING_TO_POP=2.5f;
	public static readonly float NATION_POPULATION_DECREASE_POLYREDUCTION=6;
	
	/// <summary>
	/// Derived at startup: 100 * .55 = 55 for population and 10000 * .65 = 6500 for economy. Both
	/// follow any change to the two maximums.
	/// </summary>
	public static readonly float NATION_HAPPY_POPULATION=NATION_POPULATION_MAX * 0.55f;
	public static readonly float NATION_HAPPY_ECONOMY=NATION_ECONOMY_MAX * 0.65f;
	public static readonly float NATION_PAE=15f;
	public static readonly float NATION_PAE2=10f;

	
	public static readonly string NATION_GOVERNMENT_DESCRIPTION = "政府界面会显示人口\n及各元首之间的战争状态。\n这会影响到提供给你的武器。\n如果到达了0点，那么这个国家便会失败。";
	/// <summary>
	/// Media funding ranges from 0 to 200 in increments of 20, so ten increments cover the whole
	/// range.
	/// </summary>
	public static readonly float NATION_POPULATION_MIN_MEDIA_FUNDING = 0f ;
	public static readonly float NATION_POPULATION_MAX_MEDIA_FUNDING = 200f;
	public static readonly int NATION_POPULATION_MEDIA_FUNDING_INCREMENT = 20;
	public static readonly float NATION_POPULATION_MEDI_FUNDING_DIVIDER = 2f;
	public static readonly float NATION_POPULATION_INDOCTRINATION_DIVIDER = 10f;
	public static readonly float NATION_POPULATION_INDOCTRINATION_DECREASE = 0.05f;
	/*****BRIBE*******/
	public static readonly int NATION_BRIBE_MIN_COST = 1;
	public static readonly int NATION_BRIBE_MAX_COST = 80;
	public static readonly float NATION_BRIBE_MIN_EFFECT = 1f;
	public static readonly float NATION_BRIBE_MAX_EFFECT = 4f;
	public static readonly string NATION_GOVERNMENT_BUTTON1_DESCRIPTION = "可以通过贿赂或者威胁\n来影响一个政治家。\n但过多使用此选项可能\n会增加政府腐败的程度";
	/*****ELIMINATE*****/
	public static readonly int NATION_ELIMINATE_MIN_COST = 100;
	public static readonly int NATION_ELIMINATE_MAX_COST = 900;
	public static readonly float NATION_ELIMINATE_MIN_EFFECT = 20f;
	public static readonly float NATION_ELIMINATE_MAX_EFFECT = 80f;
	public static readonly string NATION_GOVERNMENT_BUTTON2_DESCRIPTION = "可以通过暗杀、破坏活动和政变\n来肃清党内的反战分子。\n但这个选项也会造成\n不可预见的后果。";

	//events
	//scandal level 1
	public static string R_EVENT_SCANDEL_LV1_HEADLINE = "事件：红色国家的丑闻";
	public static string L_EVENT_SCANDEL_LV1_HEADLINE = "事件：蓝色国家的丑闻";
	public static string EVENT_SCANDEL_LV1_TITLE = "Scandal";
	public static string R_EVENT_SCANDEL_LV1_DESCRIB = "你对红色国家的贿赂\n导致了一个丑闻的发生，\n这会降低政府在人民中的声望";
	public static string L_EVENT_SCANDEL_LV1_DESCRIB = "你对蓝色国家的贿赂导致了一个丑闻的发生，这会降低政府在人民中的声望";
	public static string R_EVENT_SCANDEL_LV1_NEWS = "红色国家的丑闻已被揭露";
	public static string L_EVENT_SCANDEL_LV1_NEWS = "蓝色国家的丑闻已被揭露";
	/// <summary>
	/// Scandal penalties grow with the level. Population drops by 10, 20, 35 and 60, and government
	/// by 5, 10, 20 and 40. Deadlines are 1, 2, 2 and 3.
	/// </summary>
	public static float EVENT_SCANDEL_LV1_POPULATION = -10f;
	public static float EVENT_SCANDEL_LV1_GOVERNMENT = -5f;
	public static int EVENT_SCANDEL_LV1_DEADLINE = 1;
	//scandal level 2
	public static string R_EVENT_SCANDEL_LV2_HEADLINE = "事件：对红色国家的勒索";
	public static string L_EVENT_SCANDEL_LV2_HEADLINE = "事件：对蓝色国家的勒索";
	public static string EVENT_SCANDEL_LV2_TITLE = "勒索失败";
	public static string R_EVENT_SCANDEL_LV2_DESCRIB = "勒索红色国家的政客没有\n成功。这一事件降低了政府和\n人民之间对战争的支持度。”，";
	public static string L_EVENT_SCANDEL_LV2_DESCRIB = "勒索蓝色国家的政客没有\n成功。这一事件降低了政府和\n人民之间对战争的支持度。";
	public static string R_EVENT_SCANDEL_LV2_NEWS = "在红色国家的勒索已被揭露";
	public static string L_EVENT_SCANDEL_LV2_NEWS = "在蓝色国家的勒索已被揭露";
	public static float EVENT_SCANDEL_LV2_POPULATION = -20f;
	public static float EVENT_SCANDEL_LV2_GOVERNMENT = -10f;
	public static int EVENT_SCANDEL_LV2_DEADLINE = 2;
	//scandal level 3
	public static string R_EVENT_SCANDEL_LV3_HEADLINE = "事件：红色国家的欺诈";
	public static string L_EVENT_SCANDEL_LV3_HEADLINE = "事件：蓝色国家的欺诈";
	public static string EVENT_SCANDEL_LV3_TITLE = "Fraud";
	public static string R_EVENT_SCANDEL_LV3_DESCRIB = "“不间断地贿赂红色国家的政客导致了一场丑闻。这一事件显著降低了政府和人民对战争的支持率度。”，";
	public static string L_EVENT_SCANDEL_LV3_DESCRIB = "不间断地贿赂蓝色国家的政客导致了一场丑闻。这一事件显著降低了政府和人民对战争的支持度。";
	public static string R_EVENT_SCANDEL_LV3_NEWS = "对红色国家的诈骗已被揭露";
	public static string L_EVENT_SCANDEL_LV3_NEWS = "对蓝色国家的诈骗已被揭露";
	public static float EVENT_SCANDEL_LV3_POPULATION = -35f;
	public static float EVENT_SCANDEL_LV3_GOVERNMENT = -20f;
	public static int EVENT_SCANDEL_LV3_DEADLINE = 2;
	//scandal level 4
	public static string R_EVENT_SCANDEL_LV4_HEADLINE = "事件：红色国家的腐败";
	public static string L_EVENT_SCANDEL_LV4_HEADLINE = "事件：蓝色国家的腐败";
	public static string EVENT_SCANDEL_LV4_TITLE = "Corruption";
	public static string R_EVENT_SCANDEL_LV4_DESCRIB = "不间断地贿赂红色国家的政客导致了政府的腐败。这一事件大大降低了政府和人民对战争的支持度。";
	public static string L_EVENT_SCANDEL_LV4_DESCRIB = "不间断地贿赂蓝色国家的政客导致了政府的腐败。这一事件大大降低了政府和人民对战争的支持度。";
	public static string R_EVENT_SCANDEL_LV4_NEWS = "红色国家的腐败已被揭露";
	public static string L_EVENT_SCANDEL_LV4_NEWS = "蓝色国家的腐败已被揭露";
	public static float EVENT_SCANDEL_LV4_POPULATION = -60f;
	public static float EVENT_SCANDEL_LV4_GOVERNMENT = -40f;
	public static int EVENT_SCANDEL_LV4_DEADLINE = 3;
	//eliminate level 1
	public static string R_EVENT_ELIMINATE_LV1_HEADLINE = "事件：红色国家的暗杀";
	public static string L_EVENT_ELIMINATE_LV1_HEADLINE = "事件：蓝色国家的暗杀";
	public static string EVENT_ELIMINATE_LV1_TITLE = "暗杀未遂";
	public static string R_EVENT_ELIMINATE_LV1_DESCRIB = "我们的杀手错过了目标。\n反对派的领袖依然活着。\n这个事件增加了反对\n党在人民中的支持度";
	public static string L_EVENT_ELIMINATE_LV1_DESCRIB = "我们的杀手错过了目标。\n反对派的领袖依然活着。\n这个事件增加了反对党\n在人民中的支持度";
	public static string R_EVENT_ELIMINATE_LV1_NEWS = "暗杀红色国家领导人的行动失败了。蓝色国家否认参与此次行动";
	public static string L_EVENT_ELIMINATE_LV1_NEWS = "暗杀蓝色国家领导人的行动失败了。红色国家否认参与此次行动";
	/// <summary>
	/// Elimination events raise population by 10, 20 and 30 while lowering government by 40, 60 and
	/// 80. Scandal events lower both. Deadlines are 1, 2 and 3.
	/// </summary>
	public static float EVENT_ELIMINATE_LV1_POPULATION = 10f;
	public static float EVENT_ELIMINATE_LV1_GOVERNMENT = -40f;
	public static int EVENT_ELIMINATE_LV1_DEADLINE = 1;
	//eliminate level 2
	public static string R_EVENT_ELIMINATE_LV2_HEADLINE = "事件：对红色国家的破坏活动";
	public static string L_EVENT_ELIMINATE_LV2_HEADLINE = "事件：对蓝色国家的破坏活动";
	public static string EVENT_ELIMINATE_LV2_TITLE = "破坏活动失败";
	public static string R_EVENT_ELIMINATE_LV2_DESCRIB = "我们的破坏行动失败了，\n反对派的领袖依然活着。\n这一事件增加了人民反对派的支持度。";
	public static string L_EVENT_ELIMINATE_LV2_DESCRIB = "我们的破坏行动失败了，\n反对派的领袖依然活着。\n这一事件增加了人民反对派的支持度。";
	public static string R_EVENT_ELIMINATE_LV2_NEWS = "破坏红色国家反对党的行动失败了。蓝色国家的领导人否认参与了此次行动";
	public static string L_EVENT_ELIMINATE_LV2_NEWS = "破坏蓝色国家反对党的行动失败了。红色国家的领导人否认参与了此次行动";
	public static float EVENT_ELIMINATE_LV2_POPULATION = 20f;
	public static float EVENT_ELIMINATE_LV2_GOVERNMENT = -60f;
	public static int EVENT_ELIMINATE_LV2_DEADLINE = 2;
	//eliminate level 3
	public static string R_EVENT_ELIMINATE_LV3_HEADLINE = "事件：红色国家的政变";
	public static string L_EVENT_ELIMINATE_LV3_HEADLINE = "事件：蓝色国家的政变";
	public static string EVENT_ELIMINATE_LV3_TITLE = "政变";
	public static string R_EVENT_ELIMINATE_LV3_DESCRIB = "红色国家反对派的领导人已被处死";
	public static string L_EVENT_ELIMINATE_LV3_DESCRIB = "蓝色国家反对派的领导人已被处死";
	public static string R_EVENT_ELIMINATE_LV3_NEWS = "红色国家的反对派成功的发动了一场政变";
	public static string L_EVENT_ELIMINATE_LV3_NEWS = "蓝色国家的反对派成功的发动了一场政变";
	public static float EVENT_ELIMINATE_LV3_POPULATION = 30f;
	public static float EVENT_ELIMINATE_LV3_GOVERNMENT = -80f;
	public static int EVENT_ELIMINATE_LV3_DEADLINE = 3;
	//radical attack
	public static string R_EVENT_RADICAL_HEADLINE = "事件：恐怖分子袭击了蓝色国家";
	public static string L_EVENT_RADICAL_HEADLINE = "事件：恐怖分子袭击了红色国家";
	public static string EVENT_RADICAL_TITLE = "恐怖袭击";
	public static string R_EVENT_RADICAL_DESCRIB = "被称为红色联盟的激进组织\n在蓝色国家进行恐怖活动。\n由于这一行为，该集团25%的成员\n已经离开，激进活动减少了";
	public static string L_EVENT_RADICAL_DESCRIB = "被称为蓝色联盟的激进组织\n在红色国家进行恐怖活动。\n由于这一行为，该集团25%的成员\n已经离开，激进活动减少了";
	public static string R_EVENT_RADICAL_NEWS = "恐怖袭击在蓝色国家造成了数百人的死亡。红色联盟称为此事负责";
	public static string L_EVENT_RADICAL_NEWS = "恐怖袭击在红色国家造成了数百人的死亡。蓝色联盟称为此事负责";
	/// <summary>
	/// A radical attack changes population by -50 and government by -80, with a deadline of 1.
	/// </summary>
	public static float EVENT_RADICAL_POPULATION = -50f;
	public static float EVENT_RADICAL_GOVERNMENT = -80f;
	public static int EVENT_RADICAL_DEADLINE = 1;
}
