/*
 * Holds sprite and background arrays assigned in the Inspector and has no logic.
 */
using UnityEngine;

public class LevelEditorBase : MonoBehaviour {

    public Sprite[] sprites;
    public Sprite[] backgrounds;
}
