// Stand-in for billing (UnityEngine.Purchasing, Unity IAP): a store that lists the products it is given
// and answers every purchase as not paid. Only a test's own call (UnityPurchasing.ApproveNextPurchase)
// may approve one. What the store is asked and answers is written to the console as "[store] ".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete }
    public enum PurchaseFailureReason { PaymentDeclined }
    public enum InitializationFailureReason { PurchasingUnavailable }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
    }

    public interface IStoreExtension { }
    public interface IAppleExtensions : IStoreExtension { void RestoreTransactions(Action<bool> callback); }

    public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }

    public interface IPurchasingModule { }

    public partial class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public interface IStoreConfiguration { }
    public interface IGooglePlayConfiguration : IStoreConfiguration { void SetPublicKey(string key); }

    public static partial class AppleAppStore { public const string Name = "AppleAppStore"; }
    public static partial class GooglePlay { public const string Name = "GooglePlay"; }

    /// <summary>Store-specific product ids: id for each store name.</summary>
    public partial class IDs : IEnumerable<KeyValuePair<string, string>>
    {
        readonly Dictionary<string, string> byStore = new Dictionary<string, string>();
        public void Add(string id, params string[] stores) { foreach (var s in stores) byStore[s] = id; }
        internal string For(string store) => byStore.TryGetValue(store, out var id) ? id : null;
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => byStore.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(IPurchasingModule module) => new ConfigurationBuilder();

        /// <summary>
        /// Whatever T is asked for, a Google Play configuration is made, so any other configuration
        /// type throws an InvalidCastException here, while Unity IAP gives the configuration for
        /// the type asked.
        /// </summary>
        public T Configure<T>() where T : IStoreConfiguration => (T)(object)new GooglePlayConfiguration();

        public ConfigurationBuilder AddProduct(string id, ProductType type) => AddProduct(id, type, null);

        /// <summary>The machine's store is Google Play (Application.platform is Android).</summary>
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            definitions.Add(new ProductDefinition(id, storeIDs?.For(GooglePlay.Name) ?? id));
            return this;
        }

        sealed class GooglePlayConfiguration : IGooglePlayConfiguration
        {
            public void SetPublicKey(string key) { }
        }
    }

    public partial class ProductDefinition
    {
        public string id { get; }
        public string storeSpecificId { get; }
        internal ProductDefinition(string id, string storeSpecificId) { this.id = id; this.storeSpecificId = storeSpecificId; }
    }

    public partial class Product
    {
        public ProductDefinition definition { get; }
        /// <summary>
        /// Always true here, unlike Unity IAP, where a product the store could not find or sell
        /// reports false.
        /// </summary>
        public bool availableToPurchase => true;
        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public partial class ProductCollection
    {
        readonly List<Product> all;
        internal ProductCollection(IEnumerable<Product> products) { all = products.ToList(); }
        public Product WithID(string id) => all.FirstOrDefault(p => p.definition.id == id);
    }

    public partial class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        internal PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public static partial class UnityPurchasing
    {
        static bool approveNext;

        static UnityPurchasing() { Engine.ResetHooks += () => approveNext = false; }

        /// <summary>Tests only: the next purchase started is answered as paid.</summary>
        public static void ApproveNextPurchase() => approveNext = true;

        /// <summary>The store lists the configured products and reports them ready to the listener.</summary>
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            var store = new Store(listener, builder.definitions.Select(d => new Product(d)));
            Engine.Print("[store] products: " + string.Join(", ", builder.definitions.Select(d => d.storeSpecificId)));
            // The listener hears OnInitialized before Initialize returns, unlike Unity IAP, which
            // reports it later, once the store has retrieved the products.
            listener.OnInitialized(store, store);
        }

        internal static bool TakeApproval()
        {
            bool paid = approveNext;
            approveNext = false;
            return paid;
        }

        sealed class Store : IStoreController, IExtensionProvider, IAppleExtensions
        {
            readonly IStoreListener listener;
            public ProductCollection products { get; }

            public Store(IStoreListener listener, IEnumerable<Product> products)
            {
                this.listener = listener;
                this.products = new ProductCollection(products);
            }

            public void InitiatePurchase(Product product)
            {
                // The answer comes within InitiatePurchase, while Unity IAP delivers
                // ProcessPurchase or OnPurchaseFailed later, after the store's own purchase flow.
                if (TakeApproval())
                {
                    Engine.Print($"[store] purchase {product.definition.storeSpecificId}: paid");
                    // The PurchaseProcessingResult the listener returns is ignored here, whereas
                    // Unity IAP keeps a purchase pending until it is reported complete.
                    listener.ProcessPurchase(new PurchaseEventArgs(product));
                }
                else
                {
                    Engine.Print($"[store] purchase {product.definition.storeSpecificId}: not paid");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                }
            }

            public void InitiatePurchase(string productId)
            {
                var product = products.WithID(productId);
                if (product == null) Engine.Print($"[store] no product {productId}");
                else InitiatePurchase(product);
            }

            public T GetExtension<T>() where T : IStoreExtension => (T)(object)this;

            public void RestoreTransactions(Action<bool> callback)
            {
                Engine.Print("[store] restore: no account, nothing restored");
                callback(false);
            }
        }
    }
}

namespace UnityEngine.Purchasing.Extension
{
    using System.Collections.ObjectModel;

    public interface IStoreCallback { }

    public interface IStore
    {
        void Initialize(IStoreCallback callback);
        void RetrieveProducts(ReadOnlyCollection<ProductDefinition> products);
        void Purchase(ProductDefinition product, string developerPayload);
        void FinishTransaction(ProductDefinition product, string transactionId);
    }
}
