using UnityEngine;

public class Mode2Active : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Shown only when the stored mode selection is 2, otherwise hidden.
        if (PlayerPrefs.GetInt("modeselection") == 2)
        {
            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
