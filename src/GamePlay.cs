/*
 * Holds the game state; Awake publishes the latest woken instance as Instance.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
		public static GamePlay Instance;
		public GameState GameStatus;

		void Awake ()
		{
				Instance = this;
		}
}
