using UnityEngine;
using UnityEngine.UI;

public class BuyExtra : MonoBehaviour {

	int coin;
	public Text coinTxt ;
 
	// Use this for initialization
	 void Awake () {

		if(coin < 0 ){
			
			coin = PlayerPrefs.GetInt("coin", 0 );
			PlayerPrefs.SetInt("coin" , 0);
			coinTxt.text = coin + "";
			PlayerPrefs.Save();
		}

		// Shows the stored coin value plus 128, as the shop does, so the default of -128 shows as 0.
		coin = PlayerPrefs.GetInt("coin", -128 );
		coinTxt.text = coin + 128 + "";
	}
	
	 
}
