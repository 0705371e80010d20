/*
 * Shows an ad at placementId. Whatever result the ad reports, ButtonPlay.instance.LoadSceneAfterAd
 * runs only if AdManagerTag is 1. Awake stores the instance in a static field.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class InterstitialAdForLevelScript : MonoBehaviour {
	public static InterstitialAdForLevelScript instance;

	public int AdManagerTag;
	public string placementId = "video";

	private void Awake() {
		instance = this;
	}

	public void ShowInterstitial() {
		Advertisement.Show(placementId, new ShowOptions { resultCallback = HandleShowResult });
	}

	private void HandleShowResult(ShowResult result) {
		if (AdManagerTag == 1) {
			ButtonPlay.instance.LoadSceneAfterAd();
		}
	}
}
