/*
 * Handles clicks on menu objects by branching on the clicked GameObject's name, which loads
 * scenes, toggles help or chooses a game mode. The chosen mode is stored under modeselection
 * before the map scene loads, and the Mode1Active to Mode6Active scripts read it there. Modes 3 to
 * 6 start only when unlockmodes equals 4, which OBMENOInApps sets after the unlock purchase.
 */
using UnityEngine;

public class OnButtonClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Unity calls this only for objects that have a collider. The names checked are all distinct,
	/// so at most one branch runs for any click.
	/// </summary>
	void OnMouseDown()
    {
        if (gameObject.name == "PlayButton") {
            Application.LoadLevel("map");
            Debug.Log("in PLay button action ");
        }
        if (gameObject.name == "PlayBtn_Menu")
        {
            Application.LoadLevel("Modes");
            Debug.Log("in PLay button action ");
        }
        // help button
        if (gameObject.name == "Help_btn")
        {
            // Relies on help.Start having already stored its instance.
            help.setActiveHelp(true);
            Debug.Log("in Help button action ");
        }
        else if (gameObject.name == "HelpClose")
        {
            help.setActiveHelp(false);
            Debug.Log("in HelpClose action ");
        }
        if (gameObject.name == "Mode1")
        {
            // The mode is stored before LoadLevel so the mode scripts in the map scene read the
            // new value in their Start.
            PlayerPrefs.SetInt("modeselection", 1);
            Application.LoadLevel("map");
            Debug.Log("in mode action ");
        }
        if (gameObject.name == "Mode2")
        {
            PlayerPrefs.SetInt("modeselection", 2);
            Application.LoadLevel("map");
            Debug.Log("in mode action ");
        }
        if (gameObject.name == "Mode3")
        {
            if (PlayerPrefs.GetInt("unlockmodes") == 4)
            {
                Debug.Log("in mode action ");
                PlayerPrefs.SetInt("modeselection", 3);
                Application.LoadLevel("map");
            }
            else {
                // When modes are locked, the click only logs a message and starts no purchase.
                Debug.Log("in app action ");
            }
        }
        if (gameObject.name == "Mode4")
        {
            if (PlayerPrefs.GetInt("unlockmodes") == 4)
            {
                PlayerPrefs.SetInt("modeselection", 4);
                Debug.Log("in mode action ");
                Application.LoadLevel("map");
            }
            else {
                Debug.Log("in app action ");
            }
        }

        if (gameObject.name == "Mode5")
        {
            if (PlayerPrefs.GetInt("unlockmodes") == 4)
            {
                PlayerPrefs.SetInt("modeselection", 5);
                Debug.Log("in mode action ");
                Application.LoadLevel("map");
            }
            else {
                Debug.Log("in app action ");
            }
        }
        if (gameObject.name == "Mode6")
        {
            if (PlayerPrefs.GetInt("unlockmodes") == 4)
            {
                PlayerPrefs.SetInt("modeselection", 6);
                Debug.Log("in mode action ");
                Application.LoadLevel("map");
            }
            else {
                Debug.Log("in app action ");
            }
        }
        if (gameObject.name == "menu-btn")
        {
            // The ad is requested before the menu scene loads.
            GameConfig.mee.showAdmob();
            Debug.Log("in mode action ");
            Application.LoadLevel("menu");
        }
    }
}
