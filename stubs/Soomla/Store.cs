// Stand-in for the Soomla store: catalogue, inventory and events, with balances and upgrade levels
// kept in PlayerPrefs.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
    public static class StoreEvents
    {
        public static Action OnSoomlaStoreInitialized = delegate { };
        public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
        public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate { };
        public static Action<VirtualGood, int, int> OnGoodBalanceChanged = delegate { };
        public static Action<VirtualGood, UpgradeVG> OnGoodUpgrade = delegate { };
    }

    public static class SoomlaStore
    {
        public static bool Initialized { get; private set; }

        static SoomlaStore()
        {
            Engine.Resetting += () => { Initialized = false; PurchaseWithMarket.Clear(); };
        }

        public static void Initialize(IStoreAssets assets)
        {
            StoreInfo.Load(assets);
            Initialized = true;
            // Initialize fills the catalogue from the assets and raises OnSoomlaStoreInitialized
            // at once, with no market or native store behind it.
            StoreEvents.OnSoomlaStoreInitialized();
        }
    }

    public static class StoreInfo
    {
        static readonly Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();

        internal static void Load(IStoreAssets assets)
        {
            items.Clear();
            foreach (var c in assets.GetCurrencies()) items[c.ItemId] = c;
            foreach (var g in assets.GetGoods()) items[g.ItemId] = g;
            foreach (var p in assets.GetCurrencyPacks()) items[p.ItemId] = p;
        }

        public static VirtualItem GetItemByItemId(string itemId)
        {
            // An unknown id throws ArgumentException here, while Soomla throws
            // VirtualItemNotFoundException.
            if (!items.TryGetValue(itemId, out var item)) throw new ArgumentException("no store item " + itemId);
            return item;
        }

        /// <summary>The good's upgrades in chain order, following the previous / next links.</summary>
        public static List<UpgradeVG> GetUpgradesForVirtualGood(string goodItemId)
        {
            var chain = new List<UpgradeVG>();
            UpgradeVG first = null;
            foreach (var item in items.Values)
                if (item is UpgradeVG u && u.GoodItemId == goodItemId && u.PrevItemId == null) first = u;
            for (var u = first; u != null && !chain.Contains(u); u = u.NextItemId == null ? null : items[u.NextItemId] as UpgradeVG)
                chain.Add(u);
            return chain;
        }
    }

    public static class StoreInventory
    {
        static string BalanceKey(string itemId) { return "soomla.balance." + itemId; }
        static string LevelKey(string goodId) { return "soomla.upgrade." + goodId; }

        public static int GetItemBalance(string itemId) { return PlayerPrefs.GetInt(BalanceKey(itemId), 0); }
        public static int GetGoodUpgradeLevel(string goodItemId) { return PlayerPrefs.GetInt(LevelKey(goodItemId), 0); }

        public static bool CanAfford(string itemId)
        {
            return ((PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId)).PurchaseType.CanAfford();
        }

        public static void GiveItem(string itemId, int amount)
        {
            var item = StoreInfo.GetItemByItemId(itemId);
            if (item is VirtualCurrencyPack pack)
            {
                GiveItem(pack.CurrencyItemId, pack.CurrencyAmount * amount);
                return;
            }
            if (item is UpgradeVG up)
            {
                var chain = StoreInfo.GetUpgradesForVirtualGood(up.GoodItemId);
                PlayerPrefs.SetInt(LevelKey(up.GoodItemId), chain.IndexOf(up) + 1);
                SetBalance(up, 1);
                StoreEvents.OnGoodUpgrade((VirtualGood)StoreInfo.GetItemByItemId(up.GoodItemId), up);
                return;
            }
            int balance = GetItemBalance(itemId) + amount;
            if (item is LifetimeVG) balance = Math.Min(balance, 1);
            SetBalance(item, balance);
        }

        public static void TakeItem(string itemId, int amount)
        {
            SetBalance(StoreInfo.GetItemByItemId(itemId), Math.Max(0, GetItemBalance(itemId) - amount));
        }

        static void SetBalance(VirtualItem item, int balance)
        {
            int added = balance - GetItemBalance(item.ItemId);
            PlayerPrefs.SetInt(BalanceKey(item.ItemId), balance);
            if (item is VirtualCurrency c) StoreEvents.OnCurrencyBalanceChanged(c, balance, added);
            else if (item is VirtualGood g) StoreEvents.OnGoodBalanceChanged(g, balance, added);
        }

        /// <summary>Pays the item's price, gives it and tells the purchase event; throws when coins are short.</summary>
        public static void BuyItem(string itemId)
        {
            var item = (PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId);
            if (!item.PurchaseType.Pay(item)) return;
            GiveItem(itemId, 1);
            // The purchase event always carries an empty payload, while Soomla's BuyItem passes on
            // the payload its caller gives.
            StoreEvents.OnItemPurchased(item, "");
        }

        /// <summary>Buys the good's next upgrade level; at the top level nothing happens.</summary>
        public static void UpgradeGood(string goodItemId)
        {
            var chain = StoreInfo.GetUpgradesForVirtualGood(goodItemId);
            int level = GetGoodUpgradeLevel(goodItemId);
            if (level < chain.Count) BuyItem(chain[level].ItemId);
        }
    }
}
