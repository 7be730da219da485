// The engine's part: builds the level as its scene would and plays words.
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public static class Example
{
	/// <summary>
	/// Wires up a GameObject with every component SimpleTap's fields point to, then calls Awake
	/// before Start, the order Unity uses.
	/// </summary>
	public static SimpleTap Load()
	{
		var player = new GameObject();
		var tap = player.AddComponent<SimpleTap>();
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Renderer>();
		tap.animator = player.AddComponent<Animator>();
		tap.audiosource = player.AddComponent<AudioSource>();
		tap.particle = new GameObject().AddComponent<ParticleSystem>();
		tap.particleGround = new GameObject();
		(tap.deathTextObj = new GameObject()).AddComponent<TextMesh>();
		(tap.endText = new GameObject()).SetActive(false);
		tap.pauseBtn = new GameObject();
		tap.restartBtn = new GameObject();
		tap.jumpForce = 10;
		tap.Awake();
		tap.Start();
		return tap;
	}

	/// <summary>
	/// Each word is one step; a number runs that many seconds of frames, any unknown word is sent
	/// as OnTriggerEnter2D with a collider carrying that tag.
	/// </summary>
	public static SimpleTap Play(SimpleTap tap, params string[] words)
	{
		foreach (var word in words)
		{
			// Input.held is cleared for every other word, so a "tap" holds the button for exactly
			// one frame.
			Input.held = word == "tap";
			if (Input.held) Frame(tap);
			else if (word == "leave") tap.gameObject.SendMessage("OnTriggerExit2D", Collider("ground"));
			else if (word == "pause") tap.Pause();
			else if (word == "unpause") tap.UnPause();
			else if (float.TryParse(word, out var seconds))
				for (var i = 0; i < Math.Round(seconds / Time.deltaTime); i++) Frame(tap);
			else tap.gameObject.SendMessage("OnTriggerEnter2D", Collider(word));
		}
		return tap;
	}

	/// <summary>
	/// Order matters: physics first, then the clock moves, then due coroutines resume against the
	/// new time.
	/// </summary>
	static void Frame(SimpleTap tap)
	{
		// While paused, frames do nothing, so counted seconds pass without moving the player or
		// any coroutine.
		if (Time.timeScale == 0) return;
		tap.FixedUpdate();
		Time.time += Time.deltaTime;
		tap.ResumeCoroutines();
	}

	static Collider2D Collider(string tag) => new GameObject { tag = tag }.AddComponent<Collider2D>();

	/// <summary>
	/// Tests match substrings of this line, so its field order matters.
	/// </summary>
	public static string Status(SimpleTap tap) =>
		$"x {tap.transform.position.x:0.##} jump {tap.GetComponentInChildren<Rigidbody2D>().velocity.y} {tap.deathTextObj.GetComponent<TextMesh>().text} percent {percent.percentInt} best {PlayerPrefs.GetInt("percent")} ads {Advertisement.shown} paused {Time.timeScale == 0} level {Application.loadedLevelName}";

	public static void Main(string[] args)
	{
		// One SimpleTap serves all arguments, so each continues from the state the previous one
		// left.
		var tap = Load();
		foreach (var word in args)
			Console.WriteLine($"{word}: {Status(Play(tap, word))}");
	}
}
