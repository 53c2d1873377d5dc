/*
 * Help panel kept as a static instance; Start hides it, and setActiveHelp shows or hides it
 * through that instance.
 */
using UnityEngine;

public class help : MonoBehaviour {

    public static help mee;

    void Start()
    {
        mee = this;
        this.gameObject.SetActive(false);
    }

    public static void setActiveHelp(bool var)
    {
        mee.setvar(var);
    }

    public void setvar(bool var)
    {
        this.gameObject.SetActive(var);
    }
}
