/*
 * Sets up Unity IAP with three products and adds in-game money when a purchase completes. Start
 * begins setup once. The store answers later through the IStoreListener callbacks. IsInitialized
 * passes only after OnInitialized has stored the controller and the extension provider, so
 * OnPurchaseClicked does nothing before that. Each purchase outcome comes back through
 * ProcessPurchase or OnPurchaseFailed.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class MyIAPManager : MonoBehaviour, IStoreListener
{
	public static string kProductIDConsumable = "consumable";
	public static string kProductIDNonConsumable = "nonconsumable";
	public static string kProductIDSubscription = "subscription";

	// Apple App Store-specific product identifier for the subscription product.
	private static string kProductNameAppleSubscription = "10000_money_mac";

	// Google Play Store-specific product identifier subscription product.
	private static string kProductNameGooglePlaySubscription = "10000_money_google";

	private IStoreController m_StoreController;          // The Unity Purchasing system.
	private IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

	private static System.Action<bool> asq;

	void Start()
	{
		// If we haven't set up the Unity Purchasing reference
		if (m_StoreController == null) {
			// Begin to configure our connection to Purchasing
			InitializePurchasing();
		}
	}

	public void InitializePurchasing() 
	{
		if (IsInitialized()) {
			return;
		}
		
		//Create the default configuration builder.
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct(kProductIDConsumable, ProductType.Consumable);
		builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);
		// The subscription uses separate identifiers for the App Store and Google Play, while the
		// other two products use their generic ID everywhere.
		builder.AddProduct(kProductIDSubscription, ProductType.Subscription, new IDs
		                   {
			{ kProductNameAppleSubscription, AppleAppStore.Name },
			{ kProductNameGooglePlaySubscription, GooglePlay.Name },
		});
		
		// Returns before setup finishes; the outcome arrives through OnInitialized or
		// OnInitializeFailed.
		UnityPurchasing.Initialize(this, builder);
	}


	private bool IsInitialized()
	{
		// Only say we are initialized if both the Purchasing references are set.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	public void OnPurchaseClicked(string productId)
	{
		if (!IsInitialized()) {
			return;
		}

		// Buy the product, expect a response either through ProcessPurchase or OnPurchaseFailed 
		// asynchronously.
		m_StoreController.InitiatePurchase(productId);
	}
	
	//  
	// --- IStoreListener
	//
	
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions) 
	{
		// Purchasing has succeeded initializing. Collect our Purchasing references.
		// Overall Purchasing system, configured with products for this application.
		m_StoreController = controller;
		
		// Store specific subsystem, for accessing device-specific store features.
		m_StoreExtensionProvider = extensions;

		// (xCode)
		var apple = extensions.GetExtension<IAppleExtensions>();
		// Asks the App Store extension to restore earlier transactions; the result callback
		// ignores the outcome.
		apple.RestoreTransactions((result) => {
		});
	}


	/// <summary>
	/// On failure both references stay null, so IsInitialized stays false and every purchase click
	/// is ignored.
	/// </summary>
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		// Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
	}
	
	
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
	{
		// Every purchase adds the same 5555, whatever product e refers to. Returning Complete
		// tells Unity IAP that the purchase is fully handled.
		Debug.Log("ProcessPurchase");

		//購入に成功したら所持金が5555円増えるよ
		Common.StatusManager.IncreaseMoney(5555);

		// Return a flag indicating whether this product has completely been received, or if the application needs 
		// to be reminded of this purchase at next app launch. Is useful when saving purchased products to the cloud, and when that save is delayed.
		return PurchaseProcessingResult.Complete;
	}
	
	
	public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
	{
		// A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
		// this reason with the user to guide their troubleshooting actions.
		Debug.Log("OnPurchaseFailed");
	}	
}
