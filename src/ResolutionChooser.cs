/*
 * Measures a smoothed frame rate and on Start goes full screen at the current size, saving
 * resolution and default settings. finalFPS is -1 while measuring and takes the FPS reading 2
 * seconds later. Button, run as a coroutine, resets finalFPS, then loads the Farsi or English
 * level by "lang".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.EventSystems;
 
 
 
public class ResolutionChooser : MonoBehaviour {

	
	float deltaTime = 0.0f;

	public float TextY  ;
	public float TextBgY  ;
	public GUIStyle TextStyle  ;
	public GUIStyle EngTextStyle  ;
	public float FPS = 0;
	public float  finalFPS = 0;
	 
 
	string Graphic ;
	 float  ScWidth  ;
	 float ScHeight  ;

 	float SaveChange  ;
 
 	public string LevelToLoad;
	public string LevelToLoadEn;
	// Use this for initialization
	IEnumerator Start () {

		Screen.SetResolution(Screen.width ,Screen.height  , true );
 		 
		 ScWidth  = Screen.width ;
		ScHeight  = Screen.height ;
		PlayerPrefs.SetFloat("ResW" , Screen.width);
		PlayerPrefs.SetFloat("ResH" , Screen.height);
		PlayerPrefs.SetString("fx" , "on");
		 PlayerPrefs.SetString("Graphic" , "High");
		PlayerPrefs.Save();
		finalFPS = -1 ;
		yield return new WaitForSeconds(2);

		finalFPS  = FPS ;
		 
	}
	
	// Update is called once per frame
	void Update () {

		// Moving average with weight 0.1: an 11 ms average from 10 ms plus a 20 ms frame, so FPS
		// reads 91.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		FPS= 1.0f / deltaTime;
		FPS = Mathf.RoundToInt (FPS );

	}
 
 
	public IEnumerator  Button () {

		
 		yield return new WaitForSeconds(0.5f);
 		finalFPS = -1;
		 
		SaveChange = 1 ;

		yield return new WaitForSeconds(2);

		// With no "lang" key no level is loaded.
		if(PlayerPrefs.HasKey("lang"))	{

			if(PlayerPrefs.GetString("lang") == "fa" )
			Application.LoadLevel(LevelToLoad);

			if(PlayerPrefs.GetString("lang") != "fa" )
				Application.LoadLevel(LevelToLoadEn);
		}
			
	}
	 
}
