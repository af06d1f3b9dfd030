/*
 * Drives tracks the way a player does, with touches, key axes and frames of 0.02 s, and checks the
 * car, counters, pickups, checkpoints, pause, finish and pay. Race reaches track 0 from the level
 * menu. Hud reads a counter from the active digit under each place. RaceRuleTests start scene 0
 * directly and set the static counters by hand to pin down single rules.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	/// <summary>
	/// These are touch points on the 800 x 480 screen, with the gas near the right edge and the
	/// brake near the left.
	/// </summary>
	const string Gas = "touch 690 425";
	const string Brake = "touch 58 425";

	static LapTimeManagerScript Manager { get { return Session.Find<LapTimeManagerScript>(); } }
	static GameObject Car { get { return Manager.ChosenCarObject; } }
	static Rigidbody Body { get { return Car.rigidbody; } }

	/// <summary>A track reached as a user does, from the level menu.</summary>
	static Session Race(params (string, object)[] prefs)
	{
		var s = Session.Start("SelectLevel", prefs);
		// Button 0 is level 0, the only level open when nothing has been passed.
		s.Click("MenuButtonLevelStyle", 0);
		s.Frames(1);
		return s;
	}

	/// <summary>The digits a HUD counter shows, highest place first.</summary>
	internal static string Hud(string counter, params string[] places)
	{
		Transform root = Session.Object("GUITextures").transform.Find(counter);
		// A place with no active digit gives null, which string.Concat skips, so leading places
		// add nothing.
		return string.Concat(places.Select(p => root.Find(p).Cast<Transform>().FirstOrDefault(t => t.gameObject.activeSelf)?.name));
	}

	static string Stars() { return Hud("StarDigits", "10000", "1000", "100", "10", "1"); }
	internal static string Distance() { return Hud("DistanceDigits", "1000", "100", "10", "1"); }

	static bool Visible(string sprite) { return Session.Object(sprite).renderer.enabled; }

	[Fact]
	public void LoadingATrackBuildsTheRaceFromTheSavedChoices()
	{
		var s = Race(("ChosenCar", 1), ("ChosenCargo", 2), ("Car1EngineUpgrade", 2), ("Car1SuspensionUpgrade", 1), ("Car1TiresUpgrade", 3));
		// Only car 1 is active, and its trailer hangs from that car's body by the hinge.
		Assert.Equal(new[] { false, true, false, false }, Manager.ListOfPlayerCarGameObjects.Select(c => c.activeSelf));
		GameObject trailer = Session.Object("TrailerForCar1");
		Assert.True(trailer.activeSelf && !Session.Object("TrailerForCar0").activeSelf);
		Assert.Same(Body, EngineHost.ComponentsOf<HingeJoint>(trailer).Single().connectedBody);
		Assert.True(Session.Object("Cargos2ForTrailer").activeSelf);
		Assert.False(Session.Object("Cargos2").activeSelf || Session.Object("Cargos1ForTrailer").activeSelf);
		Assert.Equal(Car.transform.position.x - 4.1f, trailer.transform.position.x, 3);

		Assert.Equal("0", Stars());
		Assert.Equal("0", Distance());
		// The whole-distance counter reads 749 while the distance covered reads 0.
		Assert.Equal("749", Hud("DistanceWholeDigits", "1000", "100", "10", "1"));
		Assert.Equal("11", Hud("BoxDigits", "1", "2"));

		var car = Car.GetComponent<CarScript>();
		// Engine level 2 adds 2 x 1.05 to 175, giving 177.1. Tires level 3 add 3 x 0.00125 to
		// 0.018, giving 0.02175.
		Assert.Equal(175 + 2 * 1.05f, car.MotorTorque, 3);
		Assert.Equal(5500, car.WheelColliderFront.suspensionSpring.spring);
		Assert.Equal(50, car.WheelColliderRear.suspensionSpring.damper);
		Assert.Equal(0.018f + 3 * 0.00125f, car.WheelColliderRear.forwardFriction.stiffness, 5);
	}

	[Fact]
	public void CarWithoutTrailerCarriesItsCargoItself()
	{
		Race(("ChosenCar", 2), ("ChosenCargo", 3));
		Assert.True(Session.Object("Cargos3").activeSelf);
		Assert.False(Session.Object("TrailerForCar2").activeSelf || Session.Object("Cargos3ForTrailer").activeSelf);
	}

	[Fact]
	public void TheCarMovesOnlyAfterReadyAndGo()
	{
		var s = Race();
		s.Run(Gas);
		// Gas is held throughout. At 10 frames, Ready shows and the car stays at its -2.5 start.
		// At 50 frames, Go shows and the race has not begun. By 90 frames the car has moved.
		s.Frames(10);
		Assert.True(Visible("SpriteTextCheckpoint0Ready"));
		Assert.Equal(-2.5f, Car.transform.position.x, 3);
		s.Frames(40);
		Assert.True(Visible("SpriteTextCheckpoint0Go"));
		Assert.Equal(-2.5f, Car.transform.position.x, 3);
		Assert.False(LapTimeManagerScript.RaceStartedForPlayer);
		s.Frames(40);
		Assert.True(Car.transform.position.x > -2.4f);
		Assert.True(LapTimeManagerScript.RaceStartedForPlayer);
	}

	[Fact]
	public void GasDrivesTheBrakeStopsAndBacksUpAndLettingGoCoasts()
	{
		var s = Race();
		s.Frames(80);
		s.Run(Gas);
		s.Frames(150);
		Assert.True(Body.velocity.x > 10);
		Assert.InRange(Manager.StartTimeForTimer, 1.5f, 1.7f);
		// Distance is the car's x plus 3, truncated, so an x of 50 gives 53.
		Assert.Equal(((int)(Car.transform.position.x + 3)).ToString(), Distance());

		s.Run("release");
		s.Run(Brake);
		s.Frames(80);
		Assert.True(Body.velocity.x < 0);
		Assert.Contains("sound: AudioSourceBraking", s.Lines);

		s.Run("release");
		s.Run(Gas);
		s.Frames(100);
		s.Run("release");
		s.Frames(1);
		float speed = Body.velocity.x;
		s.Frames(50);
		// Coasting for 50 frames, which is 1 s, lowers the speed but keeps at least 80 percent of
		// it.
		Assert.InRange(Body.velocity.x, speed * 0.8f, speed * 0.999f);
	}

	[Fact]
	public void StarsCountOnceEachWithSoundAndParticlesAndTheTrailerCountsToo()
	{
		var s = Race();
		s.Frames(80);
		s.Run(Gas);
		s.Frames(480);
		// 480 frames of gas, which is 9.6 s, take the car to an x between 190 and 250, with three
		// stars collected worth 35 in all.
		Assert.True(Car.transform.position.x > 190 && Car.transform.position.x < 250);
		Assert.Equal(35, ImportantStaticLevelVariablesScript.CounterStar);
		Assert.Equal("35", Stars());
		Assert.Equal(3, s.Count("sound: AudioSourceStarCollected"));
		Assert.Contains("particles: Star20 emits 10", s.Lines);
		Assert.False(Session.Object("Star5").collider.enabled);

		// Star5 was already taken and its collider is off, so only Star50 at the trailer counts,
		// raising the total from 35 to 85.
		Session.Object("Star5").transform.position = Car.transform.position;
		GameObject star50 = Session.Object("Star50");
		star50.transform.position = Session.Object("TrailerForCar0").transform.position;
		s.Frames(2);
		Assert.Equal(85, ImportantStaticLevelVariablesScript.CounterStar);
	}

	[Fact]
	public void TheBarrelExplodesOnContact()
	{
		var s = Race();
		GameObject barrel = Session.Object("Barrel");
		barrel.transform.position = Car.transform.position;
		s.Frames(1);
		Assert.Contains("particles: Explosion emitting", s.Lines);
		Assert.Contains("sound: ExplosionSoundAudioSource", s.Lines);
		Assert.False(barrel.renderer.enabled || barrel.collider.enabled);
	}

	[Fact]
	public void ACrateThatTouchesTheRoadBreaksAndEndsTheRace()
	{
		var s = Race();
		s.Frames(5);
		Transform crate = Session.Object("Cargos0ForTrailer").transform.Find("Crate0");
		// At a y of 0.3 the crate reaches the road. The test expects the last box to be lost, the
		// box HUD to read 01, and the race to end at once.
		crate.position = new Vector3(crate.position.x, 0.3f, 0);
		s.Frames(1);
		Assert.Equal(0, ImportantStaticLevelVariablesScript.CounterBox);
		Assert.Equal("01", Hud("BoxDigits", "1", "2"));
		Assert.Contains("particles: ParticleEmit emitting", s.Lines);
		Assert.True(LapTimeManagerScript.LoadResultsSceneCalled);
		s.Frames(101);
		Assert.Contains("scene loaded: Results", s.Lines);
	}

	[Fact]
	public void CheckpointsShowTheirSignAndSaveTheCheckpointAndStars()
	{
		var s = Race();
		s.Frames(80);
		// The stars held when a checkpoint is crossed are saved as PreviousNumberOfStars: 40 at
		// 250 m, then 60 at 500 m.
		ImportantStaticLevelVariablesScript.CounterStar = 40;
		Car.transform.position = new Vector3(249, Car.transform.position.y, 0);
		s.Frames(1);
		Assert.True(Visible("SpriteTextCheckpoint250m"));
		Assert.Contains("sound: AudioSourceCheckpoint", s.Lines);
		Assert.Equal(1, ImportantStaticLevelVariablesScript.CounterCheckpoint);
		Assert.Equal(40, ImportantStaticLevelVariablesScript.PreviousNumberOfStars);

		ImportantStaticLevelVariablesScript.CounterStar = 60;
		Car.transform.position = new Vector3(499, Car.transform.position.y, 0);
		s.Frames(1);
		Assert.True(Visible("SpriteTextCheckpoint500m"));
		Assert.Equal(2, ImportantStaticLevelVariablesScript.CounterCheckpoint);
		Assert.Equal(1, ImportantStaticLevelVariablesScript.PreviousCheckpoint);
		Assert.Equal(60, ImportantStaticLevelVariablesScript.PreviousNumberOfStars);
	}

	[Fact]
	public void ARestartAtASavedCheckpointHoldsTheCarAndRestoresItsStars()
	{
		var s = new Session();
		// These are set after the init so the track starts as a restart from checkpoint 1 with 35
		// stars saved.
		ImportantStaticLevelVariablesScript.InitAllImportantVariables();
		ImportantStaticLevelVariablesScript.CounterCheckpoint = 1;
		ImportantStaticLevelVariablesScript.PreviousNumberOfStars = 35;
		s.Player.Start("0");
		s.Run(Gas);
		// Checkpoint 1 places the car at 247.5, which is 250 units past the -2.5 start of
		// checkpoint 0.
		Assert.Equal(247.5f, Car.transform.position.x, 3);
		s.Frames(20);
		Assert.Equal(35, ImportantStaticLevelVariablesScript.CounterStar);
		Assert.Equal(247.5f, Car.transform.position.x, 3);
		// A checkpoint restart shows no Ready sign, yet the car is held for at least 20 frames and
		// has moved by 80.
		Assert.False(Visible("SpriteTextCheckpoint0Ready"));
		s.Frames(60);
		Assert.True(Car.transform.position.x > 247.6f);
	}

	[Fact]
	public void CrossingTheFinishCompletesTheLevelAndTheResultsPay()
	{
		var s = Session.Start("Main");
		foreach (string button in new[] { "StyleButtonPlay", "StyleButtonNext", "StyleButtonNext", "MenuButtonLevelStyle" })
		{
			s.Click(button);
			s.Frames(1);
		}
		s.Run(Gas);
		Camera camera = Session.Object("Main Camera").camera;
		int frames = 0;
		// Gas is held in steps of 10 frames, stopping at 2100 frames (42 s). The finish must come
		// between 30 and 41 s.
		while (!LapTimeManagerScript.RaceFinishedForPlayer && frames < 2100) { s.Frames(10); frames += 10; }
		Assert.InRange(frames, 1500, 2050);
		s.Frames(55);
		Assert.True(LapTimeManagerScript.LevelCompleted);
		Assert.True(Visible("SpriteComplete"));
		// 55 frames after the finish is seen, the completion sprite shows with an x scale under
		// 12, and the camera has stopped following.
		Assert.True(Session.Object("SpriteComplete").transform.localScale.x < 12);
		float x = camera.transform.position.x;
		s.Frames(5);
		Assert.Equal(x, camera.transform.position.x);
		Assert.DoesNotContain("scene loaded: Results", s.Lines);
		// The results are still absent 60 frames after the loop stops. By 105 frames they have
		// loaded, after the interstitial.
		s.Frames(45);
		Assert.Contains("ad: interstitial shown", s.Lines);
		Assert.Contains("scene loaded: Results", s.Lines);
		Assert.Equal(0, PlayerPrefs.GetInt("HighestLevelPassed", -1));
		// The test writes this sum as 85 + 750 on an empty account, in line with the
		// stars-plus-distance pay that ResultsTests checks.
		Assert.Equal(85 + 750, PlayerPrefs.GetInt("Money", 0));
		Assert.DoesNotContain(s.Lines, l => l.StartsWith("exception"));
	}

	[Fact]
	public void PauseFreezesTimeAndSoundAndBackLoadsTheResults()
	{
		var s = Race();
		// A tap needs one frame with the finger down and one frame after the release.
		void TapPause()
		{
			s.Run("touch 738 56");
			s.Frames(1);
			s.Run("release");
			s.Frames(1);
		}
		s.Frames(80);
		TapPause();
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		float x = Car.transform.position.x;
		s.Run(Gas);
		s.Frames(20);
		// A timeScale of 0 makes deltaTime 0, so held gas moves nothing.
		Assert.Equal(x, Car.transform.position.x);
		s.Run("release");
		TapPause();
		s.Frames(1);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);

		s.Run(Gas);
		s.Frames(5);
		s.Run("release");
		s.Run(Brake);
		s.Frames(100);
		// Braking backs the car behind the start, so the distance goes negative.
		Assert.True(ImportantStaticLevelVariablesScript.CounterDistance < 0);
		s.Run("release");
		// This touch loads the results, which show 0 distance and pay 0, so a negative distance
		// does not take money away.
		s.Run("touch 58 56");
		s.Frames(2);
		Assert.Contains("scene loaded: Results", s.Lines);
		Assert.Equal("0", s.Number(156f));
		Assert.Equal(0, PlayerPrefs.GetInt("Money", -1));
		Assert.DoesNotContain(s.Lines, l => l.StartsWith("exception"));
	}

	[Fact]
	public void TheSceneryFollowsTheCarEveryFrame()
	{
		var s = Race(("ChosenCar", 3));
		s.Frames(80);
		s.Run(Gas);
		Quaternion starTurn = Session.Object("Star5").transform.rotation;
		s.Frames(100);
		Vector3 car = Car.transform.position;
		// The camera leads the car by 2.5 units, and the moon sits 7.5 above the car and ahead of
		// it.
		Assert.Equal(car.x + 2.5f, Session.Object("Main Camera").transform.position.x, 3);
		Transform moon = Session.Object("Moon").transform;
		Assert.Equal(car.y + 7.5f, moon.position.y, 3);
		Assert.True(moon.position.x > car.x);
		Transform wheel = Car.transform.Find("WheelFront");
		// The wheel sprite rests at a y of 0.5 and follows its collider's x to one decimal, with
		// the shock at the same local x.
		Assert.Equal(0.5f, wheel.position.y, 3);
		Assert.Equal(Car.transform.Find("WheelColliderFront").position.x, wheel.position.x, 1);
		Assert.Equal(wheel.localPosition.x, Car.transform.Find("ShockFront").localPosition.x, 3);
		Assert.NotEqual(starTurn.y, Session.Object("Star5").transform.rotation.y);
		Assert.Equal(500, Session.Object("CarAI0").rigidbody.mass);
		// The rival weighs 500, and the waypoints are named 0, 1 and 2 in order.
		Assert.Equal(new[] { "0", "1", "2" }, WaypointsScript.ListOfWaypoints.Select(t => t.name));
		Assert.DoesNotContain(s.Lines, l => l.StartsWith("exception"));
	}
}

public class RaceRuleTests
{
	[Fact]
	public void CountersShowOnlyTheirDigitsWithoutLeadingZeros()
	{
		var s = Session.Start("0");
		s.Frames(80);
		LapTimeManagerScript.RaceStartedForPlayer = true;
		ImportantStaticLevelVariablesScript.CounterStar = 305;
		s.Frames(1);
		Transform stars = Session.Object("GUITextures").transform.Find("StarDigits");
		// A place with no active digit reads "-", so 305 gives --305, and 1040 keeps its inner
		// zero as -1040.
		string Shown(string place) => stars.Find(place).Cast<Transform>().FirstOrDefault(t => t.gameObject.activeSelf)?.name ?? "-";
		Assert.Equal("--305", Shown("10000") + Shown("1000") + Shown("100") + Shown("10") + Shown("1"));
		ImportantStaticLevelVariablesScript.CounterStar = 1040;
		s.Frames(1);
		Assert.Equal("-1040", Shown("10000") + Shown("1000") + Shown("100") + Shown("10") + Shown("1"));

		LapTimeManagerScript manager = Session.Find<LapTimeManagerScript>();
		string Distance(float x)
		{
			manager.ChosenCarObject.transform.position = new Vector3(x, 0.9f, 0);
			s.Frames(1);
			return RaceTests.Distance();
		}
		// Distance is x plus 3, truncated: 50 gives 53, 97 gives 100, and 96 gives 99.
		Assert.Equal("53", Distance(50));
		Assert.Equal("100", Distance(97));
		Assert.Equal("99", Distance(96));
		// At an x of -40 the count is -37, but the HUD and CounterValueForDistance stay at 0.
		Assert.Equal("0", Distance(-40));
		Assert.Equal(-37, ImportantStaticLevelVariablesScript.CounterDistance);
		Assert.Equal(0, manager.CounterValueForDistance);

		Assert.Equal("1293", Distance(1290));
		// Rebuilding the whole-distance HUD after a run at 1293 still gives 749.
		manager.UpdateDistanceWholeDigits();
		Assert.Equal("749", RaceTests.Hud("DistanceWholeDigits", "1000", "100", "10", "1"));
	}

	[Fact]
	public void TheRivalCarsThrottleFreesTheBrakesOfAStop()
	{
		var s = Session.Start("0");
		var rival = Session.Find<CarAIScript>();
		rival.Stop = true;
		// One frame with Stop set, followed by one frame with Up set, must leave the brake torque
		// of both wheels at 0.
		s.Frames(1);
		rival.Stop = false;
		rival.Up = true;
		s.Frames(1);
		Assert.Equal(0, rival.WheelColliderFront.brakeTorque);
		Assert.Equal(0, rival.WheelColliderRear.brakeTorque);
	}

	[Fact]
	public void TheInterstitialShowsEverySecondRaceThenEveryFourth()
	{
		var s = Session.Start("0");
		LapTimeManagerScript manager = Session.Find<LapTimeManagerScript>();
		// Thirteen calls request an ad on calls 0, 2, 4, 6, 8 and 12, which is every second call
		// and then every fourth.
		var shownAt = Enumerable.Range(0, 13).Where(race =>
		{
			int before = s.Count("ad: interstitial requested");
			manager.ShowInterstitial();
			return s.Count("ad: interstitial requested") > before;
		});
		Assert.Equal(new[] { 0, 2, 4, 6, 8, 12 }, shownAt);
	}

	[Fact]
	public void OffAndroidTheKeyboardDrivesAndTouchesAreIgnored()
	{
		var s = Session.Start("0");
		// On LinuxPlayer, the gas touch leaves the car at -2.5, while a Vertical axis of 1 drives
		// it and starts the race.
		Application.platform = RuntimePlatform.LinuxPlayer;
		s.Frames(80);
		Transform car = Session.Find<LapTimeManagerScript>().ChosenCarObject.transform;
		s.Run("touch 690 425");
		s.Frames(20);
		Assert.Equal(-2.5f, car.position.x, 3);
		EngineHost.SetAxis("Vertical", 1);
		s.Frames(20);
		Assert.True(car.position.x > -2);
		Assert.True(LapTimeManagerScript.RaceStartedForPlayer);
		EngineHost.SetAxis("Vertical", 0);
	}

	[Fact]
	public void TheBikeTurnsItsWheelMotorsByTheKeyboardOffAndroid()
	{
		var s = Session.Start("0");
		Application.platform = RuntimePlatform.LinuxPlayer;
		var bike = Session.Find<BmxScript>();
		EngineHost.SetAxis("Vertical", -1);
		s.Frames(1);
		// An axis of -1 sets the rear motor to -250. One frame with the axis at 0 then leaves
		// -237.5, not 0.
		Assert.Equal(-250, bike.WheelJoint2DRear.motor.motorSpeed);
		EngineHost.SetAxis("Vertical", 0);
		s.Frames(1);
		Assert.Equal(-237.5f, bike.WheelJoint2DRear.motor.motorSpeed);
	}
}
