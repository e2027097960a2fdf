/*
 * Sets up in-app purchasing for three consumable money packs and one non-consumable, then starts
 * purchases and handles the store's replies. InitializePurchasing registers the product IDs and
 * hands this object to UnityPurchasing as the listener. OnInitialized stores the controller and
 * extension provider in static fields, so every instance and later scene shares them. Buy methods
 * pass an ID to BuyProductID, which starts a purchase only once both references are set.
 * ProcessPurchase checks the ID, credits money through SuccessReturn and plays a sound.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;


namespace CompleteProject
{

    public class Purchaser : MonoBehaviour, IStoreListener
    {
        public SoundEffectManager soundMgr;

        //課金アイテムID
        public static string kProductIDConsumable_30K = "money_30k";
        /// <summary>
        /// These IDs are public and mutable, and they are read when products are registered, when
        /// purchases start and when results are checked, so all three must match the store's
        /// product IDs.
        /// </summary>
        public static string kProductIDConsumable_100K = "money_100k";
        public static string kProductIDConsumable_300K = "money_300k";
        public static string kProductIDNonConsumable_SalonUnlimited = "salon_unlimited";

        //課金モジュール
        private static IStoreController m_StoreController;          // The Unity Purchasing system.
        private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.
        private static System.Action<bool> ass;

        //アイテムID保存
        private static string kProductNameAppleSubscription = "ralroro.sweetdevil";
        private static string kProductNameGooglePlaySubscription = "ralroro.sweetdevil";


        /// <summary>
        /// The controller is static, so only the first instance in a run starts initialization;
        /// later instances reuse the stored references.
        /// </summary>
        void Start()
        {
            if (m_StoreController == null)
            {
                InitializePurchasing();
            }
        }


        //商品ならび
        public void InitializePurchasing()
        {
            // If we have already connected to Purchasing ...
            if (IsInitialized())
            {
                // ... we are done here.
                return;
            }

            //ConfigurationBuilderインスタンスを作る
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            //GooglePlay公開キー
            builder.Configure<IGooglePlayConfiguration>().SetPublicKey("YOUR_GOOGLE_PLAY_PUBLIC_KEY");

            //商品ならびにID設定
            kProductIDNonConsumable_SalonUnlimited = "salon_unlimited";
            // Each ID is registered with its type, so only these four products can be looked up by
            // BuyProductID later.
            builder.AddProduct(kProductIDConsumable_30K, ProductType.Consumable);
            builder.AddProduct(kProductIDConsumable_100K, ProductType.Consumable);
            builder.AddProduct(kProductIDConsumable_300K, ProductType.Consumable);
            builder.AddProduct(kProductIDNonConsumable_SalonUnlimited, ProductType.NonConsumable);

            // Initialization is asynchronous, and its result arrives through OnInitialized or
            // OnInitializeFailed on this object.
            UnityPurchasing.Initialize(this, builder);
        }


        /// <summary>
        /// Both references are set together in OnInitialized, so either one being null means
        /// initialization has not finished or has failed.
        /// </summary>
        private bool IsInitialized()
        {
            // Only say we are initialized if both the Purchasing references are set.
            return m_StoreController != null && m_StoreExtensionProvider != null;
        }


        /// <summary>
        /// This buys the same 100K pack as Buy_Money_100K.
        /// </summary>
        public void BuyConsumable()
        {
            // Buy the consumable product using its general identifier. Expect a response either
            // through ProcessPurchase or OnPurchaseFailed asynchronously.
            BuyProductID(kProductIDConsumable_100K);
        }


        /// <summary>
        /// Each Buy method maps one UI action to one product ID; the money is credited later in
        /// ProcessPurchase, not here.
        /// </summary>
        public void Buy_Money_30K()
        {
            BuyProductID(kProductIDConsumable_30K);
        }


        public void Buy_Money_100K()
        {
            BuyProductID(kProductIDConsumable_100K);
        }


        public void Buy_Money_300K()
        {
            BuyProductID(kProductIDConsumable_300K);
        }


        /// <summary>
        /// Buys the unlimited salon unlock, which SuccessReturn credits with no money, only the
        /// purchase sound.
        /// </summary>
        public void BuyNonConsumable()
        {
            BuyProductID(kProductIDNonConsumable_SalonUnlimited);
        }


        /// <summary>
        /// A purchase is started only if the store is initialized and the product exists and is
        /// available; every other case only logs and returns.
        /// </summary>
        void BuyProductID(string productId)
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing
                // system's products collection.
                Product product = m_StoreController.products.WithID(productId);

                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    // This logs the general product ID; OnPurchaseFailed logs the store-specific
                    // ID instead.
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    // ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed 
                    // asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or 
                // retrying initiailization.
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }


        /// <summary>
        /// Restoring runs only on iPhone and macOS players; Android and other platforms just log.
        /// </summary>
        public void RestorePurchases()
        {
            // If Purchasing has not yet been set up ...
            if (!IsInitialized())
            {
                // ... stop restoring. Consider either waiting longer, or retrying initialization.
                return;
            }

            // If we are running on an Apple device ... 
            if (Application.platform == RuntimePlatform.IPhonePlayer ||
                Application.platform == RuntimePlatform.OSXPlayer)
            {
                // Fetch the Apple store-specific subsystem.
                var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
                // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
                // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
                apple.RestoreTransactions((result) => {
                    // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                    // no purchases are available to be restored.
                    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
                });
            }
            // Otherwise ...
            else
            {
                // ... we are not running on an Apple device. No work is necessary to restore purchases.
                Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
            }
        }


        #region IStoreListener


        //購入準備完了時呼び出し
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            Debug.Log("OnInitialized: PASS");

            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;
        }


        //購入準備失敗時呼び出し
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Failure is only logged, and the references stay null, so every later buy attempt
            // logs "Not initialized".
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }


        //購入成功時よびだおし
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            // Ordinal comparison requires the IDs to match exactly, including case. Complete is
            // returned for recognised and unrecognised IDs alike, so no purchase is delivered
            // again at the next launch.
            if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable_30K, StringComparison.Ordinal) ||
                String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable_100K, StringComparison.Ordinal) ||
                String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable_300K, StringComparison.Ordinal) ||
                String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable_SalonUnlimited, StringComparison.Ordinal))
            {
                Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

                // Money is credited synchronously before Complete is returned.
                SuccessReturn(args.purchasedProduct.definition.id);
            }
            else
            {
                // An unrecognised ID is only logged, with no money and no sound.
                Debug.Log("PurchaseProcessingResult Else");
            }

            // Return a flag indicating whether this product has completely been received, or if the application needs 
            // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
            // saving purchased products to the cloud, and when that save is delayed. 
            return PurchaseProcessingResult.Complete;
        }


        //購入失敗時
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
            // this reason with the user to guide their troubleshooting actions.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
        }


        //購入成功時ステータス完了処理
        private void SuccessReturn(string id)
        {
            // The amount credited is fixed by the ID, for example money_100k adds 100000. Salon
            // unlimited matches no branch, so it adds no money.
            if(id.Equals(kProductIDConsumable_30K))
			{
                //30K加算処理
                Common.StatusManager.IncreaseMoney(30000);
            }
            else if (id.Equals(kProductIDConsumable_100K))
            {
                //100K加算処理
                Common.StatusManager.IncreaseMoney(100000);
            }
            else if (id.Equals(kProductIDConsumable_300K))
            {
                //300K加算処理
                Common.StatusManager.IncreaseMoney(300000);
            }
            
            // The sound plays for every ID that reached this method, the salon unlock included;
            // soundMgr must be assigned or this call throws.
            soundMgr.PlaySound_Purchase();
        }

        #endregion
    }
}
