/*
 * Wraps the ad calls: Awake saves the newest instance in a static field, InitialAds initializes
 * with gameId, and each show method plays an ad only when one reports ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {
    public static AdManager instence;
    public string gameId;

    void Awake () {
        instence = this;
    }

    public void InitialAds () {
        Advertisement.Initialize(gameId, false);
    }

    public void ShowUnityAd () {
        if (Advertisement.IsReady()) Advertisement.Show();
    }

    public void ShowInterstitial () {
        if (Advertisement.IsReady("video")) Advertisement.Show("video");
    }
}
