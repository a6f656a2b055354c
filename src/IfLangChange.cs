/*
 * Hides its game object in Awake from the stored "lang" value and, when ActivIfFinsih is set, from
 * whether "end" equals "1".
 */
using UnityEngine;

public class IfLangChange : MonoBehaviour {

	public bool ActivIfFinsih ;
	public bool DeactivIfEng =true;
	public bool DeactivIfFa;

	// Use this for initialization
	void Awake () {
		
		if(ActivIfFinsih == false &&
			PlayerPrefs.HasKey("lang")){
			// Any value other than "fa" counts as English here, and with no "lang" key nothing is
			// hidden.
			if (PlayerPrefs.GetString("lang") != "fa" &&
				DeactivIfEng == true) {
				gameObject.SetActive(false);
			}
			
			if (PlayerPrefs.GetString("lang") == "fa" &&
				DeactivIfFa == true) {
				gameObject.SetActive(false);
			}
		}
		// In this mode the object is hidden unless "end" is "1"; after that the same language
		// checks apply.
		if(ActivIfFinsih == true) {
			if(PlayerPrefs.HasKey("end") && 
				PlayerPrefs.GetString("end") == "1" ){
				if(PlayerPrefs.HasKey("lang")  ){
					if (PlayerPrefs.GetString("lang") != "fa" &&
					    DeactivIfEng == true) {
						gameObject.SetActive(false);
					}
					
					if (PlayerPrefs.GetString("lang") == "fa" &&
					    DeactivIfFa == true) {
						gameObject.SetActive(false);
					}
				}
				
			}
			else {
				
				gameObject.SetActive(false);
			}
		}
		
	}
	 
}
