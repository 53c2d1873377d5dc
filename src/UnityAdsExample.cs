/*
 * On Start, initialises Unity Ads once if the platform supports it, using the Android game ID and
 * the serialized test-mode flag.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour {
    [SerializeField] private bool testMode;
    [SerializeField] private string androidGameId = "YOUR_ANDROID_GAME_ID";
    [SerializeField] private string iosGameId = "YOUR_IOS_GAME_ID";
    void Start()
    {
        if (Advertisement.isSupported && !Advertisement.isInitialized)
        {
            Advertisement.Initialize(androidGameId, testMode);
        }
    }
}
