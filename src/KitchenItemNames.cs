/*
 * Provides string keys for kitchen items as public static fields: 30 breakfast entries, 30 fast
 * food entries, and three lowercase entries for plate, pan and trash. Each item value is identical
 * to its field name, spelling included, so any comparison against these values must use the exact
 * text shown. The fields are static but neither const nor readonly, so any code can reassign them
 * at runtime, and every later reader would see the new value.
 */
using UnityEngine;

public static class KitchenItemNames
{
	//Breakfast Items
	public static string BreakfastCheeseCake = "BreakfastCheeseCake";
	public static string BreakfastCinnamonRoll = "BreakfastCinnamonRoll";
	public static string BreakfastDonut = "BreakfastDonut";
	public static string BreakfastPancake = "BreakfastPancake";
	public static string BreakfastPastry = "BreakfastPastry";
	public static string BreakfastRollCake = "BreakfastRollCake";
	public static string BreakfastBurger = "BreakfastBurger";
	public static string BreakfastCheeseSandwich = "BreakfastCheeseSandwich";
	/// <summary>
	/// Values keep the spelling shown, such as Choclate here and Susage and Cucmber below, so a
	/// lookup typed with the usual spelling would not match.
	/// </summary>
	public static string BreakfastChoclateBread = "BreakfastChoclateBread";
	public static string BreakfastColdSandwich = "BreakfastColdSandwich";
	public static string BreakfastJamAndButter = "BreakfastJamAndButter";
	public static string BreakfastSimpleSandwich = "BreakfastSimpleSandwich";
	public static string BreakfastBrownChunk = "BreakfastBrownChunk";
	public static string BreakfastFryEgg = "BreakfastFryEgg";
	public static string BreakfastMeatBall = "BreakfastMeatBall";
	public static string BreakfastOmelette = "BreakfastOmelette";
	public static string BreakfastPaprika = "BreakfastPaprika";
	public static string BreakfastSteak = "BreakfastSteak";
	public static string BreakfastCoconut = "BreakfastCoconut";
	public static string BreakfastFruitSalad = "BreakfastFruitSalad";
	public static string BreakfastFruitSticks = "BreakfastFruitSticks";
	public static string BreakfastMixFruit = "BreakfastMixFruit";
	public static string BreakfastOranges = "BreakfastOranges";
	public static string BreakfastPineApple = "BreakfastPineApple";
	public static string BreakfastAppleJuice = "BreakfastAppleJuice";
	public static string BreakfastGrapeJuice = "BreakfastGrapeJuice";
	public static string BreakfastKiwiJuice = "BreakfastKiwiJuice";
	public static string BreakfastMelonJuice = "BreakfastMelonJuice";
	public static string BreakfastOrangeJuice = "BreakfastOrangeJuice";
	public static string BreakfastPeachJuice = "BreakfastPeachJuice";

	//Fast Food


	public static string FastFoodDonuts = "FastFoodDonuts";
	/// <summary>
	/// Several words from the breakfast list, such as Pastry, RollCake, Burger and Steak, reappear
	/// here, but the prefix keeps every fast food key distinct from its breakfast counterpart.
	/// </summary>
	public static string FastFoodPastry = "FastFoodPastry";
	public static string FastFoodPie = "FastFoodPie";
	public static string FastFoodPudding = "FastFoodPudding";
	public static string FastFoodRollCake = "FastFoodRollCake";
	public static string FastFoodWaffle = "FastFoodWaffle";
	public static string FastFoodBurger = "FastFoodBurger";
	public static string FastFoodFries = "FastFoodFries";
	public static string FastFoodNoodlesBowl = "FastFoodNoodlesBowl";
	public static string FastFoodPizza = "FastFoodPizza";
	public static string FastFoodRolls = "FastFoodRolls";
	public static string FastFoodHotDog = "FastFoodHotDog";
	public static string FastFoodBalls = "FastFoodBalls";
	public static string FastFoodChikenFillet = "FastFoodChikenFillet";
	public static string FastFoodDrumStick = "FastFoodDrumStick";
	public static string FastFoodPatty = "FastFoodPatty";
	public static string FastFoodSteak = "FastFoodSteak";
	public static string FastFoodSusage = "FastFoodSusage";
	public static string FastFoodPepper = "FastFoodPepper";
	public static string FastFoodCucmber = "FastFoodCucmber";
	public static string FastFoodMixSalad = "FastFoodMixSalad";
	public static string FastFoodMushroom = "FastFoodMushroom";
	public static string FastFoodOnion = "FastFoodOnion";
	public static string FastFoodTomato = "FastFoodTomato";
	public static string FastFoodCrab = "FastFoodCrab";
	public static string FastFoodFish = "FastFoodFish";
	/// <summary>
	/// FastFoodFish and FastFoodFish2 are separate keys with separate values.
	/// </summary>
	public static string FastFoodFish2 = "FastFoodFish2";
	public static string FastFoodFishFillet = "FastFoodFishFillet";
	public static string FastFoodShrimps = "FastFoodShrimps";
	public static string FastFoodSushi = "FastFoodSushi";
	//Other Items
	public static string PlateTag = "plate";
	public static string PanTag = "pan";
	public static string Trash = "trash";
}
