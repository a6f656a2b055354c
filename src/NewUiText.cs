/*
 * On Start, passes text through ArabicFixer.Fix with the tashkeel and hinduNumbers flags and shows
 * it in the attached Text.
 */
using UnityEngine;
using ArabicSupport ;
 
using UnityEngine.UI;

public class NewUiText : MonoBehaviour {

	public int Limit = 72;
	public string text ="";
	public bool tashkeel =true ;
	public bool hinduNumbers = true;
 
	void Start () {
		GetComponent<Text>().text = ArabicFixer.Fix(text ,tashkeel ,hinduNumbers  ) ;
	}
 

}
