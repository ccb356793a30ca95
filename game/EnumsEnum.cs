/*
 * Declares the named integer codes the game works with, including ability and modifier kinds, item
 * categories and slots, unit and script states, layers, stock currencies and event contexts. Every
 * member carries an explicit number. Declaration order therefore has no effect, and renumbering a
 * member changes what any stored or compared integer means. Some sets use powers of two so their
 * members can be OR-ed into masks, and the rest are plain codes, often with gaps. Where a set has
 * no member equal to zero, an unassigned field of that type holds a value that no member names.
 */
namespace game
{
	/// <summary>
	/// Each unmet need is its own bit and OK is zero, so needs OR together: NEED_LEVEL | NEED_ITEM
	/// gives 3, and a result of 0 means nothing is missing. There is no Flags attribute, so
	/// ToString on such a combination gives the number rather than the names.
	/// </summary>
	public enum ConditionStatus {
		OK = 0,
		NEED_LEVEL = 1,
		NEED_ITEM = 2,
		NEED_SKILL = 4,
		NEED_QUEST = 8,
		NEED_FRIENDS = 16,
		NEED_RESOURCE = 32,
		NEED_EVENT = 64,
		NEED_LOCATION = 128,
	}

	/// <summary>
	/// Numbers run without gaps from 0 to 85, and NONE is the zero that an unset field holds.
	/// </summary>
	public enum EnumAbility {
		NONE = 0,
		CLEAVE = 1,
		SHIELD_BASH = 2,
		RECKLESS_STRIKE = 3,
		FLURRY = 4,
		VOLLEY_ARROWS = 5,
		CRITICAL_SHOT = 6,
		MULTI_SHOT = 7,
		SHIELD_WALL = 8,
		COMET_STORM = 9,
		QUICK_DASH = 10,
		LUNGE = 11,
		SHADOW_WALK = 12,
		SUMMON = 13,
		BANNER_RESILIENCE = 14,
		BLINDING_LIGHT = 15,
		CHAIN_LIGHTNING = 16,
		CHARM = 17,
		STRIKE_FEAR = 18,
		FIRE_ARROW = 19,
		HASTE = 20,
		HEAL = 21,
		ICE_ARMOR = 22,
		MAGIC_MISSILE = 23,
		SHOCK_BARRIER = 24,
		SPLITTING_ARROW = 25,
		WHIRLWIND = 26,
		WIND_BARRIER = 27,
		FIRE_BALL = 28,
		FATAL_STRIKE = 29,
		SHATTERING_STRIKE = 30,
		BURNING_STRIKE = 31,
		SHIELD_WAVE = 32,
		THWARTING_SLASH = 33,
		BLOOD_VORTEX = 34,
		ARCTIC_DEFENCE = 35,
		FLURRY_OF_CUTS = 36,
		CHARGE_IMPACT = 37,
		HOMING_SHOT = 38,
		HOMING_BARRAGE = 39,
		SPLINTERING_ARROWS = 40,
		EXPLOSIVE_DASH = 41,
		ICE_ARROW = 42,
		BURST_OF_AGILITY = 43,
		SHADOW_TRAP = 44,
		HAIL_OF_ARROWS = 45,
		WILD_SLASH = 46,
		CHARGE_ATTACK = 47,
		WHIRLWIND_OF_STEEL = 48,
		WHIRLWIND_OF_BLOOD = 49,
		SHIELD_DEFENSE = 50,
		FIREBLAST = 51,
		MAGIC_SPREADSHOT = 52,
		SHOCK_LIGHTNING = 53,
		COMET_BOMBARDMENT = 54,
		WINTER_BARRIER = 55,
		JOLT_BARRIER = 56,
		BLURRING_BARRIER = 57,
		LIGHTNING_BOLT = 58,
		ACTIVE_SHIELD = 59,
		STORM_OF_BLOWS = 60,
		WHIRLWIND_OF_ARROWS = 61,
		DOUBLE_CHARGE = 62,
		SHIELD_RUSH = 63,
		SHIELD_SMASH = 64,
		FLAME_SLASH = 65,
		CRIPPLING_SHOT = 66,
		EVASIVE_BARRAGE = 67,
		INCINERATING_ARROWS = 68,
		BLINDING_DASH = 69,
		FORCE_ARROW = 70,
		BURST_OF_FORCE = 71,
		TREACHEROUS_VOLLEY = 72,
		FIRE_BOOST = 73,
		MAGIC_ROCKET = 74,
		FORKED_LIGHTNING = 75,
		COMET_BLAST = 76,
		AURA_OF_FEAR = 77,
		SUMMON_WARRIOR = 78,
		ARCTIC_AURA = 79,
		ELECTRIC_AURA = 80,
		HURRICANE_AURA = 81,
		SHADOW_SPEED = 82,
		FEARBLAST = 83,
		INVINCIBLE = 84,
		TREASURE_ARENA_INVINCIBLE = 85,
	}

	public enum EnumAffixTitleType {
		PREFIX = 0,
		SUFFIX = 1,
	}

	/// <summary>
	/// No member is zero, so the default value of this type is neither SERIAL nor PARAL.
	/// </summary>
	public enum EnumAbilityExecType {
		SERIAL = 1,
		PARAL = 2,
	}

	/// <summary>
	/// PREPARE is 0, so an unset status reads as PREPARE.
	/// </summary>
	public enum EnumAbilityStatus {
		PREPARE = 0,
		ACTION = 1,
		READY = 2,
		USED_UP = 3,
	}

	public enum EnumAbilityBaseValue {
		DAMAGE = 1,
		ARMOR = 2,
		HEALTH = 3,
		EVASION = 4,
		FEAR = 5,
	}

	public enum EnumAnimMode {
		ONCE = 0,
		TRIGGER = 1,
	}

	public enum EnumAssetLibType {
		FLA = 1,
		SFX = 2,
		MUSIC = 3,
	}

	/// <summary>
	/// none is -1 and attack is 0, so an unset field defaults to plain attack rather than to none.
	/// </summary>
	public enum EnumAttackElement {
		none = -1,
		attack = 0,
		ice_attack = 1,
		fire_attack = 2,
		wind_attack = 3,
		magic_attack = 4,
	}

	public enum EnumBillingStatus {
		ACTIVE = 0,
		COMPLETE = 1,
	}

	/// <summary>
	/// 13 is skipped, so VIRAL_SEND is 14 and each later code is one higher than its position in
	/// the list.
	/// </summary>
	public enum EnumBitStatsEvent {
		NONE = 0,
		LOGIN = 1,
		LEVEL_UP = 2,
		FEATURE_USE = 3,
		COST_STOCK = 4,
		ADD_STOCK = 5,
		NEW_PLAYER = 6,
		OUT_ENERGY = 7,
		PAY_COST = 8,
		QUEST_DONE = 9,
		QUEST_START = 10,
		QUEST_TASK_COMPLETE = 11,
		VIRAL_RECIVE = 12,
		VIRAL_SEND = 14,
		REAL_PAY = 15,
		SHOP_OPEN = 16,
	}

	/// <summary>
	/// NONE is -1 and no member is 0, so a field left at its default matches no mode and also
	/// differs from NONE.
	/// </summary>
	public enum EnumCameraTrackingMode {
		NONE = -1,
		PLAYER = 1,
		PATH = 2,
		PLAYER_ON_PATH = 3,
		HOLD = 4,
		/// <summary>
		/// The camera looks down on the hero, following the gamepad stick while it is held.
		/// </summary>
		PLAYER_TOP_DOWN = 5,
		PLAYER_TOP_DOWN_GAMEPAD = 6,
	}

	public enum EnumChestType {
		CHEST_TOWN = 0,
		CHEST_REGULAR = 1,
		CHEST_BOSS = 2,
		CHEST_FRIEND = 3,
		CHEST_DUNGEON_GUY = 4,
	}

	public enum EnumClipSource {
		GLOB = 1,
		SELF = 2,
	}

	public enum EnumCollectionIdentifier {
		ALL = 0,
	}

	/// <summary>
	/// Kinds are spaced by hundreds and none is zero, so a default value names no kind.
	/// </summary>
	public enum EnumCompanionKind {
		PVE_FRIEND = 100,
		PVP_FRIEND = 200,
		PVP_PLAYER_SNAPSHOT = 300,
	}

	public enum EnumCompareOp {
		EQ = 0,
		GT = 1,
		GEQ = 2,
		LT = 3,
		LEQ = 4,
	}

	public enum EnumConfigExtensionState {
		OK = 0,
		META_GET_FAILED = 1,
		META_PARSE_FAILED = 2,
		LOCAL_EXTENSION_OBSOLETE = 3,
		LOCAL_EXTENSION_FAILED_TO_READ = 4,
		LOCAL_EXTENSION_FAILED_TO_PARSE = 5,
		NEWER_CLIENT_REQUIRED = 6,
		REMOTE_EXTENSION_OBSOLETE = 7,
		DOWNLOAD_FAILED = 8,
		BUNDLE_FILE_MISSING = 9,
	}

	public enum EnumCritChance {
		RANDOM = 0,
		NEVER = 1,
		FORCE = 2,
	}

	public enum EnumDailyRewardFilter {
		NONE = 0,
		FOR_RANDOM_WEAPON = 1,
		FOR_PLAYER_WEAPON = 2,
	}

	/// <summary>
	/// As with the attack elements, none is -1 and defence is 0, so an unset field means plain
	/// defence.
	/// </summary>
	public enum EnumDefenceElement {
		none = -1,
		defence = 0,
		ice_defence = 1,
		fire_defence = 2,
		wind_defence = 3,
	}

	public enum EnumDictID {
		NONE = 0,
	}

	/// <summary>
	/// Values sit in decades. WEAPON (10) is followed by its kinds 11 to 18, ARMOR (20) by 21 to
	/// 25, and OFFHAND (60) by QUIVER and FOCUS. SHIELD, RING and AMULET stand alone at 30, 40 and
	/// 50. BuffSilverlust (19) and RUNE (63) are declared out of numeric order but still carry
	/// those numbers.
	/// </summary>
	public enum EnumEquipmentCategory {
		NONE = 0,
		WEAPON = 10,
		WEAPON_MELEE = 11,
		WEAPON_RANGED = 12,
		WEAPON_MAGIC = 13,
		WEAPON_SWORD = 14,
		WEAPON_AXE = 15,
		WEAPON_MACE = 16,
		WEAPON_STAFF = 17,
		WEAPON_BOW = 18,
		ARMOR = 20,
		ARMOR_BODY = 21,
		ARMOR_BOOTS = 22,
		ARMOR_GLOVES = 23,
		ARMOR_HELMET = 24,
		ARMOR_PANTS = 25,
		SHIELD = 30,
		RING = 40,
		AMULET = 50,
		OFFHAND = 60,
		QUIVER = 61,
		FOCUS = 62,
		BuffSilverlust = 19,
		RUNE = 63,
	}

	public enum EnumEquipmentSlot {
		none = 0,
		head = 1,
		body = 2,
		gloves = 3,
		pants = 4,
		right_hand = 5,
		left_hand = 6,
		shoes = 7,
		potion = 8,
		artefact1 = 9,
		artefact2 = 10,
		quiver = 11,
	}

	public enum EnumEvalOpcode {
		NUMBER = 1,
		IDENTIFIER = 2,
		FUNC = 3,
		STRING = 4,
	}

	/// <summary>
	/// Most contexts step by ten, with a few numbers in between: BOOST_EVOLVE 51, BUY_EVOLVER 131
	/// and FROM_NEWS 185. DEBUG_ADD is 1 even though it is declared before NONE, and 330 has no
	/// member.
	/// </summary>
	public enum EnumEventContext {
		DEBUG_ADD = 1,
		NONE = 0,
		PURCHASE = 10,
		EXCHANGE_IN = 20,
		EXCHANGE_OUT = 30,
		BOOST_CRAFT = 40,
		BOOST_ABIL_UPG = 50,
		BOOST_EVOLVE = 51,
		BOOST_JOB = 60,
		BOOST_UPGRADE = 70,
		BUY_ABILITY = 80,
		BUY_BOOST = 90,
		BUY_GOLD = 100,
		BUY_JOB_SLOT = 110,
		BUY_LOC = 120,
		BUY_MANA = 130,
		BUY_EVOLVER = 131,
		BUY_POTION = 140,
		BUY_RATING = 150,
		BUY_STOCK = 160,
		CRAFT_BOOST_ALL = 170,
		EXCHANT = 180,
		FROM_NEWS = 185,
		HIRE_FRIEND = 190,
		OPEN_BOX_AGAIN = 200,
		POTION_UPGRADE = 210,
		REVIVE = 220,
		SELL_STOCK = 230,
		START_DRAIN = 240,
		UNLOCK_LOC = 250,
		UPGRADE_CHEST = 260,
		UPGRADE_CRAFT = 270,
		UPGRADE_ENCHANT = 280,
		UPGRADE_INV = 290,
		USE_BOOSTER = 300,
		COLLECT_STOCK = 310,
		COLLECT_PENDING = 320,
		OPEN_LOCKBOX = 340,
		START_CRAFT = 350,
		START_ABIL_UPG = 360,
		START_EVOLVE = 370,
		MANA_UPGRADE = 380,
		DUNGEON_PLAY = 390,
		DUNGEON_KEYSTONES_EXCHANGE = 400,
		DUNGEON_TUTORIAL = 410,
		SOC_LOGIN_REWARD = 420,
		COLLECT_PENDING_TAPJOY = 430,
		COLLECT_PENDING_ADCOLONY = 440,
		BUY_BACK = 450,
		HIRE_FRIEND_PVP = 460,
		BUY_PVP_ATTEMPT = 470,
		RENEW_BOOSTERS = 480,
	}

	public enum EnumFTextStyle {
		NONE = 0,
		INFO = 1,
		GOLD = 2,
		COMMON_ITEM = 3,
		MAGICAL_ITEM = 4,
		RARE_ITEM = 5,
		UNIQUE_ITEM = 6,
		SET_ITEM = 7,
		HIT = 8,
		CRITICAL_HIT = 9,
	}

	public enum EnumGameTrack {
		MANA_LVL = 10,
		POTION_LVL = 20,
	}

	public enum EnumGroundType {
		LAND = 0,
		STONE = 1,
	}

	public enum EnumHit {
		MELEE = 0,
		RANGED = 1,
		AOE = 2,
		DOT = 3,
		DIRECT = 4,
	}

	public enum EnumInventoryValue {
		RATING = 0,
		GOLD_VALUE = 1,
		SELL_PRICE = 2,
		SLOTS = 3,
		FREE_SLOTS = 4,
		BUSY_SLOTS = 5,
		ABILITY_RATING = 6,
	}

	/// <summary>
	/// INVENTORY_OVERRIDE_ID is 1000, far from the other lists, while the three members after it
	/// continue the 0-to-14 run at 15 to 17. NONE is -1, so an unset field reads as INVENTORY.
	/// </summary>
	public enum EnumItemList {
		NONE = -1,
		INVENTORY = 0,
		EQUIP = 1,
		STORAGE = 2,
		CRAFTING = 3,
		ABILITY_UPGRADE = 4,
		MANA_DRAIN = 5,
		POTION_CRAFT = 6,
		POTION_UPGRADE = 7,
		ABILITIES_MELEE = 8,
		ABILITIES_RANGED = 9,
		ABILITIES_MAGIC = 10,
		MANA_UPGRADE = 11,
		LOCKBOX_REWARD = 12,
		DAILY_REWARD = 13,
		ABILITY_EXTRACT = 14,
		INVENTORY_OVERRIDE_ID = 1000,
		WEAPON_SLOT = 15,
		ARMOR_SLOT = 16,
		ITEMS_TAKEN = 17,
	}

	/// <summary>
	/// invalid is -1 and declared last, and COMMON is 0, which is what an unset field holds.
	/// </summary>
	public enum EnumItemQuality {
		COMMON = 0,
		MAGICAL = 1,
		RARE = 2,
		UNIQUE = 3,
		LEGENDARY = 4,
		SET = 5,
		invalid = -1,
	}

	public enum EnumItemType {
		NONE = 0,
		MANA_JEWEL = 1,
		WEAPON = 2,
	}

	public enum EnumLanguage {
		en = 1,
		ru = 2,
		fr = 3,
	}

	/// <summary>
	/// The numbers leave 5 to 14 and 17 unused. POST_WORLD jumps to 15, and the HUD and VFX layers
	/// follow from 18 to 24.
	/// </summary>
	public enum EnumLayer {
		PRE_WORLD = 0,
		LOCATION = 1,
		ISO_SCENE = 2,
		PROJECTILES = 3,
		VFX = 4,
		POST_WORLD = 15,
		CACHED_WORLD_IMAGE = 16,
		PRE_HUD = 18,
		HUD = 19,
		POST_HUD = 20,
		PRE_VFX = 21,
		HUD_VFX = 22,
		POST_VFX = 23,
		SYSTEM_HUD = 24,
	}

	public enum EnumLevelRelativeDifficulty {
		NONE = 0,
		VERY_EASY = 1,
		EASY = 2,
		NORMAL = 3,
		HARD = 4,
		NIGHTMARE = 5,
	}

	/// <summary>
	/// Numbers run from 0 to 21 without gaps, and dummy is the zero.
	/// </summary>
	public enum EnumLimit {
		dummy = 0,
		hire_friend = 1,
		replay_location = 2,
		replay_location_2 = 3,
		replay_location_3 = 4,
		invite_rate_game = 5,
		read_news = 6,
		ask_name = 7,
		shop_lockbox_reroll = 8,
		promo_periodic_reward = 9,
		promo_event_started = 10,
		generic_30sec = 11,
		generic_1min = 12,
		generic_2min = 13,
		special_offer_shown = 14,
		send_nstats_id_to_adjust = 15,
		read_special_messages = 16,
		dau_counter = 17,
		pvp_arena_refresh = 18,
		pvp_arena_buy_attempt = 19,
		mana_booster_lockbox = 20,
		pvp_arena_attack_defeated_again = 21,
	}

	/// <summary>
	/// Each option is a separate bit so options combine: CAN_REVIVE | CAN_EQUIP | NOW gives 14, and
	/// NONE (0) means no option is set.
	/// </summary>
	public enum EnumLootOpts {
		NONE = 0,
		FROM_INVENTORY = 1,
		CAN_REVIVE = 2,
		CAN_EQUIP = 4,
		NOW = 8,
		NO_SPREAD = 16,
	}

	/// <summary>
	/// Options are separate bits as well, so SHOW_ICONS | AUTO_STOCKS gives 3.
	/// </summary>
	public enum EnumLootPickupOpts {
		NONE = 0,
		SHOW_ICONS = 1,
		AUTO_STOCKS = 2,
		MAKE_ICONS_FOR_STOCKS = 4,
	}

	/// <summary>
	/// Numbers skip 25 to 30, 37 to 40, 45 to 49, 52 to 59 and 64 to 69, so a cast from one of
	/// those integers names no member. ATTACK_BONUS and ATTACK_MULT repeat per weapon kind in
	/// pairs: MELEE 31 and 32, RANGED 33 and 34, MAGIC 35 and 36.
	/// </summary>
	public enum EnumModifier {
		NONE = 0,
		HP_BONUS = 1,
		HP_MULT = 2,
		ATTACK_BONUS = 3,
		ATTACK_MULT = 4,
		APS_MULT = 5,
		DEFENSE_BONUS = 6,
		DAMAGE_REDUCTION_BONUS = 7,
		DEFENSE_MULT = 8,
		DODGE_BONUS = 9,
		CRIT_CHANCE_BONUS = 10,
		CRIT_DMG_MULT = 11,
		MOVE_SPEED_MULT = 12,
		COOLDN_REDUCT_MULT = 13,
		MISS_CHANCE_BONUS = 14,
		XP_BONUS = 15,
		XP_MULT = 16,
		GOLD_MULT = 17,
		STUN_RESIST_MULT = 18,
		EFFECT_RESIST_BONUS = 19,
		DODGE_BONUS_MELEE = 20,
		DODGE_BONUS_RANGED = 21,
		CRIT_RECEIVE_CHANCE_BONUS = 22,
		CRIT_RECEIVE_DMG_MULT = 23,
		DAMAGE_RECEIVE_DMG_MULT = 24,
		ATTACK_BONUS_MELEE = 31,
		ATTACK_MULT_MELEE = 32,
		ATTACK_BONUS_RANGED = 33,
		ATTACK_MULT_RANGED = 34,
		ATTACK_BONUS_MAGIC = 35,
		ATTACK_MULT_MAGIC = 36,
		ATTACK_MULT_LOCAL = 41,
		DEFENSE_MULT_LOCAL = 42,
		APS_MULT_LOCAL = 43,
		EFFECT_RESIST_MULT = 44,
		EVASION_BONUS = 50,
		EVASION_MULT = 51,
		// Modifiers the upgrade rating leaves out.
		SOCKET_LEVEL = 60,
		SOCKET_COUNT_GEM = 61,
		SOCKET_COUNT_CHARM = 62,
		SPELL_POWER = 63,
		/// <summary>
		/// Damage bonus (and multiplier) with a weapon of one category; the rest change nothing in
		/// combat.
		/// </summary>
		DAMAGE_AXE = 70,
		DAMAGE_AXE_INRPC = 71,
		DAMAGE_KATAR = 72,
		DAMAGE_KATAR_INRPC = 73,
		DAMAGE_MACE = 74,
		DAMAGE_MACE_INRPC = 75,
		WALK_FRIENDLY = 76,
		POSTPROCESS = 77,
		ENERGY = 78,
		FATIGUE = 79,
	}

	/// <summary>
	/// Members are tag indices and not masks, so AI = 3 is a single tag of its own and not ALL and
	/// SPAWN together.
	/// </summary>
	public enum EnumNavTag {
		ALL = 1,
		SPAWN = 2,
		RESTRICT = 4,
		/// <summary>
		/// The game uses a nav tag as the index of a node tag (tile category): a unit may walk the
		/// nodes whose tag bit is set in its nav_tags_bits. ALL is the ground everyone walks,
		/// SPAWN the monsters' spawn areas (units walk both by default).
		/// </summary>
		AI = 3,
		OUT_OF_VIEW = 5,
		GOTO_NONSPAWN_FLY = 6,
		GOTO_NONSPAWN_BLOCK = 7,
	}

	/// <summary>
	/// NEWS, INVITE and INVITE_RSP share names with EnumWallType but not numbers (20, 30 and 40
	/// here against 0, 10 and 11), so casting one type to the other by integer does not keep the
	/// name.
	/// </summary>
	public enum EnumNotificationType {
		UNKNOWN = 0,
		CUSTOM = 10,
		NEWS = 20,
		INVITE = 30,
		INVITE_RSP = 40,
	}

	public enum EnumOfferTimeFormat {
		RAW_STRING = 0,
		CUR_MONTH = 1,
		VAR_INTERVAL = 2,
		TILL_DATE = 3,
	}

	/// <summary>
	/// Party members are bits from 8 to 256, and the groups are their unions. GROUP_GOOD 40 is
	/// PLAYER | FRIEND (8 + 32), GROUP_BAD 272 is EVIL | BOOBY_TRAP (16 + 256), and GROUP_ANY 504
	/// is all six party bits. The QUERY values 1 to 3 lie below 8 and so never overlap a party bit,
	/// and QUERY_SELF has the same number as QUERY_ALLIES | QUERY_ENEMIES.
	/// </summary>
	public enum EnumParty {
		NONE = 0,
		PLAYER = 8,
		EVIL = 16,
		FRIEND = 32,
		EVIL_CANT = 64,
		NEUTRAL = 128,
		BOOBY_TRAP = 256,
		QUERY_ALLIES = 1,
		QUERY_ENEMIES = 2,
		QUERY_SELF = 3,
		GROUP_ANY = 504,
		GROUP_GOOD = 40,
		GROUP_BAD = 272,
	}

	public enum EnumPendingSource {
		INSIDER = 0,
		TAPJOY = 1,
		PVP_SEASON = 2,
	}

	public enum EnumPendingType {
		STOCK = 0,
		EVENT = 1,
		PVP_REWARD = 2,
	}

	public enum EnumPlatform {
		NONE = 0,
		IOS = 1,
		ANDROID = 2,
		AMAZON = 3,
	}

	/// <summary>
	/// NONE is -1 and CURRENT is 0, so an unset field means CURRENT. FIXED_HUD_WIDGET is declared
	/// last but fills the gap at 17, and 26 has no member.
	/// </summary>
	public enum EnumPositionType {
		NONE = -1,
		CURRENT = 0,
		PARENT = 1,
		PARENT_CHCTL_TOP_CENTER = 2,
		PARENT_CHCTL_BOTTOM_CENTER = 3,
		PARENT_CHCTL_CENTER = 4,
		PARENT_UNIT_STATUS_EFFECT = 5,
		OUTER_BOUNDS = 6,
		SCREEN_CENTER = 7,
		TARGET = 8,
		PLAYER = 9,
		USER_INPUT = 10,
		USER_INPUT_CAPPED = 11,
		MEM = 12,
		MEM_GLOB = 13,
		UNIT_ID = 14,
		PATH = 15,
		TARGET_VALID = 16,
		PARENT_VAR_REF = 18,
		PARENT_CHILD = 19,
		PARENT_PATH = 20,
		RAND_ZONE_POS = 21,
		HUD_REL = 22,
		HUD_ABS = 23,
		MEM_WORLD2HUD = 24,
		CHILD = 25,
		FRIEND_SUMMON = 27,
		UNIT_TAG = 28,
		USER_INPUT_CAPPED_COLLIDE_MASSIVE_UNITS = 29,
		PARENT_UNIT_STATUS_EFFECT_HEAD_BONE = 30,
		FIXED_HUD_WIDGET = 17,
	}

	public enum EnumPotionCost {
		BREW = 0,
		BOOST = 1,
	}

	public enum EnumPotionRecipeType {
		LESSER = 1,
		SMALL = 2,
		MEDIUM = 3,
		LARGE = 4,
		HUGE = 5,
	}

	public enum EnumProjectileCollideMode {
		ONLY_TARGET = 0,
		PARTY = 1,
		PARTY_IF_TARGET_DEAD = 2,
	}

	public enum EnumResourceType {
		NONE = 0,
		Stock = 10,
	}

	public enum EnumRotationType {
		NONE = -1,
		MEM = 1,
		PATH = 2,
		CHILD = 3,
	}

	/// <summary>
	/// SUCCESS is 0 and NONE is -1, so an error field that was never set reads as SUCCESS. Codes 1
	/// to 5 and 7 have no member.
	/// </summary>
	public enum EnumRpcError {
		NONE = -1,
		SUCCESS = 0,
		NET_ERROR = 6,
		VERSION_MISMATCH = 8,
		DATA_INCOMPATIBLE = 9,
		CANCELLED = 10,
		BANNED = 11,
	}

	/// <summary>
	/// INVALID is -1 and NONE is 0. The numbers are not in declaration order, and 3, 4, 9, 14 to
	/// 19, 35 to 39 and 51 to 53 are free.
	/// </summary>
	public enum EnumScriptState {
		INVALID = -1,
		NONE = 0,
		SPAWNED = 1,
		IDLE = 2,
		DYING = 5,
		DEAD = 6,
		INTERACT = 7,
		DEPLETED = 8,
		REVIVE = 10,
		SCATTER = 11,
		RETREAT = 12,
		GOTO_VIEW = 13,
		SPECIAL1 = 20,
		SPECIAL2 = 21,
		SPECIAL3 = 22,
		SPECIAL4 = 23,
		SPECIAL5 = 24,
		SPAWNED2 = 25,
		SPAWNED3 = 26,
		ON_WATCH = 27,
		WANDER = 28,
		PATROL = 29,
		DISAPPEAR = 30,
		DISABLED = 31,
		SPAWNED4 = 32,
		OVERRIDE = 99,
		DUMMY = 100,
		// States of chests.
		READT_TO_INTERACT = 33,
		OPENING = 34,
		/// <summary>
		/// States the game code sets and tests: ACTIVE/READY/IGNORE drive the unit brains, AGGRO
		/// to INERT are behaviour states their scripts switch on, ACTIVATED is a friend chest's,
		/// the rune stone states are rune stones'.
		/// </summary>
		ACTIVE = 40,
		READY = 41,
		IGNORE = 42,
		FINISHED = 43,
		NOT_READY = 44,
		AGGRO = 45,
		FLEE = 46,
		DIVE = 47,
		EXECUTION = 48,
		BREAK = 49,
		INERT = 50,
		ACTIVATED = 54,
		RUNE_STONE_CHARGED = 55,
		RUNE_STONE_SPENT = 56,
	}

	public enum EnumSex {
		UNDEFINED = 0,
		MALE = 1,
		FEMALE = 2,
	}

	public enum EnumSocialNetwork {
		FB = 1,
		VK = 2,
	}

	public enum EnumSocketType {
		NONE = 0,
		MODIFIER = 1,
		ABILITY = 2,
	}

	/// <summary>
	/// 5 and 7 have no member, so spawner to spawner4 are 6, 8, 9 and 10.
	/// </summary>
	public enum EnumSpawnZone {
		none = 0,
		north = 1,
		south = 2,
		west = 3,
		east = 4,
		spawner = 6,
		spawner2 = 8,
		spawner3 = 9,
		spawner4 = 10,
	}

	public enum EnumSpawnZoneOnScreen {
		none = 0,
		on_screen_north = 1,
		on_screen_north1 = 2,
		on_screen_north2 = 3,
		on_screen_south = 4,
		on_screen_south1 = 5,
		on_screen_south2 = 6,
		on_screen_west = 7,
		on_screen_west2 = 8,
		on_screen_east = 9,
		on_screen_east2 = 10,
		on_screen_spawner = 11,
		on_screen_spawner2 = 12,
		on_screen_spawner3 = 13,
		on_screen_spawner4 = 14,
		on_screen = 15,
		on_screen2 = 16,
		on_screen_center = 17,
	}

	public enum EnumStat {
		NOTIFICATION_SCHEDULED = 0,
		NOTIFICATION_SENT = 10,
		RESTORE_WORLD = 20,
	}

	public enum EnumStatsProvider {
		NONE = 0,
		NSTATS = 1,
		AMPLITUDE = 2,
		FB = 3,
	}

	/// <summary>
	/// 23 to 29 have no member. FREEZE_AURA restarts the numbering at 30, and the PVE and PVP
	/// variants follow up to 36.
	/// </summary>
	public enum EnumStatusEffect {
		NONE = 0,
		STUN = 1,
		FREEZE = 2,
		PUSH = 3,
		SLOW = 4,
		BURN = 5,
		CHARM = 6,
		FEAR = 7,
		SHOCK = 8,
		BLIND = 9,
		IMMOBILIZE = 10,
		POWERUP = 11,
		CURSE = 12,
		STAGGER = 13,
		BLIND_PLAYER = 14,
		CRIT_VULNERABILITY = 15,
		ARMOR_BUFF = 16,
		BLEED = 17,
		DAMAGE_VULNERABILITY = 18,
		POISON = 19,
		SLOW_APS = 20,
		EYE_LESS = 21,
		BITE_AGONY = 22,
		FREEZE_AURA = 30,
		NO_HEAL = 31,
		PVE_SLOWED = 32,
		PVE_STUNNED = 33,
		PVP_FROZEN = 34,
		PVP_SLOWED = 35,
		PVP_STUNNED = 36,
	}

	public enum EnumStatusEffectKind {
		REGULAR = 0,
		MODIFIER = 1,
		DISABLING = 2,
		DOT = 3,
	}

	/// <summary>
	/// Each stock is a fixed large number rather than part of a sequence, and no member is 0, so a
	/// default EnumStock matches no stock.
	/// </summary>
	public enum EnumStock {
		GOLD = 108683766,
		XP = 90110385,
		GEMS = 9211505,
		GEMS_PAID = 51128752,
		MANA = 5847011,
		FIELDS_KEYSTONE = 168343128,
	}

	public enum EnumTag {
		NONE = 0,
	}

	/// <summary>
	/// NONE is -1 and SELF is 0, so an unset target type means SELF, not NONE.
	/// </summary>
	public enum EnumTargetType {
		NONE = -1,
		SELF = 0,
		TARGET = 1,
		UNIT_ID = 2,
		PLAYER = 3,
		UNIT_TAG = 4,
		GLOB = 5,
		CHILD = 6,
		PATH = 7,
		LAST_HITTER = 8,
		LOCATION = 9,
		HUD = 10,
		INFLICTOR = 11,
	}

	/// <summary>
	/// The activities are single bits from 1 to 16. ANY is 255, all eight low bits, so it contains
	/// every activity and also the bits 32 to 128 that no member names.
	/// </summary>
	public enum EnumTownActivity {
		ITEM_UPGRADE = 1,
		ABILITY_UPGRADE = 2,
		POTION_BREW = 4,
		MANA_DRAIN = 8,
		FRIEND_HIRE = 16,
		ANY = 255,
	}

	public enum EnumTranslate {
		FWD_DIST = 0,
		FWD_XZ = 1,
		FWD_YZ = 2,
	}

	public enum EnumUserSetting {
		ENABLE_SOUNDS = 1,
		ENABLE_MUSIC = 2,
	}

	public enum EnumWallType {
		NEWS = 0,
		SPECIAL_MESSAGE = 1,
		INVITE = 10,
		INVITE_RSP = 11,
	}

	/// <summary>
	/// MELEE and RANGED are 1 and 2 here but 0 and 1 in EnumHit, so the same name maps to different
	/// numbers in the two sets.
	/// </summary>
	public enum EnumWeaponType {
		NONE = 0,
		MELEE = 1,
		RANGED = 2,
		MAGIC = 3,
	}
}
