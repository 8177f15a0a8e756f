/*
 * Keeps the ids of fifteen achievements and one leaderboard as static string fields: five general
 * achievements, then five each for Breakfast and FastFood.
 */
using UnityEngine;

/// <summary>
/// Achievement and leaderboard ids; as in KitchenItemNames, every value matches its field name.
/// </summary>
public static class AchievementsTags {
	public static string achievement_beginner = "achievement_beginner";
	public static string achievement_master = "achievement_master";
	public static string achievement_professional = "achievement_professional";
	public static string achievement_youre_perfect = "achievement_youre_perfect";
	public static string achievement_perfect_kitchen = "achievement_perfect_kitchen";

	/// <summary>
	/// These are numbered 1 to 5 within the Breakfast group, and FastFood repeats the same
	/// numbering.
	/// </summary>
	public static string achievement_1_Breakfast = "achievement_1_Breakfast";
	public static string achievement_2_Breakfast = "achievement_2_Breakfast";
	public static string achievement_3_Breakfast = "achievement_3_Breakfast";
	public static string achievement_4_Breakfast = "achievement_4_Breakfast";
	public static string achievement_5_Breakfast = "achievement_5_Breakfast";

	public static string achievement_1_FastFood = "achievement_1_FastFood";
	public static string achievement_2_FastFood = "achievement_2_FastFood";
	public static string achievement_3_FastFood = "achievement_3_FastFood";
	public static string achievement_4_FastFood = "achievement_4_FastFood";
	public static string achievement_5_FastFood = "achievement_5_FastFood";

	/// <summary>
	/// This is the only id here without the achievement_ prefix, and it names a leaderboard.
	/// </summary>
	public static string leaderboard_no_of_customers_served = "leaderboard_no_of_customers_served";
}
