/*
 * Component carrying a string id; its Start and Update do nothing.
 */
using UnityEngine;

public class Slot : MonoBehaviour {
    public string id;
    void Start () {
    }
	void Update () {
    }
}
