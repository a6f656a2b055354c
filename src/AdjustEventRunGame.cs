/*
 * Sends an Adjust event with the configured token, either from Start or from RunEvent, optionally
 * only once per install via a PlayerPrefs flag.
 */
using UnityEngine;
using com.adjust.sdk;

public class AdjustEventRunGame : MonoBehaviour {
	public string EventToken;
    public bool CheckOnStart, CheckOncePerInstall;
    // Use this for initialization
    void Start () {
		if(CheckOncePerInstall == false && CheckOnStart == true)
        {
            AdjustEvent adjustEvent = new AdjustEvent(EventToken);
            Adjust.trackEvent(adjustEvent);
        }

		// The PlayerPrefs key persists, so after the first launch this branch is skipped.
		if(CheckOncePerInstall == true && PlayerPrefs.HasKey("FirstRunningGame") == false && CheckOnStart == true)
		{
			PlayerPrefs.SetInt("FirstRunningGame", 1);

			AdjustEvent adjustEvent = new AdjustEvent(EventToken);
            Adjust.trackEvent(adjustEvent);
		}
	}

	public void RunEvent()
	{
        // When CheckOnStart is set, this does nothing, so one component never sends from both
        // paths.
        if (CheckOnStart == false)
        {
            AdjustEvent adjustEvent = new AdjustEvent(EventToken);
            Adjust.trackEvent(adjustEvent);
        }
    }
}
