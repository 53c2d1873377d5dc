/*
 * Animates the mode-selection screen into place and shows or hides four lock overlays. On Start,
 * the help button and the title slide vertically. Modes 1, 3 and 5 slide to a left column at x
 * -1.22, and modes 2, 4 and 6 slide to a right column at x 1.2, each over one second after a 0.1
 * second delay. The locks follow the same unlock flag that OnButtonClick checks before it lets
 * modes 3 to 6 start.
 */
using UnityEngine;

public class ModeLocksCheck : MonoBehaviour {
    public GameObject lock1;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject HelpBt;
    public GameObject titelmode;
    public GameObject mode1;
    public GameObject mode2;
    public GameObject mode3;
    public GameObject mode4;
    public GameObject mode5;
    public GameObject mode6;
	// Use this for initialization
	void Start () {

        iTween.MoveTo(HelpBt, iTween.Hash("y", 3.96f, "time", 1f, "delay", .1));
        iTween.MoveTo(titelmode, iTween.Hash("y", 3.95f, "time", 1f, "delay", .1));

        iTween.MoveTo(mode1, iTween.Hash("x", -1.22f, "time", 1f, "delay", .1));
        iTween.MoveTo(mode3, iTween.Hash("x", -1.22f, "time", 1f, "delay", .1));
        iTween.MoveTo(mode5, iTween.Hash("x", -1.22f, "time", 1f, "delay", .1));

        iTween.MoveTo(mode2, iTween.Hash("x", 1.2f, "time", 1f, "delay", .1));
        iTween.MoveTo(mode4, iTween.Hash("x", 1.2f, "time", 1f, "delay", .1));
        iTween.MoveTo(mode6, iTween.Hash("x", 1.2f, "time", 1f, "delay", .1));
        

        // PlayerPrefs.GetInt returns 0 for a missing key, so the locks stay visible until a
        // purchase stores 4 here.
        if (PlayerPrefs.GetInt("unlockmodes") == 4)
        {
            lock1.gameObject.SetActive(false);
            lock2.gameObject.SetActive(false);
            lock3.gameObject.SetActive(false);
            lock4.gameObject.SetActive(false);
        }
        else {
            lock1.gameObject.SetActive(true);
            lock2.gameObject.SetActive(true);
            lock3.gameObject.SetActive(true);
            lock4.gameObject.SetActive(true);

            // Left locks share the left mode column, while the right locks stop at x 1.3 rather
            // than 1.2.
            iTween.MoveTo(lock1, iTween.Hash("x", -1.22f, "time", 1f, "delay", .1));
            iTween.MoveTo(lock3, iTween.Hash("x", -1.22f, "time", 1f, "delay", .1));

            iTween.MoveTo(lock2, iTween.Hash("x", 1.3f, "time", 1f, "delay", .1));
            iTween.MoveTo(lock4, iTween.Hash("x", 1.3f, "time", 1f, "delay", .1));
        }
        GameConfig.mee.showAdmob();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
