/*
 * Empty MonoBehaviour that declares no fields or methods of its own.
 */
using UnityEngine;
using PathologicalGames;
using Prime31;

public class InApps: MonoBehaviour {

}
