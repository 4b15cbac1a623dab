// Stand-in for the OnePF OpenIAB in-app billing plugin. It answers unpaid: every purchase fails unless a test called OpenIAB.PayNextPurchase(). Events come on a later frame (UnityEngine.Engine.NextFrame), as from the device plugin.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace OnePF
{
    public enum OptionsVerifyMode { VERIFY_EVERYTHING, VERIFY_SKIP, VERIFY_ONLY_KNOWN }

    public enum SearchStrategy { INSTALLER, BEST_FIT, INSTALLER_THEN_BEST_FIT }

    public class Options
    {
        public int discoveryTimeoutMs;
        public bool checkInventory;
        public int checkInventoryTimeoutMs;
        public OptionsVerifyMode verifyMode;
        public SearchStrategy storeSearchStrategy;
        public string[] prefferedStoreNames = new string[0];
        public string[] availableStoreNames = new string[0];
        public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
    }

    public static class OpenIAB_Android
    {
        public const string STORE_GOOGLE = "com.google.play";
    }

    public class Purchase
    {
        public string Sku { get; }
        public string DeveloperPayload { get; }
        public string OrderId { get; }

        public Purchase(string sku, string developerPayload = "")
        {
            Sku = sku;
            DeveloperPayload = developerPayload;
            OrderId = "order." + Guid.NewGuid().ToString("N");
        }

        public override string ToString() => "Purchase(" + Sku + ", " + OrderId + ")";
    }

    /// <summary>The owned, not yet consumed purchases at the time of a query.</summary>
    public class Inventory
    {
        readonly List<Purchase> purchases;

        public Inventory(IEnumerable<Purchase> purchases) { this.purchases = purchases.ToList(); }

        public bool HasPurchase(string sku) => purchases.Any(p => p.Sku == sku);
        public Purchase GetPurchase(string sku) => purchases.FirstOrDefault(p => p.Sku == sku);

        public override string ToString() => "Inventory[" + string.Join(", ", purchases.Select(p => p.Sku)) + "]";
    }

    public static class OpenIABEventManager
    {
        public static event Action billingSupportedEvent;
        public static event Action<string> billingNotSupportedEvent;
        public static event Action<Inventory> queryInventorySucceededEvent;
#pragma warning disable CS0067 // never raised here: a query always succeeds
        public static event Action<string> queryInventoryFailedEvent;
#pragma warning restore CS0067
        public static event Action<Purchase> purchaseSucceededEvent;
        public static event Action<int, string> purchaseFailedEvent;
        public static event Action<Purchase> consumePurchaseSucceededEvent;
        public static event Action<string> consumePurchaseFailedEvent;

        internal static void BillingSupported() => billingSupportedEvent?.Invoke();
        internal static void BillingNotSupported(string error) => billingNotSupportedEvent?.Invoke(error);
        internal static void QueryInventorySucceeded(Inventory inventory) => queryInventorySucceededEvent?.Invoke(inventory);
        internal static void PurchaseSucceeded(Purchase purchase) => purchaseSucceededEvent?.Invoke(purchase);
        internal static void PurchaseFailed(int errorCode, string error) => purchaseFailedEvent?.Invoke(errorCode, error);
        internal static void ConsumeSucceeded(Purchase purchase) => consumePurchaseSucceededEvent?.Invoke(purchase);
        internal static void ConsumeFailed(string error) => consumePurchaseFailedEvent?.Invoke(error);
    }

    public static class OpenIAB
    {
        public const int ErrorNotPaid = -1005;
        public const int ErrorNotSetUp = -1008;
        public const int ErrorAlreadyOwned = 7;

        /// <summary>The options init was given (null before init).</summary>
        public static Options InitOptions { get; private set; }
        /// <summary>True once init has been answered with billingSupportedEvent.</summary>
        public static bool IsSetUp { get; private set; }
        /// <summary>mapSku calls: (sku, store name, store sku).</summary>
        public static readonly List<(string sku, string storeName, string storeSku)> SkuMappings = new List<(string, string, string)>();
        /// <summary>Every sku purchaseProduct was asked for, in order.</summary>
        public static readonly List<string> PurchaseRequests = new List<string>();
        /// <summary>Skus consumed, in order.</summary>
        public static readonly List<string> ConsumedSkus = new List<string>();
        static readonly List<Purchase> owned = new List<Purchase>();
        static int paidPurchases;

        /// <summary>The purchases owned and not yet consumed.</summary>
        public static IReadOnlyList<Purchase> Owned => owned;

        /// <summary>
        /// Tests only: the next purchaseProduct made while billing is set up is paid (one per call).
        /// It then succeeds and stands in the inventory until consumed.
        /// </summary>
        public static void PayNextPurchase() { paidPurchases++; }

        /// <summary>For tests: not set up, unpaid, nothing owned, mapped or recorded.</summary>
        public static void Reset()
        {
            InitOptions = null; IsSetUp = false; paidPurchases = 0;
            SkuMappings.Clear(); PurchaseRequests.Clear(); ConsumedSkus.Clear(); owned.Clear();
        }

        public static void mapSku(string sku, string storeName, string storeSku)
        {
            SkuMappings.Add((sku, storeName, storeSku));
        }

        public static void init(Options options)
        {
            InitOptions = options;
            Later(() =>
            {
                if (options == null) { OpenIABEventManager.BillingNotSupported("No options"); return; }
                IsSetUp = true;
                OpenIABEventManager.BillingSupported();
            });
        }

        public static void purchaseProduct(string sku, string developerPayload = "")
        {
            PurchaseRequests.Add(sku);
            int code = !IsSetUp ? ErrorNotSetUp
                : owned.Any(p => p.Sku == sku) ? ErrorAlreadyOwned
                : paidPurchases == 0 ? ErrorNotPaid : 0;
            if (code == 0) paidPurchases--;
            Later(() =>
            {
                if (code != 0)
                {
                    string error = code == ErrorNotSetUp ? "Billing not set up" : code == ErrorAlreadyOwned ? "Item already owned" : "Purchase not paid";
                    OpenIABEventManager.PurchaseFailed(code, error);
                    return;
                }
                var purchase = new Purchase(sku, developerPayload);
                owned.Add(purchase);
                OpenIABEventManager.PurchaseSucceeded(purchase);
            });
        }

        /// <summary>Answers with every owned, unconsumed purchase (the skus name the products to detail, not a filter).</summary>
        public static void queryInventory(string[] skus)
        {
            Later(() => OpenIABEventManager.QueryInventorySucceeded(new Inventory(owned)));
        }

        public static void consumeProduct(Purchase purchase)
        {
            Later(() =>
            {
                Purchase held = purchase == null ? null : owned.FirstOrDefault(p => p.Sku == purchase.Sku);
                if (held == null) { OpenIABEventManager.ConsumeFailed("Item not owned"); return; }
                owned.Remove(held);
                ConsumedSkus.Add(held.Sku);
                OpenIABEventManager.ConsumeSucceeded(purchase);
            });
        }

        static void Later(Action answer) { Engine.NextFrame(answer); }
    }
}
