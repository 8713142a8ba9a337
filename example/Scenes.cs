// The game's scenes, which the engine makes from its scene files: each builder makes a scene's objects
// with the game's scripts and sets their fields. Models, sounds and art are blank placeholders.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Open after the previous scene's objects are killed. A GameObject
/// adds itself to Engine.objects when it is constructed, so making one is enough to place it in the
/// scene, and Engine.Prefab takes it back out.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Position in this array is the scene index that Application.loadedLevel holds and
	/// LoadLevel(int) takes: Menu 0, Game 1, City 2, Show_Ad_Scene 3, Sample 4. Reordering the
	/// array changes what each index loads.
	/// </summary>
	public static readonly (string, Action)[] All = {
		("Menu", Menu), ("Game", Game), ("City", City), ("Show_Ad_Scene", Show_Ad_Scene), ("Sample", Sample) };

	// An object with a box collider at position, of the given size.
	static GameObject Box(string name, bool trigger, Vector3 position, Vector3 size, params Type[] types) {
		// Collider comes right after the Transform that the GameObject constructor always puts
		// first. Overlap and Physics.Raycast read this object's position as the box centre and its
		// localScale as the full box size.
		var g = new GameObject(name, types.Prepend(typeof(Collider)).ToArray());
		g.transform.position = position;
		g.transform.localScale = size;
		// If either collider of a touching pair is a trigger, both objects get OnTrigger messages
		// with the other Collider. Only when neither is a trigger do they get OnCollision with a
		// Collision.
		g.GetComponent<Collider>().isTrigger = trigger;
		return g;
	}

	// A trigger across the road at z.
	static GameObject Wall(string name, float z, params Type[] types) => Box(name, true, new Vector3(0, 0.5f, z), new Vector3(20, 4, 1), types);

	/// <summary>
	/// Has only a Transform, so it takes no part in contacts and runs no script, but SetActive
	/// still switches it; tests read this on blast and bgsound.
	/// </summary>
	static GameObject Blank(string name) => new GameObject(name);
	static AudioClip Clip(string name) => new AudioClip { name = name };

	public static void Menu() {
		new GameObject("Block", typeof(BlockRotate)).GetComponent<BlockRotate>().speed = 2;
		new GameObject("Tyre", typeof(rota));
		new GameObject("Title", typeof(scale));
		new GameObject("Background", typeof(Resize));
		new GameObject("FPS", typeof(ShowFps));
		new GameObject("Sound", typeof(Renderer), typeof(stopsound));
		new GameObject("OK", typeof(ok));
		new GameObject("Exit", typeof(Back));
		new GameObject("Play", typeof(Play_Button)).GetComponent<Play_Button>().str = "City";
		Level level = new GameObject("Level", typeof(Level)).GetComponent<Level>();
		level.Button = Blank("Button");
		level.LoadBar = new GameObject("LoadBar", typeof(barincrement));
		level.LoadBar.GetComponent<barincrement>().str = "Game";
	}

	public static void Game() {
		GameObject bgsound = Blank("bgsound");
		// The ground's top sits at y 0, and its 4000 length spans z -2000 to 2000. The bike box at
		// y 0.5 with height 1 only touches it: Overlap gives 1 * 2 >= 1 + 1, so the two never
		// overlap.
		Box("gnd", false, new Vector3(0, -0.5f, 0), new Vector3(20, 1, 4000));
		GameObject bike = Box("hit", false, new Vector3(0, 0.5f, 0), new Vector3(1, 1, 2), typeof(Rigidbody), typeof(AudioSource), typeof(Speed), typeof(rotate), typeof(Powerup), typeof(Tild));
		Speed speed = bike.GetComponent<Speed>();
		speed.trail = Blank("trail");
		speed.Dashscr = Blank("Dashscr");
		speed.blast = Blank("blast");
		speed.bgsound = bgsound;
		speed.dashsnd = Clip("crash");
		rotate race = bike.GetComponent<rotate>();
		race.car1 = Blank("car1");
		race.car2 = Blank("car2");
		Powerup powerup = bike.GetComponent<Powerup>();
		// Both power-ups are prefabs kept out of the scene. Instantiate copies one and places the
		// copy at the position it is given, not at z 200.
		powerup.speed = Engine.Prefab(Box("Runner", true, new Vector3(0, 0.5f, 200), new Vector3(1.5f, 1, 1), typeof(destroypwr)));
		powerup.stunt = Engine.Prefab(Box("Jump_Power", true, new Vector3(0, 0.5f, 200), new Vector3(1.5f, 1, 1), typeof(destroypwr)));
		bike.GetComponent<Tild>().speed = 5;
		Box("wheel", false, new Vector3(0, 1, 0.7f), new Vector3(0.5f, 0.5f, 0.5f), typeof(Rigidbody), typeof(jump));
		Box("wheel", false, new Vector3(0, 1, -0.7f), new Vector3(0.5f, 0.5f, 0.5f), typeof(Rigidbody), typeof(jump));
		Counter counter = new GameObject("Counter", typeof(AudioSource), typeof(Counter)).GetComponent<Counter>();
		counter.sound = Clip("tick");
		counter.bgsound = bgsound;
		new GameObject("CountText", typeof(TextMesh), typeof(GameStartCnt));
		new GameObject("Camera", typeof(cam)).GetComponent<cam>().g1 = bike;
		// Same cam script as the Camera. With posy 0 and posz -4 the tests see this trigger wall 4
		// units behind the bike at the bike's height.
		cam bwall = Wall("bwall", 0, typeof(cam)).GetComponent<cam>();
		bwall.g1 = bike;
		bwall.posy = 0;
		bwall.posz = -4;
		foreach (float z in new float[] { 20, 60, 100, 140 }) Wall("pwrwall", z);
		Box("coin", true, new Vector3(0, 0.5f, 10), new Vector3(1, 1, 0.2f), typeof(coin));
		Wall("coinpoint", 30, typeof(create_coin)).GetComponent<create_coin>().g2 =
			Engine.Prefab(Box("coin", true, new Vector3(0, 0.5f, 80), new Vector3(1, 1, 0.2f), typeof(coin)));
		Box("CityChangept", true, new Vector3(0, 0.5f, 300), new Vector3(20, 4, 40));
		GameObject car = Engine.Prefab(Box("Car", false, new Vector3(0, 0.5f, 800), new Vector3(2, 1, 1), typeof(Rigidbody), typeof(EnymyForce), typeof(Raycast)));
		car.tag = "oppcar";
		new GameObject("Traffic", typeof(Enymy)).GetComponent<Enymy>().g2 = car;
		new GameObject("Analytics", typeof(flurry2));
		new GameObject("Back", typeof(Backscene)).GetComponent<Backscene>().str = "Menu";
	}

	public static void City() {
		GameObject player = Box("car", false, new Vector3(0, 0.5f, 0), new Vector3(1, 1, 2), typeof(Rigidbody), typeof(Force));
		Force force = player.GetComponent<Force>();
		force.speed1 = 5;
		force.bike = Blank("bike");
		force.city11 = Blank("city11");
		force.city22 = Blank("city22");
		force.city33 = Blank("city33");
		new GameObject("Camera", typeof(cam)).GetComponent<cam>().g1 = player;
		// Unlike the race traffic this car is a trigger, so its contact with the player's car
		// arrives as OnTrigger messages.
		GameObject car = Engine.Prefab(Box("Car", true, new Vector3(0, 0.5f, 2000), new Vector3(2, 1, 1), typeof(Rigidbody), typeof(Animator), typeof(EnymyForce), typeof(Enymydestroy)));
		Enymydestroy hit = car.GetComponent<Enymydestroy>();
		// Copy rewires only fields that point at the copied object or its components. A copy's g1
		// therefore still points at this one shared model prefab, while anim switches to the
		// copy's own Animator.
		hit.g1 = Engine.Prefab(Blank("Car_model"));
		hit.anim = car.GetComponent<Animator>();
		new GameObject("Traffic", typeof(Enymy)).GetComponent<Enymy>().g2 = car;
		new GameObject("Back", typeof(Backscene)).GetComponent<Backscene>().str = "Menu";
	}

	public static void Show_Ad_Scene() {
		redirectlevel ad = new GameObject("Ad", typeof(redirectlevel)).GetComponent<redirectlevel>();
		ad.lev = "Game";
		ad.tim = 3;
	}

	public static void Sample() => new GameObject("Sample", typeof(Sample));
}
