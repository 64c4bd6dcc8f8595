/*
 * Sets up Unity IAP with seven product ids, starts purchases, and applies each bought product to
 * the player's saved data. Awake publishes the instance, and Start calls InitializePurchasing when
 * no store controller exists. Unity IAP then calls back OnInitialized, which stores the controller
 * and extension provider in static fields shared by every instance. The BuyPack methods all go
 * through BuyProductID, which needs those fields set; the store later calls ProcessPurchase, where
 * consumable packs add lives and cards and the other packs call Score methods. The Chk methods
 * read receipts from the stored controller, which OnInitialized must have set first.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;

public class IAPManager : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// Static, so a later instance sees a controller set by an earlier one and Start skips
	/// initializing again.
	/// </summary>
	private static IStoreController m_StoreController;

	private static IExtensionProvider m_StoreExtensionProvider;

	public static string PACK_1 = "survive1";

	public static string PACK_2 = "survive2";

	public static string PACK_3 = "survive3";

	public static string PACK_4 = "survive4";

	public static string PACK_5 = "loads";

	public static string PACK_6 = "fullgame";

	public static string PACK_7 = "salespack";

	public static IAPManager Instance
	{
		get;
		set;
	}

	private void Awake()
	{
		IAPManager.Instance = this;
	}

	private void Start()
	{
		if (IAPManager.m_StoreController == null)
		{
			this.InitializePurchasing();
		}
	}

	public void InitializePurchasing()
	{
		// Returns early when both store objects exist, so repeated calls do not start a second
		// Unity IAP initialization.
		if (this.IsInitialized())
		{
			return;
		}
		ConfigurationBuilder configurationBuilder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance(), new IPurchasingModule[0]);
		// The four survive packs are consumable, so they can be bought repeatedly; the last three
		// are non-consumable, so the store keeps the receipts that the Chk methods read.
		configurationBuilder.AddProduct(IAPManager.PACK_1, ProductType.Consumable);
		configurationBuilder.AddProduct(IAPManager.PACK_2, ProductType.Consumable);
		configurationBuilder.AddProduct(IAPManager.PACK_3, ProductType.Consumable);
		configurationBuilder.AddProduct(IAPManager.PACK_4, ProductType.Consumable);
		configurationBuilder.AddProduct(IAPManager.PACK_5, ProductType.NonConsumable);
		configurationBuilder.AddProduct(IAPManager.PACK_6, ProductType.NonConsumable);
		configurationBuilder.AddProduct(IAPManager.PACK_7, ProductType.NonConsumable);
		// Asynchronous: the result arrives later through OnInitialized or OnInitializeFailed on
		// this object.
		UnityPurchasing.Initialize(this, configurationBuilder);
	}

	private bool IsInitialized()
	{
		return IAPManager.m_StoreController != null && IAPManager.m_StoreExtensionProvider != null;
	}

	public void BuyPack1()
	{
		this.BuyProductID(IAPManager.PACK_1);
	}

	public void BuyPack2()
	{
		this.BuyProductID(IAPManager.PACK_2);
	}

	public void BuyPack3()
	{
		this.BuyProductID(IAPManager.PACK_3);
	}

	public void BuyPack4()
	{
		this.BuyProductID(IAPManager.PACK_4);
	}

	public void BuyPack5()
	{
		this.BuyProductID(IAPManager.PACK_5);
	}

	public void BuyPack6()
	{
		this.BuyProductID(IAPManager.PACK_6);
	}

	public void BuyPack7()
	{
		this.BuyProductID(IAPManager.PACK_7);
	}

	private void BuyProductID(string productId)
	{
		if (this.IsInitialized())
		{
			Product product = IAPManager.m_StoreController.products.WithID(productId);
			// An id unknown to the store gives null, and a listed product the store cannot sell
			// has availableToPurchase false; both cases are only logged.
			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				// The outcome comes back later through ProcessPurchase or OnPurchaseFailed, not as
				// a return value.
				IAPManager.m_StoreController.InitiatePurchase(product);
				return;
			}
			Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
			return;
		}
		Debug.Log("BuyProductID FAIL. Not initialized.");
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		Debug.Log("OnInitialized: PASS");
		IAPManager.m_StoreController = controller;
		IAPManager.m_StoreExtensionProvider = extensions;
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		// Ordinal comparison, so ids must match the PACK strings exactly, including case.
		if (string.Equals(args.purchasedProduct.definition.id, IAPManager.PACK_1, StringComparison.Ordinal))
		{
			Debug.Log("Bought Pack_1");
			// Sequence and block data are passed through unchanged, while lives and cards each
			// rise by 10, so 5 lives and 3 cards are saved as 15 and 13.
			Score.Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data + 10, PlayerProfile.Cards_Data + 10);
		}
		else if (string.Equals(args.purchasedProduct.definition.id, IAPManager.PACK_2, StringComparison.Ordinal))
		{
			Debug.Log("Bought Pack_2");
			// Packs 3 and 4 follow the same pattern with 40 and 60.
			Score.Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data + 20, PlayerProfile.Cards_Data + 20);
		}
		else if (string.Equals(args.purchasedProduct.definition.id, IAPManager.PACK_3, StringComparison.Ordinal))
		{
			Debug.Log("Bought Pack_3");
			Score.Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data + 40, PlayerProfile.Cards_Data + 40);
		}
		else if (string.Equals(args.purchasedProduct.definition.id, IAPManager.PACK_4, StringComparison.Ordinal))
		{
			Debug.Log("Bought Pack_4");
			Score.Player_Save(PlayerProfile.Sequence_Data, PlayerProfile.Block_Data, PlayerProfile.Life_Data + 60, PlayerProfile.Cards_Data + 60);
		}
		else if (string.Equals(args.purchasedProduct.definition.id, IAPManager.PACK_5, StringComparison.Ordinal))
		{
			Score.CancelAds();
			Debug.Log("Cancelled the Ads");
		}
		else if (string.Equals(args.purchasedProduct.definition.id, IAPManager.PACK_6, StringComparison.Ordinal))
		{
			Score.Boughtthegame();
			Debug.Log("Bought the full game ");
		}
		else if (string.Equals(args.purchasedProduct.definition.id, IAPManager.PACK_7, StringComparison.Ordinal))
		{
			Score.Boughtsalespack();
			Debug.Log("Bought Sales Pack");
		}
		else
		{
			Debug.Log("NO PACK MATCHES");
		}
		// Complete is returned for every id, including unmatched ones, telling Unity IAP the
		// transaction is finished.
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

	public bool ChkSales()
	{
		// The literal equals PACK_7's value; the result is true only when the store reports a
		// receipt for that product.
		Product product = IAPManager.m_StoreController.products.WithID("salespack");
		if (product != null && product.hasReceipt)
		{
			Debug.Log("Item Bought ");
			return true;
		}
		Debug.Log("Item Not Bought ");
		return false;
	}

	public bool Chkgame()
	{
		// Same receipt check as ChkSales, for the id that PACK_6 holds.
		Product product = IAPManager.m_StoreController.products.WithID("fullgame");
		if (product != null && product.hasReceipt)
		{
			Debug.Log("Item Bought ");
			return true;
		}
		Debug.Log("Item Not Bought ");
		return false;
	}

	public bool Chkads()
	{
		// Same receipt check, for the id that PACK_5 holds.
		Product product = IAPManager.m_StoreController.products.WithID("loads");
		if (product != null && product.hasReceipt)
		{
			Debug.Log("Item Bought ");
			return true;
		}
		Debug.Log("Item Not Bought ");
		return false;
	}
}
