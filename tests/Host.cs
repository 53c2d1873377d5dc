using System;
using System.IO;
using System.Linq;
using System.Reflection;
using InitScriptName;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the engine's part for each test on a fresh state, and reads what the scripts and stand-ins print.
public abstract class Host
{
	protected const string Coins = "com.sweet.bubble.smash.1000coins", NoAds = "com.sweet.bubble.smash.noads", Unlock = "com.sweet.bubble.smash.unlocklevelsandmodes";
	protected readonly StringWriter output = new StringWriter ();

	protected Host ()
	{
		PlayerPrefs.DeleteAll ();
		GameObject.scene.Clear ();
		Application.levelToLoad = null;
		GoogleIAB.paid.Clear ();
		GoogleIAB.owned.Clear ();
		GoogleIABManager.billingSupportedEvent = null;
		GoogleIABManager.billingNotSupportedEvent = null;
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.purchaseFailedEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
		GoogleIABManager.queryInventoryFailedEvent = null;
		GoogleIABManager.consumePurchaseSucceededEvent = null;
		GoogleIABManager.consumePurchaseFailedEvent = null;
		AdMobAndroid.interstitialLoaded = false;
		Advertisement.isInitialized = false;
		Console.SetOut (output);
	}

	// an object with the scripts, its GameObject fields filled with objects of their names, woken as the engine does
	protected static GameObject Wake (string name, params Type[] scripts)
	{
		var o = new GameObject (name, scripts);
		foreach (var c in o.components)
			foreach (var f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where (f => f.FieldType == typeof (GameObject)))
				f.SetValue (c, new GameObject (f.Name));
		o.SendMessage ("Awake");
		o.SendMessage ("Start");
		return o;
	}

	// the first scene's kept object
	protected static GameConfig FirstScene () => Wake ("GameConfig", typeof (GameConfig), typeof (AndroidInApps), typeof (InitScript)).GetComponent<GameConfig> ();

	protected static GameObject Named (string name) => GameObject.scene.Last (o => o.name == name);

	protected int Lines (string text) => output.ToString ().Split ('\n').Count (l => l.Contains (text));
}
