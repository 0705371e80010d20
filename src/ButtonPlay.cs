/*
 * Clicking shows an interstitial ad tagged 1; LoadSceneAfterAd, called separately, loads scene
 * gotoIndex and plays the button sound.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class ButtonPlay : MonoBehaviour {
    public static ButtonPlay instance;

    public bool useScreenFader = false;
	public int gotoIndex = 1;

    public ButtonPlay() { }

    private void Awake() {
        // Each Awake overwrites the static reference, so the last-awakened button wins.
        instance = this;
    }

	public void OnClick() {
        // The tag is set before showing the ad.
        InterstitialAdForLevelScript.instance.AdManagerTag = 1;
        InterstitialAdForLevelScript.instance.ShowInterstitial();
	}

	public void LoadSceneAfterAd() {
       CUtils.LoadScene(gotoIndex, useScreenFader);
		Sound.instance.PlayButton(Sound.Button.Default);
	}
}
