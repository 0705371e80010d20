// The start: builds the scene and runs its frames, as Unity would.
using System;
using System.Reflection;
using ProgressBar;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Builds the sound, menu and bar objects and sets their fields by hand, since no inspector
	/// fills them. Each component gets Awake as it is added, then one Start round runs over the
	/// whole scene.
	/// </summary>
	public static GameObject[] BuildScene() {
		GameObject sound = new GameObject();
		Sound soundScript = sound.AddComponent<Sound>();
		soundScript.audioSource = sound.AddComponent<AudioSource>();
		soundScript.buttonClips = new[] { new AudioClip { name = "button" } };

		GameObject menu = new GameObject();
		menu.AddComponent<InterstitialAdForLevelScript>();
		menu.AddComponent<ButtonPlay>();
		menu.AddComponent<ProgressWheel>().m_Fill = menu.AddComponent<Image>();

		GameObject bar = new GameObject();
		bar.AddComponent<Image>();
		ProgressRadialBehaviour radial = bar.AddComponent<ProgressRadialBehaviour>();
		radial.AttachedText = bar.AddComponent<Text>();
		radial.ProgressSpeed = 0.5f;
		radial.TriggerOnComplete = true;
		// Unity's inspector fills this private field.
		((UnityEvent)typeof(ProgressRadialBehaviour).GetField("OnCompleteMethods", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(radial)).AddListener(() => Debug.Log("Bar complete"));

		GameObject[] scene = { sound, menu, bar };
		Send(scene, "Start", 1);
		return scene;
	}

	/// <summary>
	/// Advances the scene by frames steps of 0.1 s each, sending message to every object in array
	/// order, so ten frames make one second of game time.
	/// </summary>
	public static void Send(GameObject[] scene, string message, int frames) {
		Time.deltaTime = 0.1f;
		for (int i = 0; i < frames; i++) {
			foreach (GameObject gameObject in scene) gameObject.SendMessage(message);
		}
	}

	public static void Main(string[] args) {
		GameObject[] scene = BuildScene();
		// Index 2 is the bar object, by its place in the array BuildScene returns.
		ProgressRadialBehaviour bar = scene[2].GetComponent<ProgressRadialBehaviour>();
		foreach (string arg in args) {
			// An argument such as -30 parses as negative, so it is negated to pass 30 to
			// DecrementValue; +25 parses as 25.
			if (arg == "play") ButtonPlay.instance.OnClick();
			else if (arg[0] == '+') bar.IncrementValue(float.Parse(arg));
			else if (arg[0] == '-') bar.DecrementValue(-float.Parse(arg));
			else bar.Value = float.Parse(arg);
			Send(scene, "Update", 10);
			Console.WriteLine(arg + ": wheel " + ProgressWheel.instance.m_Fill.fillAmount.ToString("0.00") + ", bar " + bar.AttachedText.text);
		}
	}
}
