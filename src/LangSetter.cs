/*
 * On Awake saves "lang" as "fa" or "eng"; the English choice also loads SceneName when the current
 * scene is 00.00.God.
 */
using UnityEngine;

public class LangSetter : MonoBehaviour {

	public bool SetToFarsi ;

	public string SceneName = "00.01.Language";
 
	void Awake () {
		if(SetToFarsi == true){
			PlayerPrefs.SetString("lang" , "fa") ;
			PlayerPrefs.Save();
		}else {
			PlayerPrefs.SetString("lang" , "eng") ;
			PlayerPrefs.Save();
			
			if(Application.loadedLevelName == "00.00.God"   )
				Application.LoadLevel(SceneName);
			
		}
	}
}
