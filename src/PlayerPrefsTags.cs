/*
 * Shared string keys for PlayerPrefs and screen names, kept in static fields so every script reads
 * and writes the same stored values.
 */
using UnityEngine;

public static class PlayerPrefsTags {
	/// <summary>
	/// Keys for the stored game mode and level number.
	/// </summary>
	public static string GAMEMODE = "gamemode";
	public static string LEVELNO = "levelno";

	// string for last loaded screen
	public static string WhatToLoad = "whattoload";
	
	/// <summary>
	/// Screen names stored under the WhatToLoad key.
	/// </summary>
	public static string MAINMENU = "mainmenu";
	public static string LEVELSELECTION = "levelselection";
	public static string SHOP = "shop";
	public static string WORLDSELECTION = "worldselection";

	public static string LEVELVALUESGOT = "levelvaluesgot";

	/// <summary>
	/// Keys for profile and statistics values; emailID holds a value rather than a key.
	/// </summary>
	public static string fbConnected = "fbConnected";
	public static string emailID = "feedback@kitchengame.example";
	public static string chefsName = "chefsName";
	public static string ordersServed = "ordersServed";
	public static string levelAchieved = "levelAchieved";
	public static string coinsEarned = "coinsEarned";

	/// <summary>
	/// One key per achievement.
	/// </summary>
	public static string beginnerAchievement = "beginnerAchievement";
	public static string masterAchievement = "masterAchievement";
	public static string proAchievement = "proAchievement";
	public static string youArePerfectAchievement = "youArePerfectAchievement";
	public static string perfectKitchenAchievement = "perfectKitchenAchievement";
}
