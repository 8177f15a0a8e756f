using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game afresh from the Player and plays it through its typed commands.</summary>
public abstract class GameTest
{
    protected GameTest() { Program.Start("MainMenu"); }

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Program.Run(line);
    }

    protected static GameObject Obj(string name) { return Program.Find(name); }
    protected static T Get<T>(string name) where T : class { return Obj(name).GetComponent<T>(); }
    protected static string Text(string name) { return Get<UILabel>(name).text; }
    protected static bool Shown(string name) { return Obj(name).activeInHierarchy && GUIAnimNGUI.IsShown(Obj(name)); }
    protected static bool Logged(string text) { return Engine.Log.Any(l => l.Contains(text)); }
    protected static int Balance(string id) { return StoreInventory.GetItemBalance(id); }
    protected static void Coins(int amount) { StoreInventory.GiveItem(Assets.COINS_ITEM_ID, amount - Balance(Assets.COINS_ITEM_ID)); }
    /// <summary>The app store pays for the next purchase of the item: a test's own call.</summary>
    protected static void Paid(PurchasableVirtualItem item) { PurchaseWithMarket.PaidByTest(((PurchaseWithMarket)item.PurchaseType).ProductId); }
    protected static void NoExceptions() { Assert.DoesNotContain(Engine.Log, l => l.StartsWith("Exception")); }

    /// <summary>From the main menu to the target screen of a level, which is opened first.</summary>
    protected static void Level(string world, int level)
    {
        string mode = world == "Breakfast" ? "BreakFast" : "FastFood";
        if (level > 1) PlayerPrefs.SetInt(level + "completed" + mode, 1);
        Do("wait 1", "click Play", "wait 1", "click " + world, "wait 1", "click Level" + level, "wait 1.6");
    }

    protected static GameManager Game { get { return GameManager.instance; } }

    protected static PlateScript[] Plates()
    {
        return Engine.Objects().Select(o => o.GetComponent<PlateScript>()).Where(p => p != null && p.gameObject.activeInHierarchy).ToArray();
    }

    /// <summary>Shows the item's group and puts the item on the plate, cooking it first when it is raw.</summary>
    protected static void Serve(PlateScript plate, string item)
    {
        var list = Obj(item).transform.parent.gameObject;
        if (!list.activeSelf) Do("click " + list.name + "Button", "wait 0.4");
        string target = plate.transform.parent.name + "/Plate";
        if (Obj(item).GetComponent<DragAndDropCooked>() == null) { Do("drag " + item + " " + target, "wait 0.5"); return; }
        var stove = Game.stoveHolder.First(s => s.isSpotFree);
        Do("drag " + item + " " + stove.transform.GetChild(0).name, "wait " + (stove.checkCookTime() + 0.3f));
        Do("drag Cooking" + item + " " + target, "wait 0.5");
    }

    /// <summary>Serves every customer until the level is complete.</summary>
    protected static void ServeAll(int leaveLast = 0)
    {
        for (int guard = 0; guard < 400 && !Game.isLevelCompleted; guard++)
        {
            if (Game.customersServed == Game.totalOrders - leaveLast && leaveLast > 0) return;
            var plate = Plates().FirstOrDefault(p => p.orderPanel.activeSelf && p.items.Count > 0);
            if (plate == null) Do("wait 0.5");
            else Serve(plate, plate.items[0].ItemName);
        }
    }
}
