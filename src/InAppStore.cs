using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using com.adjust.sdk;

/// <summary>
/// StoreHandler must sit on the same GameObject, because every billing call below reaches it
/// through GetComponent.
/// </summary>
[RequireComponent (typeof(StoreHandler))]
public class InAppStore : MonoBehaviour, IBillingListener
{
	
	public Product[] products;
	private int selectedProductIndex;

	public Text txtResult;
	public Text coinTxt;
	
	public GameObject successDialog;
	public GameObject errorDialog;
	public GameObject loadingDialog;
	public GameObject retryDialog;
	public GameObject SupportDialog;
	public GameObject Ep4BoughtDialog;
	public GameObject HelpBoughtDialog;
	public Text txtSuccessDialog;
	public Text txtErrorDialog;

	private Purchase currentPurchase;
	/// <summary>
	/// Coins are stored with an offset of -128, so the shown count is coin + 128. The default -128
	/// shows as 0, and a stored -124 shows as 4.
	/// </summary>
	private int coin = -128;

	void Awake ()
	{
		// Registers this component as the listener that StoreHandler calls back for setup,
		// purchase, consume and error events.
		GetComponent<StoreHandler>().SetUpBillingService(this);

	}

	void Start() {
		
		coin = PlayerPrefs.GetInt("coin", -128);
		if(coinTxt)
			coinTxt.text = (coin + 128)+"";
		
	}

	public void OnBillingServiceSetupFinished ()
	{
		txtResult.text = "Billing service setup finished\n" + txtResult.text;
		// Asks for owned purchases once setup ends. The answer comes back through
		// OnPurchasesAndDetailsUpdated, which hands each owned purchase to GiveProductToUser, so
		// unconsumed coin packs are consumed and granted at launch.
		GetComponent<StoreHandler> ().UpdatePurchasesAndDetails (products);
	}

	public void OnPurchasesUpdated (List<Purchase> purchases)
	{
		for (int i = 0; i < purchases.Count; i++) {
			// Log lines are prepended, so txtResult shows the newest message first. If
			// GiveProductToUser throws for an unknown id, the purchases after it in the list are
			// not handled.
			txtResult.text = "You already owned product: " + purchases [i].productId + " , token: " + purchases [i].orderId + "\n" + txtResult.text;
			GiveProductToUser (purchases [i]);
		}
	}

	public void OnPurchasesAndDetailsUpdated (List<Purchase> purchases, List<ProductDetail> productDetails)
	{
		OnPurchasesUpdated (purchases);
	}

	public void OnUserCancelPurchase (string errorMessage)
	{
		txtResult.text = "Purchase failed: " + errorMessage + "\n" + txtResult.text;
	}

	public void OnPurchaseFinished (Purchase purchase)
	{

		txtResult.text = "Purchased successful. product: " + purchase.productId + " , token: " + purchase.orderId + "\n" + txtResult.text;
		GiveProductToUser (purchase);
		successDialog.SetActive(true);
	}

	/// <summary>
	/// Coins are granted here, after the store confirms consumption, not at purchase time. item1 to
	/// item4 add 4, 12, 24 and 40 coins, while item5 to item8 only open SupportDialog.
	/// </summary>
	public void OnConsumeFinished (string productId, string purchaseToken)
	{

		if (System.String.Equals (productId, "item1")) {
			
			successDialog.SetActive(true);

			saveCoin(4);

			
		}
		if (System.String.Equals (productId, "item2")) {
			
			successDialog.SetActive(true);

			saveCoin(12);

		}
		if (System.String.Equals (productId, "item3")) {
			
			successDialog.SetActive(true);

			saveCoin(24);

		}
		if (System.String.Equals (productId, "item4")) {
			
			successDialog.SetActive(true);

			saveCoin(40);

			
		}
		if (System.String.Equals (productId, "item5")) {
			SupportDialog.SetActive (true);
			
		}
		if (System.String.Equals (productId, "item6")) {
			SupportDialog.SetActive (true);
			
		}		
		if (System.String.Equals (productId, "item7")) {
			SupportDialog.SetActive (true);
			
		}		
		if (System.String.Equals (productId, "item8")) {
			SupportDialog.SetActive (true);
			
		}	

	}

	public void OnError (int errorCode, string errorMessage)
	{
		switch (errorCode) {
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		}

		txtResult.text = "errorCode: " + errorCode + ", " + errorMessage + "\n" + txtResult.text;
	}

	public void ShowSkuDetails (List<ProductDetail> productDetails)
	{

	}

	/// <summary>
	/// item1 to item8 are consumed so they can be bought again, and their reward follows in
	/// OnConsumeFinished. buyep4c and fullhelp are kept and take effect at once.
	/// </summary>
	public void GiveProductToUser (Purchase purchase)
	{
		switch (purchase.productId) {
		case "item1":
			GetComponent<StoreHandler> ().ConsumePurchase (purchase.productId, purchase.purchaseToken);
			break;
		case "item2":
			GetComponent<StoreHandler> ().ConsumePurchase (purchase.productId, purchase.purchaseToken);
			break;
		case "item3":
			GetComponent<StoreHandler> ().ConsumePurchase (purchase.productId, purchase.purchaseToken);
			break;
		case "item4":
			GetComponent<StoreHandler> ().ConsumePurchase (purchase.productId, purchase.purchaseToken);
			break;
		case "item5":
			GetComponent<StoreHandler> ().ConsumePurchase (purchase.productId, purchase.purchaseToken);
			break;
		case "item6":
			GetComponent<StoreHandler> ().ConsumePurchase (purchase.productId, purchase.purchaseToken);
			break;
		case "item7":
			GetComponent<StoreHandler> ().ConsumePurchase (purchase.productId, purchase.purchaseToken);
			break;
		case "item8":
			GetComponent<StoreHandler> ().ConsumePurchase (purchase.productId, purchase.purchaseToken);
			break;
		case "buyep4c":
			Ep4BoughtDialog.SetActive(true);
			if(Application.loadedLevelName == "03.ShareShot"){
				AudioController.Play("buy");
				// The PlayerPrefs flag makes the Adjust event fire once per saved data, even when
				// the owned purchase comes back again on later launches.
				if(!PlayerPrefs.HasKey("BoughtEpisode4once")){
					PlayerPrefs.SetInt ("BoughtEpisode4once",1);
					AdjustEvent adjustEvent = new AdjustEvent("fmvzlg");
					adjustEvent.setTransactionId(purchase.purchaseToken);
					Adjust.trackEvent(adjustEvent);
				}
			}
			break;		
		case "fullhelp":
			HelpBoughtDialog.SetActive(true);
			PlayerPrefs.SetInt("helpbought",1);
			break;
		default:
			// Any other product id is logged and then thrown as an exception.
			txtResult.text = "Illegal State for product: " + purchase.productId + "\n" + txtResult.text;
			throw new UnassignedReferenceException ("Illegal State for product: " + purchase.productId);
		}
	}
	
	public void purchaseProduct(int productIndex)
	{
		// productIndex must be a valid index into products. Subscription buys with "subs" and
		// Purchase with "inapp", while any other type starts no purchase.
		Product product = products [productIndex];
		if (product.type == Product.ProductType.Subscription) {
			GetComponent<StoreHandler> ().BuyProduct (product.productId, "subs");
		}
		if (product.type == Product.ProductType.Purchase) {
			GetComponent<StoreHandler> ().BuyProduct (product.productId, "inapp");
		}
		
	}

	void saveCoin(int value){
		// Rereads the stored value rather than the field, then saves the sum. The old value is
		// passed on so the text counts up from it.
		coin = PlayerPrefs.GetInt("coin", -128);
		PlayerPrefs.SetInt("coin", coin+value);
		StartCoroutine(animateCoinsText(coin, value));

		AdjustEvent adjustEvent = new AdjustEvent("ob1ev8");
		Adjust.trackEvent(adjustEvent);
	}


	IEnumerator animateCoinsText(int coin, int value){
    	if(Application.loadedLevelName == "ShopCenter"){
			AudioController.Play("buy");
		}
		// Spreads the gain over 20 steps about 0.03 s apart. For value 40, part is 2, so the text
		// rises by 2 each step and ends on old + 128 + 40.
		float part = value/20f;

		for (int i = 0; i < 20; ++i)
		{
			int extra = (int)((i+1) * part);
			coinTxt.text = (coin+128+extra)+"";
			yield return new WaitForSecondsRealtime(0.03f);
		}
		
     
	}


   

	public void addFreeCoin(int value){
		// Adds coins without a purchase, through the same save, animation and tracking path as
		// paid packs.
		saveCoin(value);
	}
	
	public void GoLevel(string LevelName)
	{
		Application.LoadLevel(LevelName);
	}
	
}
