// Does the host's part for the shop scene: builds "ShopCenter" as its scene file would, runs frames
// and turns two clicks into calls. The store stand-in answers unpaid: nothing here pays.
using System;
using UnityEngine;
using UnityEngine.UI;

class Program {
	static InAppStore store;
	static GoogleAdmobCuber ad;

	static void Main () {
		// Loading first matters: LoadLevel ends the current scene and marks every object in it
		// destroyed, so objects made before this call would never wake.
		Application.LoadLevel("ShopCenter");
		var shop = new GameObject("Store");
		shop.AddComponent<StoreHandler>();
		store = shop.AddComponent<InAppStore>();
		// Four products, item1 to item4, all of type Purchase; purchaseProduct(0) below asks for
		// item1.
		store.products = new Product[4];
		for (int i = 0; i < 4; i++)
			store.products[i] = new Product { productId = "item" + (i + 1), type = Product.ProductType.Purchase };
		store.coinTxt = NewText("Coins");
		store.txtResult = NewText("Result");
		// Both dialogs start hidden so Play can report when the store shows one.
		store.successDialog = NewDialog("SuccessDialog");
		store.SupportDialog = NewDialog("SupportDialog");
		ad = new GameObject("WatchAd").AddComponent<GoogleAdmobCuber>();
		ad.AdState = NewText("AdState");
		ad.TxtRewardFinish = "You got a coin!";
		ad.StoreCuber = shop;

		// Each Play runs 30 frames of 0.1 s, three seconds of clock; the first frame is when the
		// scripts added above get Awake and Start.
		Play("Scene started");
		ad.RequestRewardBasedVideo();
		Play("Watched an ad");
		store.purchaseProduct(0);
		Play("Bought item1");
	}

	static Text NewText (string name) {
		var text = new GameObject(name).AddComponent<Text>();
		text.text = "";
		return text;
	}

	static GameObject NewDialog (string name) {
		var dialog = new GameObject(name);
		dialog.SetActive(false);
		return dialog;
	}

	static void Play (string step) {
		PlayerLoop.RunFrames(30, 0.1f);
		Console.WriteLine("== " + step + ": coins " + store.coinTxt.text + ", ad \"" + ad.AdState.text + "\", success dialog "
			+ (store.successDialog.activeSelf ? "shown" : "hidden") + ", support dialog " + (store.SupportDialog.activeSelf ? "shown" : "hidden"));
		// Newlines in the result text become " | " so each report stays on one line.
		Console.WriteLine("   result: " + store.txtResult.text.Trim().Replace("\n", " | "));
	}
}
