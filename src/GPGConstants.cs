/*
 * Holds the achievement identifier strings as compile-time constants, one field per achievement,
 * 40 in all. Code can refer to a field name instead of repeating the raw id text. The field names
 * are lower snake case and the values upper case.
 */
using UnityEngine;

/// <summary>
/// Static, so it cannot be instantiated. Const values are copied into each call site at compile
/// time, so any code that uses them must be rebuilt after a value changes.
/// </summary>
public static class GPGConstants {
	/// <summary>
	/// Each value is "ACHIEVEMENT_ID_" followed by the upper-cased part of the field name after
	/// "achievement_". For example, achievement_commander holds ACHIEVEMENT_ID_COMMANDER.
	/// </summary>
	public const string achievement_commander = "ACHIEVEMENT_ID_COMMANDER";
	public const string achievement_fuel_escapade = "ACHIEVEMENT_ID_FUEL_ESCAPADE";
	public const string achievement_prepared = "ACHIEVEMENT_ID_PREPARED";
	public const string achievement_hungry_visitor = "ACHIEVEMENT_ID_HUNGRY_VISITOR";
	public const string achievement_oil_man = "ACHIEVEMENT_ID_OIL_MAN";
	public const string achievement_born_in_battle = "ACHIEVEMENT_ID_BORN_IN_BATTLE";
	public const string achievement_wall_buster = "ACHIEVEMENT_ID_WALL_BUSTER";
	public const string achievement_liberator_of_lignos = "ACHIEVEMENT_ID_LIBERATOR_OF_LIGNOS";
	public const string achievement_humiliator = "ACHIEVEMENT_ID_HUMILIATOR";
	public const string achievement_lord_of_the_oilfield = "ACHIEVEMENT_ID_LORD_OF_THE_OILFIELD";
	public const string achievement_destroyer = "ACHIEVEMENT_ID_DESTROYER";
	public const string achievement_mercenary = "ACHIEVEMENT_ID_MERCENARY";
	public const string achievement_united_we_stand = "ACHIEVEMENT_ID_UNITED_WE_STAND";
	public const string achievement_aggressor = "ACHIEVEMENT_ID_AGGRESSOR";
	public const string achievement_generous = "ACHIEVEMENT_ID_GENEROUS";
	public const string achievement_drone_destroyer= "ACHIEVEMENT_ID_DRONE_DESTROYER";
	public const string achievement_bulletproof = "ACHIEVEMENT_ID_BULLETPROOF";
	public const string achievement_lord_of_the_warehouse = "ACHIEVEMENT_ID_LORD_OF_THE_WAREHOUSE";
	public const string achievement_faster_than_light = "ACHIEVEMENT_ID_FASTER_THAN_LIGHT";
	public const string achievement_out_of_command = "ACHIEVEMENT_ID_OUT_OF_COMMAND";
	public const string achievement_conqueror = "ACHIEVEMENT_ID_CONQUEROR";
	public const string achievement_breakthrough = "ACHIEVEMENT_ID_BREAKTHROUGH";
	public const string achievement_smell_of_victory = "ACHIEVEMENT_ID_SMELL_OF_VICTORY";
	public const string achievement_accountable = "ACHIEVEMENT_ID_ACCOUNTABLE";
	public const string achievement_rigger = "ACHIEVEMENT_ID_RIGGER";
	public const string achievement_oil_rig_master = "ACHIEVEMENT_ID_OIL_RIG_MASTER";
	public const string achievement_railmaster = "ACHIEVEMENT_ID_RAILMASTER";
	public const string achievement_maecenas = "ACHIEVEMENT_ID_MAECENAS";
	public const string achievement_rescuer = "ACHIEVEMENT_ID_RESCUER";
	public const string achievement_quartermaster = "ACHIEVEMENT_ID_QUARTERMASTER";
	public const string achievement_unbreakable = "ACHIEVEMENT_ID_UNBREAKABLE";
	public const string achievement_peacekeeper = "ACHIEVEMENT_ID_PEACEKEEPER";
	public const string achievement_perfectionist = "ACHIEVEMENT_ID_PERFECTIONIST";
	public const string achievement_fearless = "ACHIEVEMENT_ID_FEARLESS";
	public const string achievement_pump_it = "ACHIEVEMENT_ID_PUMP_IT";
	public const string achievement_delivery_guy = "ACHIEVEMENT_ID_DELIVERY_GUY";
	public const string achievement_out_of_my_lawn = "ACHIEVEMENT_ID_OUT_OF_MY_LAWN";
	public const string achievement_battle_academy = "ACHIEVEMENT_ID_BATTLE_ACADEMY";
	public const string achievement_loyal = "ACHIEVEMENT_ID_LOYAL";
	/// <summary>
	/// As with every entry, comparing against this value with string == is ordinal and
	/// case-sensitive, so a lower-case id will not match.
	/// </summary>
	public const string achievement_training_ground = "ACHIEVEMENT_ID_TRAINING_GROUND";
}
