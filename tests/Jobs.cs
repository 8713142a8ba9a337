using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each job of the game, played on the scenes of the start; each test starts the program
// afresh, with no saved PlayerPrefs.
public class Jobs {
	protected readonly StringWriter output = new StringWriter();

	/// <summary>
	/// Console.SetOut is process-wide. xUnit makes a new instance for each test, so each test reads
	/// only the output written since it began.
	/// </summary>
	public Jobs() => Console.SetOut(output);

	/// <summary>
	/// With freshPrefs false the file an earlier run saved stays, so PlayerPrefs.Load reads it as a
	/// second launch would. colcnt1 is reset by hand because it is static and outlives scene loads.
	/// Screen is reset because the screen-fit theory changes it.
	/// </summary>
	protected static void Start(string scene, bool freshPrefs = true) {
		if (freshPrefs) File.Delete(PlayerPrefs.file);
		Speed.colcnt1 = 0;
		Screen.width = 800;
		Screen.height = 480;
		Engine.Start(scene, Scenes.All);
	}

	protected static GameObject Bike => Find("hit");
	/// <summary>
	/// The copy joins Engine.objects at once, gets Start on the next frame and keeps the prefab's
	/// rotation.
	/// </summary>
	protected static GameObject Copy(GameObject prefab, Vector3 at) => (GameObject)UnityEngine.Object.Instantiate(prefab, at, prefab.transform.rotation);
	protected static Vector3 At(float x, float z) => new Vector3(x, 0.5f, z);
	protected string[] Lines => output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	protected int Printed(string line) => Lines.Count(l => l == line);

	// The race starts when the countdown ends, 4 s (200 frames) in; here on a road with no traffic and
	// no power-up walls.
	protected static void Race() {
		Start("Game");
		// SetActive(false) keeps these objects in Engine.objects, but frames skip their scripts
		// and contacts skip their colliders. The 201 frames that follow are one past the
		// countdown.
		foreach (GameObject g in Engine.objects.Where(g => g.name == "pwrwall" || g.name == "Traffic").ToArray()) g.SetActive(false);
		Play(201);
	}

	/// <summary>
	/// Returns the prefab, which is outside the scene; tests Copy it to put a car where they want
	/// one.
	/// </summary>
	protected static GameObject Traffic => Find("Traffic").GetComponent<Enymy>().g2;

	[Fact]
	public void PlayButtonLoadsItsScene() {
		Start("Menu");
		Engine.Click(Find("Play"));
		// The click's messages arrive at once, but a scene load happens only at the end of a
		// frame.
		Play(1);
		Assert.Equal("City", Engine.scene);
	}

	[Fact]
	public void LoadingBarFillsThenLoadsGame() {
		Start("Menu");
		Play(1);
		Engine.Click(Find("Level"));
		Assert.False(Find("Button").activeSelf);
		Assert.True(Find("LoadBar").activeSelf);
		Assert.True(Level.val);
		Play(100);
		// The bar is 2 wide after 100 frames. The scene is still Menu at frame 386 and is Game by
		// frame 391.
		Assert.Equal(2, Find("LoadBar").transform.localScale.x, 3);
		Play(285);
		Assert.Equal("Menu", Engine.scene);
		Play(5);
		Assert.Equal("Game", Engine.scene);
	}

	[Fact]
	public void EscapeQuitsInMenuAndGoesBackInGame() {
		Start("Game");
		Hold(KeyCode.Escape, 1);
		Assert.Equal("Menu", Engine.scene);
		Assert.False(Engine.quit);
		Hold(KeyCode.Escape, 1);
		Assert.True(Engine.quit);
		Assert.Equal(1, Printed("Game exit"));
	}

	[Fact]
	public void AdSceneRestartsTimeAndGoesOn() {
		Start("Show_Ad_Scene");
		// deltaTime is then 0, while realtimeSinceStartup still grows by 0.02 a frame; the ad
		// scene must set timeScale back to 1.
		Time.timeScale = 0;
		Play(150);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Show_Ad_Scene", Engine.scene);
		Play(2);
		Assert.Equal("Game", Engine.scene);
	}

	[Fact]
	public void CountdownShowsThreeTwoOneThenStartsTheRace() {
		Start("Game");
		Time.timeScale = 0; // as left by a car hit in the city
		Play(196);
		Assert.Equal(new[] { "CountText shows 3", "CountText shows 2", "CountText shows 1" }, Lines.Where(l => l.StartsWith("CountText")));
		Assert.Equal(3, Printed("Sound tick"));
		Assert.False(Speed.gameon1 || Speed.gamestart || Tild.is_Tilt || rotate.gameon || Find("bgsound").activeSelf);
		Play(6);
		Assert.True(Speed.gameon1 && Speed.gamestart && Tild.is_Tilt && rotate.gameon && Find("bgsound").activeSelf);
		Assert.False(Find("Counter").activeSelf);
	}

	[Fact]
	public void RaceSpeedStepsUpWithTheFrames() {
		Race();
		// Select is lazy, so each Play runs only when Assert.Equal enumerates, in order. The
		// speeds are therefore read at 50, 150, 350 and 550 frames into the race.
		var speeds = new[] { 50, 100, 200, 200 }.Select(n => { Play(n); return Bike.GetComponent<Rigidbody>().velocity.z; });
		Assert.Equal(new float[] { 15, 30, 50, 70 }, speeds);
	}

	[Fact]
	public void WheelTurnsAndFallsUntilItTouchesTheGround() {
		Start("Game");
		GameObject wheel = Find("wheel");
		Play(1);
		// 353 is a turn of -7 degrees, read back within 0..360.
		Assert.Equal(353, wheel.transform.localEulerAngles.y, 3);
		Assert.Equal(-5, wheel.GetComponent<Rigidbody>().velocity.y);
		Assert.False(wheel.GetComponent<jump>().gnd);
		Play(9);
		Assert.True(wheel.GetComponent<jump>().gnd);
	}

	[Fact]
	public void CrashWithOppositeCarEndsTheRunAndReloads() {
		Race();
		Copy(Traffic, Bike.transform.position);
		Play(1);
		Assert.True(Find("blast").activeSelf);
		Assert.False(Find("bgsound").activeSelf);
		Assert.Equal(1, Speed.colcnt1);
		Assert.Equal(1, Printed("Sound crash"));
		// The score is already in the file on the frame of the crash, not only once the scene is
		// left.
		Assert.Contains("Player_Score\t1", File.ReadAllLines(PlayerPrefs.file));
		Assert.False(Bike.GetComponent<Speed>().play);
		Assert.Equal(5, Bike.GetComponent<Rigidbody>().velocity.z);
		Play(250);
		Assert.Equal(2, Printed("Scene Game loaded"));
	}

	[Fact]
	public void TiltMovesTheObjectSideways() {
		Race();
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Play(10);
		Assert.InRange(Bike.transform.position.x, 0.45f, 0.5f);
	}

	[Fact]
	public void CarRideDrivesSteersAndChangesCityAfterTheRoad() {
		Start("City");
		GameObject car = Find("car");
		Play(2);
		Assert.Equal(2, car.transform.position.z, 3);
		Hold(KeyCode.LeftArrow, 40);
		Play(1);
		Assert.Equal(3, car.transform.position.x, 3);
		Assert.Equal(201, Find("bike").transform.localEulerAngles.z, 3);
		// Past the road's end at z 990, one frame sends the car back to -990 and leaves exactly
		// one of the three cities switched on.
		car.transform.position = At(0, 990);
		Play(1);
		Assert.Equal(-990, car.transform.position.z, 3);
		Assert.Equal(1, new[] { "city11", "city22", "city33" }.Count(c => Find(c).activeSelf));
	}

	[Fact]
	public void TrafficCarIsMadeEveryEightyFramesAndDrivesBack() {
		Start("Game");
		Play(79);
		Assert.Null(Find("Car(Clone)"));
		Play(2);
		GameObject car = Find("Car(Clone)");
		Assert.InRange(car.transform.position.x, -4, 3);
		Assert.Equal(-50, car.GetComponent<Rigidbody>().velocity.z);
		Play(80);
		Assert.Equal(2, Engine.objects.Count(g => g.name == "Car(Clone)"));
	}

	[Fact]
	public void CarHitStopsTimeAHundredFramesLater() {
		Start("City");
		Play(1);
		// The copy keeps the prefab's trigger box, so its first contact with the player's car
		// arrives as OnTrigger.
		Enymydestroy hit = Copy(Traffic, At(0, 2)).GetComponent<Enymydestroy>();
		Play(1);
		Assert.False(hit.g1.activeSelf);
		Assert.False(hit.GetComponent<Collider>().isTrigger);
		Assert.Equal(1, Printed("Car(Clone) animator destroy True"));
		Play(98);
		Assert.Equal(1, Time.timeScale);
		Play(1);
		Assert.Equal(1, Force.carspeed);
		Assert.Equal(0, Time.timeScale);
		// Escape leaves for Menu in one frame, and Menu's Play button loads City on the next. Two
		// frames later the car is back at z 2, which shows time runs again.
		Hold(KeyCode.Escape, 1);
		Engine.Click(Find("Play"));
		Play(3);
		Assert.Equal(2, Find("car").transform.position.z, 3);
	}

	[Fact]
	public void PowerUpIsMadeAtEverySecondWallAndRemovedAtTheBackWall() {
		Start("Game");
		foreach (float z in new float[] { 20, 40, 60 }) {
			Bike.transform.position = At(0, z);
			Play(2);
		}
		GameObject powerup = Engine.objects.Single(g => g.name == "Runner(Clone)" || g.name == "Jump_Power(Clone)");
		Assert.InRange(powerup.transform.position.x, -3, 2);
		// bwall trails 4 units behind the bike, so this step puts the back wall on the power-up.
		Bike.transform.position = At(0, powerup.transform.position.z + 4);
		Play(2);
		Assert.DoesNotContain(powerup, Engine.objects);
	}

	[Fact]
	public void CoinsSpinAreCollectedAndMade() {
		Start("Game");
		GameObject coin = Find("coin");
		Play(1);
		Assert.Equal(355, coin.transform.localEulerAngles.y, 3);
		Bike.transform.position = At(0, 10);
		Play(1);
		Assert.DoesNotContain(coin, Engine.objects);
		Assert.Equal(1, Printed("collect coin"));
		Bike.transform.position = At(0, 30);
		Play(1);
		Assert.Equal(80, Find("coin(Clone)").transform.position.z);
	}

	[Fact]
	public void CameraFollowsTheBike() {
		Race();
		Play(10);
		Vector3 bike = Bike.transform.position, camera = Find("Camera").transform.position, bwall = Find("bwall").transform.position;
		Assert.Equal(new[] { bike.x, bike.y + 2, bike.z - 5 }, new[] { camera.x, camera.y, camera.z });
		Assert.Equal(new[] { bike.x, bike.y, bike.z - 4 }, new[] { bwall.x, bwall.y, bwall.z });
	}

	[Theory]
	[InlineData(800, 480, 1.11f)]
	[InlineData(1024, 768, 0.833f)]
	[InlineData(960, 640, 1)]
	public void ScreenFitWidensOrNarrowsByTheRatio(int width, int height, float scale) {
		Start("Menu");
		// Set after Start but before the first frame. 960x640 leaves the scale at 1, the wider
		// 800x480 widens it and the narrower 1024x768 narrows it.
		Screen.width = width;
		Screen.height = height;
		Play(1);
		Assert.Equal(scale, Find("Background").transform.localScale.x, 4);
	}

	[Fact]
	public void FpsDisplayShowsOnceASecondAndGoesWhenTurnedOff() {
		Start("Menu");
		Play(60);
		Assert.Equal(1, Printed("FPS Display shows 19.6ms 50.98FPS"));
		// SetActive(false) sends OnDisable at once, so the display is gone without another frame.
		Find("FPS").SetActive(false);
		Assert.Null(Find("FPS Display"));
	}

	[Fact]
	public void SoundButtonSwitchesTheSavedVolume() {
		Start("Menu");
		Play(1);
		Start("Menu", false);
		Play(1);
		Assert.Equal(2, PlayerPrefs.GetFloat("soundck"));
		Engine.Click(Find("Sound"));
		Play(1);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Find("Sound").GetComponent<Renderer>().material.color.a);
		Engine.Click(Find("Sound"));
		Play(1);
		Assert.Equal(1, AudioListener.volume);
		Assert.Contains("vol\t1", File.ReadAllLines(PlayerPrefs.file));
	}

	[Fact]
	public void AttemptCountGrowsAtEachStartAndIsSent() {
		Start("Game");
		Play(1);
		Start("Game", false);
		Play(1);
		// Across the two launches exactly one event ends with Attempt=2, so the count carried over
		// through the file.
		Assert.Equal(1, Lines.Count(l => l.EndsWith(" Attempt=2")));
	}

	[Fact]
	public void SampleButtonsSendTheirEvents() {
		Start("Sample");
		// Taps land at x 10 and y 5, 53, 101, 149 and 245 on a 480-high screen, one frame each,
		// because a tap lasts only the next frame. The 9 lines are everything printed, the scene
		// load included.
		foreach (int row in new[] { 0, 1, 2, 3, 5 }) {
			Engine.Click(10, Screen.height * row / 10 + 5);
			Play(1);
		}
		Assert.Equal(1, Printed("Analytics event Event 1"));
		Assert.Equal(1, Printed("Analytics event Event 2 level=3 type=A"));
		Assert.Equal(1, Printed("Analytics event Event 2 level=1 type=B"));
		Assert.Equal(1, Printed("Analytics error error: sample error (Sample Exception)"));
		Assert.Equal(9, Lines.Length);
	}

	[Fact]
	public void DecorationsTurnAndGrowThenShrink() {
		Start("Menu");
		Play(30);
		Assert.Equal(60, Find("Block").transform.localEulerAngles.z, 3);
		Assert.Equal(300, Find("Tyre").transform.localEulerAngles.y, 3);
		Assert.Equal(1.3f, Find("Title").transform.localScale.y, 3);
		Play(30);
		Assert.Equal(1, Find("Title").transform.localScale.y, 3);
		Play(30);
		Assert.Equal(1.3f, Find("Title").transform.localScale.y, 3);
	}

	[Fact]
	public void LookOutLogsWhatLiesWithinTwoUnits() {
		Start("Game");
		GameObject car = Traffic;
		// A copy 10 units ahead logs nothing; the copy at 2.5 makes exactly one line.
		Copy(car, At(0, 10));
		Play(1);
		Assert.Equal(0, Printed("There is something in front of the object!"));
		Copy(car, At(0, 2.5f));
		Play(1);
		Assert.Equal(1, Printed("There is something in front of the object!"));
	}

	[Fact]
	public void OkButtonLogs() {
		Start("Menu");
		// No frame is needed, because Click sends OnMouseDown and OnMouseUp directly.
		Engine.Click(Find("OK"));
		Assert.Equal(1, Printed("okiiiiii"));
	}

	// The rules and branches that the jobs rest on.

	[Fact]
	public void PowerUpsAndTheCityViewChangeTheRace() {
		Race();
		Powerup spawn = Bike.GetComponent<Powerup>();
		Copy(spawn.speed, Bike.transform.position);
		Play(1);
		Assert.Equal(100, Bike.GetComponent<Rigidbody>().velocity.z);
		Assert.Equal(-15, jump.whlspeed);
		Play(252);
		Assert.Equal(15, Bike.GetComponent<Rigidbody>().velocity.z);
		Assert.Equal(-7, jump.whlspeed);
		Copy(spawn.stunt, Bike.transform.position);
		Bike.transform.localEulerAngles = new Vector3(300, 0, 0);
		Play(1);
		// From a pitch of 300 the stunt adds 15 degrees in one frame; at 350 the pitch stays.
		Assert.Equal(315, Bike.transform.localEulerAngles.x, 3);
		Bike.transform.localEulerAngles = new Vector3(350, 0, 0);
		Play(1);
		Assert.Equal(350, Bike.transform.localEulerAngles.x, 3);
		Play(250);
		Assert.False(Bike.GetComponent<rotate>().jmppwr);
		Bike.transform.position = At(0, 300);
		Play(1);
		Assert.NotEqual(Find("car1").activeSelf, Find("car2").activeSelf);
		// Single checks that car1 keeps one state over ten more frames. The lazy Select runs each
		// Play as Assert enumerates.
		Assert.Single(Enumerable.Range(0, 10).Select(i => { Play(1); return Find("car1").activeSelf; }).Distinct());
	}

	[Fact]
	public void BikeLeansWithTiltAndKeysPushItWithinTheRoad() {
		Race();
		Input.acceleration = new Vector3(-0.5f, 0, 0);
		Play(15);
		Assert.Equal(20, Bike.transform.localEulerAngles.z, 3);
		Input.acceleration = Vector3.zero;
		Hold(KeyCode.A, 1);
		Assert.Equal(-4, Bike.GetComponent<Rigidbody>().velocity.x);
		Play(200);
		// After 200 frames of drift the bike is pinned at x -5.
		Assert.Equal(-5, Bike.transform.position.x);
		Bike.transform.position = At(0, 990);
		Play(1);
		Assert.Equal(-990, Bike.transform.position.z, 3);
	}

	[Fact]
	public void CrashStopsSteeringAndTheThirdOfTheRunShowsTheAd() {
		Race();
		// Two crashes are already counted, so this one is the third.
		Speed.colcnt1 = 2;
		Copy(Traffic, Bike.transform.position);
		Play(1);
		Hold(KeyCode.D, 1);
		Assert.Equal(0, Bike.GetComponent<Rigidbody>().velocity.x);
		Play(250);
		Assert.Equal("Show_Ad_Scene", Engine.scene);
	}

	[Fact]
	public void TouchesByOtherNamesOrTagsChangeNothing() {
		Race();
		GameObject car = Copy(Traffic, Bike.transform.position);
		// An untagged car and a non-trigger box named Runner both touch the bike, and neither
		// counts as a crash or a power-up. Moving the car onto the coin at z 10 then leaves the
		// coin in place.
		car.tag = "Untagged";
		new GameObject("Runner", typeof(Collider)).transform.position = Bike.transform.position;
		Play(1);
		Assert.Equal(0, Speed.colcnt1);
		Assert.False(Find("blast").activeSelf);
		Assert.False(Bike.GetComponent<rotate>().runpwr);
		car.transform.position = At(0, 10);
		Play(1);
		Assert.NotNull(Find("coin"));
	}

	[Fact]
	public void SoundButtonOnTheFirstStartSavesFullVolume() {
		Start("Menu");
		Play(1);
		Assert.Equal(1, PlayerPrefs.GetFloat("vol"));
		Engine.Click(Find("Sound"));
		Play(1);
		Assert.Equal(0, AudioListener.volume);
	}
}
