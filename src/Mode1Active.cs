/*
 * Keeps this object active only when the stored mode selection is 1, and hides it otherwise.
 */
using UnityEngine;

public class Mode1Active : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("modeselection") == 1)
        {
            this.gameObject.SetActive(true);
        }
        else {
            this.gameObject.SetActive(false);
        }
	}
	
}
