using UnityEngine;
using Xunit;

public class StoreTests : SceneTest {
	static Product Item (string productId, Product.ProductType type = Product.ProductType.Purchase) =>
		new Product { productId = productId, type = type };

	/// <summary>
	/// One frame first, so the store has woken before the item is paid.
	/// </summary>
	InAppStore Paid (string productId) {
		var store = Store(Item(productId));
		Frames(1);
		store.GetComponent<StoreHandler>().Pay(productId);
		return store;
	}

	[Fact]
	public void SetupRestoresOwnedPurchase () {
		var store = Store(Item("item2"));
		// Paid before any frame, so item2 is already owned when the store first runs.
		store.GetComponent<StoreHandler>().Pay("item2");
		Frames(21);
		Assert.Contains("Billing service setup finished", store.txtResult.text);
		Assert.Contains("You already owned product: item2", store.txtResult.text);
		// -116 is 12 coins with the 128 offset; 21 frames let the shown count reach it.
		Assert.Equal(-116, PlayerPrefs.GetInt("coin"));
		Assert.Equal("12", store.coinTxt.text);
		store.GoLevel("Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(Product.ProductType.Purchase, "inapp")]
	[InlineData(Product.ProductType.Subscription, "subs")]
	public void UnpaidPurchaseFailsAsAskedType (Product.ProductType type, string asked) {
		var store = Store(Item("item1", type));
		Frames(1);
		store.purchaseProduct(0);
		Assert.StartsWith("Purchase failed: ", store.txtResult.text);
		Assert.Contains("item1 (" + asked + ")", store.txtResult.text);
		Assert.False(PlayerPrefs.HasKey("coin"));
		Assert.False(store.successDialog.activeSelf);
	}

	[Fact]
	public void PaidItemIsConsumedAndCoinsCountUp () {
		var store = Paid("item1");
		store.purchaseProduct(0);
		Assert.Equal(-124, PlayerPrefs.GetInt("coin"));
		Assert.True(store.successDialog.activeSelf);
		Assert.Equal(1, Count("Adjust event ob1ev8"));
		Assert.Equal("0", store.coinTxt.text);
		Frames(9);
		// The shown count climbs over frames: 0 at once, 2 after 9 frames, 4, the -124 stored,
		// after 19.
		Assert.Equal("2", store.coinTxt.text);
		Frames(10);
		Assert.Equal("4", store.coinTxt.text);
		store.purchaseProduct(0);
		Assert.StartsWith("Purchase failed: ", store.txtResult.text);
	}

	[Fact]
	public void SupportItemShowsSupportDialog () {
		var store = Paid("item5");
		store.purchaseProduct(0);
		Assert.True(store.SupportDialog.activeSelf);
		Assert.False(PlayerPrefs.HasKey("coin"));
	}

	[Fact]
	public void EpisodeInShareShotIsTrackedOncePerInstall () {
		Application.loadedLevelName = "03.ShareShot";
		var store = Store(Item("buyep4c"));
		Frames(1);
		var purchase = store.GetComponent<StoreHandler>().Pay("buyep4c");
		store.purchaseProduct(0);
		store.purchaseProduct(0);
		Assert.True(store.Ep4BoughtDialog.activeSelf);
		Assert.Equal(2, Count("AudioController.Play buy"));
		// The purchase token reaches Adjust as the transaction id; two buys give one event.
		Assert.Equal(1, Count("Adjust event fmvzlg " + purchase.purchaseToken));
	}

	[Fact]
	public void FullHelpIsStored () {
		var store = Paid("fullhelp");
		store.purchaseProduct(0);
		Assert.True(store.HelpBoughtDialog.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("helpbought"));
	}

	[Fact]
	public void UnknownProductIsWrittenAndThrows () {
		var store = Paid("bogus");
		Assert.Throws<UnassignedReferenceException>(() => store.purchaseProduct(0));
		Assert.StartsWith("Illegal State for product: bogus", store.txtResult.text);
	}
}
