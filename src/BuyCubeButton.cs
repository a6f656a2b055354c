/*
 * Shows the coin balance kept in PlayerPrefs under "coin", stored 128 below the shown amount, and
 * lets BuyCube spend CubePrice once to activate ObjToActive.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BuyCubeButton : MonoBehaviour {

	int coin;
	public Text coinTxt ;
	public GameObject ObjToActive , ErrorObj;
	public int CubePrice =  1;
	bool once;
 
	// Use this for initialization
	 void Awake () {

		if(coin <= -128){

			coin = PlayerPrefs.GetInt("coin",  -128);
			PlayerPrefs.SetInt("coin" ,  -128);
			coinTxt.text =  coin + 128  + "";
			PlayerPrefs.Save();
		}

		// With coin still 0 this test holds, so the stored balance loads, defaulting to -128,
		// which shows as 0.
		if(coin + 128 >  -128){
		
			coin = PlayerPrefs.GetInt("coin",   -128);
			coinTxt.text =  coin + 128 + "";
		
	}
	}
	
	 
	public void BuyCube () {
		
		StartCoroutine(BuyCube1());
	}

	IEnumerator BuyCube1() {
		
		if(once == false)
		if(coin + 128 > CubePrice -1 ){
			
			coin -= CubePrice ;		
			PlayerPrefs.SetInt("coin" , coin);
			PlayerPrefs.Save();
			coinTxt.text =coin + 128  + "";
			if(ObjToActive)
				ObjToActive.SetActive(true);
 
			once = true ;
		}else{
			// Too few coins show ErrorObj after 0.3 s, and the purchase can still be tried again.
			yield return new WaitForSeconds(0.3f  );
			if(ErrorObj)
				ErrorObj.SetActive(true);
		}
	}
}
