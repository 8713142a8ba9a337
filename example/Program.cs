// The start: plays the game's scenes on the stand-in engine under stubs/ as a player would, with the
// keys, tilt and clicks given here, and prints what the game shows and plays.
using System;
using UnityEngine;

public static class Program {
	public static void Play(int frames) {
		for (int i = 0; i < frames; i++) Engine.Frame();
	}

	// Plays until done, or for at most 20000 frames.
	static void Play(Func<bool> done) {
		for (int i = 0; i < 20000 && !done(); i++) Engine.Frame();
	}

	public static void Hold(KeyCode key, int frames) {
		Input.held.Add(key);
		Play(frames);
		Input.held.Remove(key);
	}

	static void Tilt(float x, int frames) {
		Input.acceleration = new Vector3(x, 0, 0);
		Play(frames);
		Input.acceleration = Vector3.zero;
	}

	public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name);

	public static void Main() {
		Engine.Start("Menu", Scenes.All);
		Play(60);
		Engine.Click(Find("Sound"));
		Engine.Click(Find("OK"));
		Engine.Click(Find("Level"));
		Play(() => Engine.scene == "Game");
		Play(() => Speed.gameon1);
		Tilt(0.5f, 20);
		Tilt(-0.5f, 20);
		Hold(KeyCode.RightArrow, 5);
		Hold(KeyCode.LeftArrow, 5);
		Play(() => Engine.scene == "Show_Ad_Scene");
		Play(() => Engine.scene == "Game");
		Play(300);
		Hold(KeyCode.Escape, 1);
		Engine.Click(Find("Play"));
		Play(1);
		Tilt(0.5f, 20);
		Hold(KeyCode.LeftArrow, 20);
		Play(() => Time.timeScale == 0);
		Hold(KeyCode.Escape, 1);
		Application.LoadLevel("Sample");
		Play(1);
		foreach (int row in new[] { 0, 2, 3, 5 }) {
			Engine.Click(10, Screen.height * row / 10 + 5);
			Play(1);
		}
		Application.LoadLevel("Menu");
		Play(1);
		Hold(KeyCode.Escape, 1);
	}
}
