/*
 * Awake publishes the instance and reads the saved Gems; AddGems changes only the field, not
 * PlayerPrefs.
 */
using UnityEngine;

namespace InitScriptName
{
	public class InitScript : MonoBehaviour
	{
		public static InitScript Instance;
		public int Gems;

		void Awake ()
		{
			Instance = this;
			Gems = PlayerPrefs.GetInt ("Gems");
		}

		public void AddGems (int count)
		{
			Gems += count;
		}
	}
}
