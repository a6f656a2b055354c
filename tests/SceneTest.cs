/*
 * Base of every test class: the constructor clears the static state tests share and sends Console
 * output to a per-test log that Count searches line by line. Parallel runs are off because the
 * frame loop, prefs and input are static.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on a fresh scene, empty PlayerPrefs and an empty log, as a scene file would
// open: objects are made and their public fields set before the first frame.
public abstract class SceneTest {
	readonly StringWriter log = new StringWriter();

	protected SceneTest () {
		// Ends the last test's scene, then one frame runs callbacks it queued for the next frame
		// on an empty scene.
		Application.LoadLevel("Test");
		PlayerLoop.RunFrames(1, 0.1f);
		Application.loadedLevelName = "";
		PlayerPrefs.DeleteAll();
		Input.isGyroAvailable = false;
		Input.mouseButtons = new bool[3];
		Input.mouseButtonsUp = new bool[3];
		// Redirected last, so the reset's "LoadLevel Test" line stays out of this log.
		Console.SetOut(log);
	}

	protected string Log => log.ToString();

	protected static T Add<T> (string name = "obj") where T : Component, new() => new GameObject(name).AddComponent<T>();

	protected static GameObject Hidden (string name) {
		var o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	protected static void Frames (int count, float deltaTime = 0.1f) => PlayerLoop.RunFrames(count, deltaTime);

	protected int Count (string line) => Array.FindAll(Log.Split(Environment.NewLine), l => l == line).Length;

	/// <summary>
	/// Compares |dot| with 1 to four places, so q and -q, the same rotation, match.
	/// </summary>
	protected static void Same (Quaternion expected, Quaternion actual) =>
		Assert.Equal(1, Math.Abs(expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w), 4);

	protected static InAppStore Store (params Product[] products) {
		var o = new GameObject("store");
		o.AddComponent<StoreHandler>();
		var store = o.AddComponent<InAppStore>();
		store.products = products;
		store.txtResult = Add<Text>();
		store.coinTxt = Add<Text>();
		store.successDialog = Hidden("success");
		store.SupportDialog = Hidden("support");
		store.Ep4BoughtDialog = Hidden("ep4");
		store.HelpBoughtDialog = Hidden("help");
		return store;
	}
}
