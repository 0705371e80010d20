/*
 * Builds the example scene and drives it frame by frame to check the play button's ad-then-scene
 * flow, the wheel's fill rate and wrap, the bar's clamping, rounding and catch-up speed, and that
 * completion fires only once.
 */
using System;
using System.IO;
using ProgressBar;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class Tests {
	[Fact]
	public void PlayLoadsItsSceneAfterTheAd() {
		Program.BuildScene();
		ButtonPlay.instance.gotoIndex = 3;
		ButtonPlay.instance.OnClick();
		Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void WheelFillsAtHalfPerSecondAndWraps() {
		GameObject[] scene = Program.BuildScene();
		Program.Send(scene, "Update", 10);
		Assert.Equal(0.5f, ProgressWheel.instance.m_Fill.fillAmount, 3);
		// 22 frames in all are 2.2 s; at 0.5 a second that is 1.1, which wraps to about 0.1.
		Program.Send(scene, "Update", 12);
		Assert.InRange(ProgressWheel.instance.m_Fill.fillAmount, 0f, 0.15f);
	}

	[Fact]
	public void BarFollowsValueAtProgressSpeedWithinZeroToHundred() {
		GameObject[] scene = Program.BuildScene();
		ProgressRadialBehaviour bar = scene[2].GetComponent<ProgressRadialBehaviour>();
		bar.Value = 40;
		// 0.4 s at speed 0.5 moves the display 20 of 100 points.
		Program.Send(scene, "Update", 4);
		Assert.Equal("20 %", bar.AttachedText.text);
		Program.Send(scene, "Update", 6);
		Assert.Equal(0.4f, bar.GetComponent<Image>().fillAmount, 3);
		bar.DecrementValue(30);
		// The target falls to 10, and 0.2 s lowers the display from 40 to 30.
		Program.Send(scene, "Update", 2);
		Assert.Equal("30 %", bar.AttachedText.text);
		bar.Value = 45.6f;
		Assert.Equal(46, bar.Value);

		bar.Value = 150;
		bar.IncrementValue(25);
		Assert.Equal(100, bar.Value);
		bar.Value = -20;
		bar.DecrementValue(25);
		Assert.Equal(0, bar.Value);
	}

	[Fact]
	public void CompletionFiresOnceWhenTheFillLandsOnOne() {
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		GameObject[] scene = Program.BuildScene();
		Program.Send(scene, "Update", 19);
		Assert.DoesNotContain("Bar complete", log.ToString());
		Program.Send(scene, "Update", 10);
		Assert.Equal(2, log.ToString().Split("Bar complete").Length);
	}
}
