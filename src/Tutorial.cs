/*
 * Shows a tutorial caption and picture for chosen levels, or dismisses itself and resumes play for
 * all other levels.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour {

    public Text label;

    public Image picture;

    public Sprite[] pictures;

    public string[] labels;

	void Start () {

        int lvl = mainscript.Instance.currentLevel;
        // Levels 1 to 8 map straight to entries 0 to 7, so level 3 uses labels[2]. Levels 11, 15,
        // 17, 26 and 41 take entries 8 to 12, so both arrays need 13 items.
        if (lvl <= 8)
        {
            label.text = labels[lvl - 1];
            picture.sprite = pictures[lvl - 1];
        }
        else if (lvl == 11)
        {
            label.text = labels[8];
            picture.sprite = pictures[8];
        }
        else if (lvl == 15)
        {
            label.text = labels[9];
            picture.sprite = pictures[9];
        }
        else if (lvl == 17)
        {
            label.text = labels[10];
            picture.sprite = pictures[10];
        }
        else if (lvl == 26)
        {
            label.text = labels[11];
            picture.sprite = pictures[11];
        }
        else if (lvl == 41)
        {
            label.text = labels[12];
            picture.sprite = pictures[12];
        }
        else
        {
            // Other levels get no tutorial, so play resumes at once.
            GamePlay.Instance.GameStatus = GameState.Playing;
            gameObject.SetActive(false);
        }
	}
	
	void Update () {
	
	}
}
