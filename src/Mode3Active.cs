using UnityEngine;

public class Mode3Active : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Shown only when the stored mode selection is 3, otherwise hidden.
        if (PlayerPrefs.GetInt("modeselection") == 3)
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
