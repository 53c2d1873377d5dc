/*
 * Holds the current level; Awake publishes the latest woken instance as Instance.
 */
using UnityEngine;

public class mainscript : MonoBehaviour
{
		public static mainscript Instance;
		public int currentLevel;

		void Awake ()
		{
				Instance = this;
		}
}
