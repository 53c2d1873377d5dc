/*
 * Persistent bootstrap object that seeds default PlayerPrefs on first launch and requests an
 * interstitial unless no-ads was bought. Two seconds after Start it shows an ad and loads the Menu
 * scene. It survives scene loads and is reached through the static mee field, which AndroidInApps
 * uses to grant coins. The buy methods only start purchases, and their results arrive in
 * AndroidInApps' handlers.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Prime31;
using InitScriptName;

public class GameConfig : MonoBehaviour
{
		public static GameConfig mee;
		// Use this for initialization
		void Start ()
		{
				mee = this;
				DontDestroyOnLoad (this.gameObject);
				Invoke ("loadNextScene", 2f);
				// GetString returns an empty string for a missing key, so this block runs only
				// until "isFirsttime" has been saved.
				if (PlayerPrefs.GetString ("isFirsttime") == string.Empty) {
						PlayerPrefs.SetString ("isFirsttime", "true");
						PlayerPrefs.SetInt("Lifes",5);
						PlayerPrefs.Save ();
						Debug.Log ("in if condation");
						PlayerPrefs.Save ();
						PlayerPrefs.SetInt ("unlockmodes", 0);
						PlayerPrefs.Save ();
						PlayerPrefs.SetString ("unlocklevels", "false");
						PlayerPrefs.Save ();
						PlayerPrefs.SetString ("noadsbuy", "false");
						PlayerPrefs.Save ();
						Debug.Log ("in side if.....");
				}
				loadAdmob ();

		}

		void loadNextScene ()
		{
				mee.showAdmob ();
				Application.LoadLevel ("Menu");
		}
		public void loadAdmob ()
		{
				// Only the exact string "false" requests ads, so a purchased "true" stops them.
				if (PlayerPrefs.GetString ("noadsbuy") == "false") {
						AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
				}
		}
		public void showAdmob ()
		{
				if (PlayerPrefs.GetString ("noadsbuy") == "false") {
						if (AdMobAndroid.isInterstitalReady ()) {
								AdMobAndroid.displayInterstital ();
								// A fresh interstitial is requested 90 seconds after one is shown
								// so another can be ready later.
								Invoke ("loadAdmob", 90f);
						} else {
								// When no interstitial is loaded, a Unity Ads ad with the default
								// placement is shown instead.
								Advertisement.Show (null, null);
						}
				}
				
				Debug.Log ("show ad...");
		}
		public void buycoins ()
		{
				GoogleIAB.purchaseProduct ("com.sweet.bubble.smash.1000coins");
		}
		public void buynoads ()
		{
				Debug.Log ("buy no ads...");
				GoogleIAB.purchaseProduct ("com.sweet.bubble.smash.noads");
		}
		public void buylevels ()
		{
		GoogleIAB.purchaseProduct ("com.sweet.bubble.smash.unlocklevelsandmodes");

				Debug.Log ("buy levels...");
		}
		public void restore ()
		{
				Debug.Log ("restore");
				GoogleIAB.queryInventory (new string[] {
				"com.sweet.bubble.smash.noads",
				"com.sweet.bubble.smash.1000coins",
				"com.sweet.bubble.smash.unlocklevelsandmodes"
				});
				}
		public void AddCoinsForuserbuy ()
		{

				// Example: with 250 stored Gems, 1250 is saved before the same 1000 is passed to
				// InitScript.
				int gemsnumber = PlayerPrefs.GetInt ("Gems");
				gemsnumber += 1000;
				PlayerPrefs.SetInt ("Gems", gemsnumber);
				PlayerPrefs.Save ();
				InitScript.Instance.AddGems (1000);
				Application.LoadLevel ("map");
		}
}
