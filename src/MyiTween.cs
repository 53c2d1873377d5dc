/*
 * Slides the title screen's bubble art, title words and play button into place on Start. Each
 * tween changes one axis only, over one second after a 0.1 second delay, so all five objects move
 * together.
 */
using UnityEngine;

public class MyiTween : MonoBehaviour {
    public GameObject bubble;
    public GameObject bubbletitel;
    public GameObject shootertitel;
    public GameObject bubbles;
    public GameObject playbtn;
    	// Use this for initialization
	void Start () {
        iTween.MoveTo(bubble, iTween.Hash("y", 3f, "time", 1f, "delay", .1));
        iTween.MoveTo(bubbles, iTween.Hash("y", -0.52f, "time", 1f, "delay", .1));

        iTween.MoveTo(bubbletitel, iTween.Hash("x", 0.23f, "time", 1f, "delay", .1));
        iTween.MoveTo(shootertitel, iTween.Hash("x", 1.19f, "time", 1f, "delay", .1));

        iTween.MoveTo(playbtn, iTween.Hash("y", -4.22f, "time", 1f, "delay", .1));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
