/*
 * Holds the store key and the SKU list, and grants the reward for each consumed purchase, matched
 * by its position in allSkus.
 */
using UnityEngine;
using PathologicalGames;
using Prime31;

public class OBMENOInApps : MonoBehaviour {

    public string[] allSkus;
    public string key;

    private static OBMENOInApps _instance;

    public static OBMENOInApps Instance
    {
        get
        {
            // Found once by searching the scene and then cached; it stays null if no OBMENOInApps
            // exists in the scene.
            if (_instance == null)
            {
                _instance = FindObjectOfType<OBMENOInApps>();
            }
            return _instance;
        }
    }
	// Use this for initialization
	void Start () {
	
	}

    public void purchaseSucessEvent(GooglePurchase purchase) {
        Debug.Log("Purchased successfully");
        
        // Index 0 adds coins, index 1 stores the no-ads flag, index 2 unlocks modes and levels,
        // and indexes 3 to 5 do nothing. Save writes each flag before the map scene reloads.
        if (purchase.productId == allSkus[0])
        {
            GameConfig.mee.AddCoinsForuserbuy();
        }
        else if (purchase.productId == allSkus[1])
        {
            PlayerPrefs.SetString("noadsbuy","true");
            PlayerPrefs.Save();
            Application.LoadLevel("map");
            
        }
        else if (purchase.productId == allSkus[2])
        {
            // 4 is the value that ModeLocksCheck and OnButtonClick compare against.
            PlayerPrefs.SetInt("unlockmodes", 4);
            PlayerPrefs.SetString("unlocklevels","true");
            PlayerPrefs.Save();
            Application.LoadLevel("map");
        }
        else if (purchase.productId == allSkus[3] || purchase.productId == allSkus[4] || purchase.productId == allSkus[5])
        {

        }
    }
}
