/*
 * Plays a button clip through audioSource, using the Button value as the index into buttonClips,
 * so Default needs a clip at index 0.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	public static Sound instance;

	public enum Button { Default }

	public AudioSource audioSource;
	public AudioClip[] buttonClips;

	private void Awake() {
		instance = this;
	}

	public void PlayButton(Button type) {
		audioSource.PlayOneShot(buttonClips[(int)type]);
	}
}
