// Stand-in for the app store's billing plug-in (a billing service): it answers unpaid. A product is
// owned only after a test's own call to Pay.
using System;
using System.Collections.Generic;
using UnityEngine;

public interface IBillingListener {
	void OnBillingServiceSetupFinished ();
	void OnPurchasesAndDetailsUpdated (List<Purchase> purchases, List<ProductDetail> productDetails);
	void OnUserCancelPurchase (string errorMessage);
	void OnPurchaseFinished (Purchase purchase);
	void OnConsumeFinished (string productId, string purchaseToken);
}

public class Product {
	public enum ProductType { Purchase, Subscription }

	public string productId;
	public ProductType type;
}

public class Purchase {
	public string productId, orderId, purchaseToken;
}

public class ProductDetail { }

public class StoreHandler : MonoBehaviour {
	IBillingListener listener;
	readonly List<Purchase> owned = new List<Purchase>();

	public void SetUpBillingService (IBillingListener listener) {
		this.listener = listener;
		listener.OnBillingServiceSetupFinished();
	}

	public void UpdatePurchasesAndDetails (Product[] products) =>
		listener.OnPurchasesAndDetailsUpdated(new List<Purchase>(owned), new List<ProductDetail>());

	public void BuyProduct (string productId, string type) {
		Purchase purchase = owned.Find(p => p.productId == productId);
		if (purchase == null)
			listener.OnUserCancelPurchase(productId + " (" + type + ") was not paid");
		else
			listener.OnPurchaseFinished(purchase);
	}

	public void ConsumePurchase (string productId, string purchaseToken) {
		owned.RemoveAll(p => p.productId == productId);
		listener.OnConsumeFinished(productId, purchaseToken);
	}

	public Purchase Pay (string productId) {
		var purchase = new Purchase { productId = productId, orderId = Guid.NewGuid().ToString("N"), purchaseToken = Guid.NewGuid().ToString("N") };
		owned.Add(purchase);
		return purchase;
	}
}
