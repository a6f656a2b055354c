// Stand-in for Audio Toolkit's AudioController: it logs the sound that would play.
using UnityEngine;

public static class AudioController {
	public static void Play (string audioID) => Debug.Log("AudioController.Play " + audioID);
}
