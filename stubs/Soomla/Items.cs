// Stand-in for the Soomla store: the catalogue's item classes and how each is paid for.
// Coins are the virtual currency; PurchaseWithMarket stands in for the app store, which answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla
{
    /// <summary>A JSON value with named fields; ToString gives the value.</summary>
    public class JSONObject
    {
        readonly Dictionary<string, JSONObject> fields = new Dictionary<string, JSONObject>();
        readonly string value;
        public JSONObject(string value = null) { this.value = value; }
        public JSONObject AddField(string name, JSONObject field) { fields[name] = field; return this; }
        public JSONObject GetField(string name) { return fields.TryGetValue(name, out var f) ? f : null; }
        /// <summary>
        /// This gives only the value passed to the constructor, or "{}" when there is none; unlike
        /// Soomla's JSONObject, it never writes out the fields added with AddField.
        /// </summary>
        public override string ToString() { return value ?? "{}"; }
    }
}

namespace Soomla.Store
{
    public interface IStoreAssets
    {
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
    }

    public class InsufficientFundsException : Exception
    {
        public InsufficientFundsException(string itemId) : base("not enough to buy " + itemId) { }
    }

    public abstract class VirtualItem
    {
        public string Name, ItemId;
        /// <summary>
        /// The description is accepted but dropped here, while Soomla's VirtualItem keeps it as
        /// Description.
        /// </summary>
        protected VirtualItem(string name, string description, string itemId) { Name = name; ItemId = itemId; }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
    }

    public class VirtualCategory { }

    public abstract class PurchaseType
    {
        public abstract string GetPrice();
        internal abstract bool CanAfford();
        /// <summary>Takes the payment; false when none was made.</summary>
        internal abstract bool Pay(PurchasableVirtualItem item);
        internal abstract JSONObject ToJSON();
    }

    public class PurchaseWithVirtualItem : PurchaseType
    {
        public readonly string TargetItemId;
        public readonly int Amount;
        public PurchaseWithVirtualItem(string targetItemId, int amount) { TargetItemId = targetItemId; Amount = amount; }
        public override string GetPrice() { return Amount.ToString(); }
        internal override bool CanAfford() { return StoreInventory.GetItemBalance(TargetItemId) >= Amount; }

        internal override bool Pay(PurchasableVirtualItem item)
        {
            if (!CanAfford()) throw new InsufficientFundsException(item.ItemId);
            if (Amount > 0) StoreInventory.TakeItem(TargetItemId, Amount);
            return true;
        }

        internal override JSONObject ToJSON()
        {
            return new JSONObject().AddField("purchaseType", new JSONObject("virtualItem"))
                .AddField("pvi_itemId", new JSONObject(TargetItemId)).AddField("pvi_amount", new JSONObject(Amount.ToString()));
        }
    }

    /// <summary>The app store. Its stand-in answers unpaid: nothing is given, no purchase event fires.
    /// Only a test's own call, PaidByTest, may pay for one purchase of a product.</summary>
    public class PurchaseWithMarket : PurchaseType
    {
        static readonly HashSet<string> paid = new HashSet<string>();
        public readonly string ProductId;
        public readonly double Price;
        public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
        public override string GetPrice() { return Price.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        internal override bool CanAfford() { return true; }

        internal override bool Pay(PurchasableVirtualItem item)
        {
            if (paid.Remove(ProductId)) return true;
            Engine.Print("Market: " + ProductId + " was not paid; nothing given");
            return false;
        }

        internal override JSONObject ToJSON()
        {
            return new JSONObject().AddField("purchaseType", new JSONObject("market")).AddField("marketItem", new JSONObject(ProductId));
        }

        /// <summary>For tests only: the app store pays for the next purchase of this product.</summary>
        public static void PaidByTest(string productId) { paid.Add(productId); }
        internal static void Clear() { paid.Clear(); }
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        public readonly PurchaseType PurchaseType;
        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId) { PurchaseType = purchaseType; }

        public JSONObject toJSONObject()
        {
            return new JSONObject().AddField("itemId", new JSONObject(ItemId)).AddField("purchasableItem", PurchaseType.ToJSON());
        }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    /// <summary>Owned once for good: its balance is at most 1.</summary>
    public class LifetimeVG : VirtualGood
    {
        public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
    }

    /// <summary>One level of a good's upgrade chain, linked to the next and previous levels.</summary>
    public class UpgradeVG : VirtualGood
    {
        public readonly string GoodItemId, NextItemId, PrevItemId;
        public UpgradeVG(string goodItemId, string nextItemId, string prevItemId, string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
            GoodItemId = goodItemId;
            NextItemId = nextItemId;
            PrevItemId = prevItemId;
        }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public readonly int CurrencyAmount;
        public readonly string CurrencyItemId;
        public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
            CurrencyAmount = currencyAmount;
            CurrencyItemId = currencyItemId;
        }
    }
}
