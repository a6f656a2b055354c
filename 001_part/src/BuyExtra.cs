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

		// Shows the stored coin value as it is, or 0 when the key is absent.
		coin = PlayerPrefs.GetInt("coin", 0 );
		coinTxt.text = coin + "";
	}
	
	 
}
