/*
 * Runs each word script on a freshly loaded SimpleTap and checks that the given fragment appears
 * in its status line. PlayerPrefs, ad count, time and level are static, so every case resets them
 * first to keep earlier cases from leaking in.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SimpleTapTests
{
	[Theory]
	[InlineData("tap ground tap leave tap", "x 0.48 jump 10 ")]
	[InlineData("percent percent destroy destroy 1.5 percent", "x 143.84 jump 0 attempt 1 percent 1 best 2 ")]
	[InlineData("destroy 1.5 destroy 1.5 destroy 1.5 destroy 1.5 destroy 1.5", "attempt 5 percent 0 best 0 ads 1 paused True")]
	[InlineData("end 2.9", "ads 0 ")]
	[InlineData("end 3.1", "ads 1 paused False level Menu")]
	[InlineData("pause 1 unpause 1", "x 8 jump 0 attempt 0")]
	public void PlaysJob(string words, string status)
	{
		PlayerPrefs.SetInt("attempt", 0);
		PlayerPrefs.SetInt("percent", 0);
		Advertisement.shown = 0;
		Application.loadedLevelName = null;
		Time.timeScale = 1;
		Time.time = 0;
		var tap = Example.Load();
		Example.Play(tap, words.Split(' '));
		Assert.Contains(status, Example.Status(tap));
	}
}
