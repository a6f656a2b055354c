using UnityEngine;
using System.Collections;
 

public class OpenUrl : MonoBehaviour {

	public string UrlAddress;
	bool once;

	public void GoUrl () {

		StartCoroutine (GoUrl2());
	}
	public IEnumerator GoUrl2 () {

		// Plays the click sound, waits 1 s, then opens the link at most once, however often the
		// button is pressed. An empty address opens nothing but still uses up the one try.
		if(once == false ){
		once = true ;
		AudioController.Play("uibtn");
		yield return new WaitForSeconds(1);
		
		if(UrlAddress != "" )
			Application.OpenURL(UrlAddress);
		}
	}
	
	 
}
