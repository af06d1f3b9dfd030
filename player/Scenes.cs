// The scene table. The scene files are not available, so each scene is built here in its plainest
// form: the objects that hold the game's scripts and the inspector values those scripts read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>Builds the named scene; false for a name the table does not hold.</summary>
	public static bool Build(string name)
	{
		switch (name)
		{
			case "Main":
				Jukebox();
				var main = Place<MainScript>("MainScript");
				Textures(main, "ListOfMyAd1Images", 6);
				Textures(main, "ListOfMyAd2Images", 3);
				main.ListOfMyAd2GameAddresses = Enumerable.Range(0, 3).Select(i => "market://details?id=ad2.game" + i).ToList();
				return true;
			case "Options":
				Jukebox();
				Place<OptionsScript>("OptionsScript");
				return true;
			case "PreSelectLevel":
				Jukebox();
				Textures(Place<PreSelectLevelScript>("PreSelectLevelScript"), "ListOfMyAdImages", 3);
				return true;
			case "SelectRaceType":
				Jukebox();
				Place<SelectRaceTypeScript>("SelectRaceTypeScript");
				return true;
			case "SelectCar":
				Jukebox();
				Place<SelectCarScript>("SelectCarScript");
				return true;
			case "SelectCargo":
				Jukebox();
				Place<SelectCargoScript>("SelectCargoScript");
				return true;
			case "Upgrades":
				Jukebox();
				var upgrades = Place<UpgradesScript>("UpgradesScript");
				upgrades.ListOfNumberTextures = Digits();
				Textures(upgrades, "ListOfEngineTextures", 5);
				Textures(upgrades, "ListOfSuspensionTextures", 5);
				Textures(upgrades, "ListOfTiresTextures", 5);
				Textures(upgrades, "ListOfInfoTextures", 3);
				upgrades.ArrayOfCars = Cars();
				return true;
			case "SelectLevel":
			case "SelectCareerLevel":
				Jukebox();
				var levels = Place<SelectLevelScript>("SelectLevelScript");
				Textures(levels, "ListOfLevelImages", 15);
				Textures(levels, "ListOfOkSignTextures", 2);
				return true;
			case "SelectMoreLevel":
				Jukebox();
				var more = Place<SelectMoreLevelScript>("SelectMoreLevelScript");
				Textures(more, "ListOfLevelImages", 4);
				Textures(more, "ListOfRatingStarsTextures", 4);
				return true;
			case "SingleRace":
				Jukebox();
				Garage(Place<SingleRaceScript>("SingleRaceScript"));
				return true;
			case "Career":
				Jukebox();
				Garage(Place<CareerScript>("CareerScript"));
				return true;
			case "SelectTrack":
				Jukebox();
				var tracks = Place<SelectTrackScript>("SelectTrackScript");
				Textures(tracks, "ListOfTrackTextures", 15);
				Textures(tracks, "ListOfInfoBoardTextures", 3);
				Textures(tracks, "ListOfLockTextures", 2);
				Textures(tracks, "ListOfInfoTextures", 2);
				return true;
			case "Results":
				Jukebox();
				var results = Place<ResultsScript>("ResultsScript");
				Textures(results, "ListOfRankingStarsTextures", 4);
				Textures(results, "ListOfResultTextures", 2);
				return true;
		}
		return int.TryParse(name, out int track) && track >= 0 && track <= 19 && Track();
	}

	/// <summary>The menu music; the script keeps one copy alive across scenes.</summary>
	static void Jukebox()
	{
		Place<JukeboxScript>("Jukebox").AudioSourceMenuBackgroundMusic.volume = 0;
	}

	/// <summary>The single race and career screens share their values.</summary>
	static void Garage(MonoBehaviour screen)
	{
		Set(screen, "ArrayOfCars", Cars());
		Textures(screen, "ListOfCarPriceTextures", 4);
		Textures(screen, "ListOfLockTextures", 2);
		Set(screen, "ListOfNumberTextures", Digits());
		Textures(screen, "ListOfInfoTextures", 5);
	}

	static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }

	/// <summary>Four inactive car models, "Car0" to "Car3".</summary>
	static GameObject[] Cars()
	{
		return Enumerable.Range(0, 4).Select(i =>
		{
			var car = new GameObject("Car" + i);
			car.SetActive(false);
			return car;
		}).ToArray();
	}

	/// <summary>Fills a list field of the script with blank textures named after it.</summary>
	static void Textures(MonoBehaviour script, string field, int count)
	{
		var list = (System.Collections.IList)Activator.CreateInstance(script.GetType().GetField(field).FieldType);
		for (int i = 0; i < count; i++) list.Add(new Texture2D { name = field + "[" + i + "]" });
		Set(script, field, list);
	}

	/// <summary>The digit art 0 to 9, the same textures the scripts load themselves.</summary>
	static List<Texture2D> Digits()
	{
		return Enumerable.Range(0, 10).Select(i => (Texture2D)Resources.Load("Numbers/" + i, typeof(Texture2D))).ToList();
	}

	/// <summary>A new object holding the script, with its empty inspector fields filled.</summary>
	static T Place<T>(string objectName) where T : MonoBehaviour
	{
		T script = new GameObject(objectName).AddComponent<T>();
		Fill(script);
		return script;
	}

	/// <summary>
	/// The generic fill: each public field of the script that is still empty gets an empty list (as
	/// Unity's serializer gives), a GUIStyle or GUISkin named after the field, a blank texture named
	/// after it, or an AudioSource, GUITexture or ParticleEmitter on a child object named after it
	/// (the menu music loops).
	/// </summary>
	static void Fill(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(script) != null) continue;
			Type type = field.FieldType;
			object value = null;
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(type);
			else if (type == typeof(GUIStyle)) value = new GUIStyle { name = field.Name };
			else if (type == typeof(GUISkin)) value = Skin(field.Name);
			else if (type == typeof(Texture) || type == typeof(Texture2D)) value = new Texture2D { name = field.Name };
			else if (type == typeof(AudioSource) || type == typeof(GUITexture) || type == typeof(ParticleEmitter))
			{
				Component c = Child(script.gameObject, field.Name).AddComponent(type);
				if (c is AudioSource music && field.Name == "AudioSourceMenuBackgroundMusic") music.loop = true;
				value = c;
			}
			if (value != null) field.SetValue(script, value);
		}
	}

	static GUISkin Skin(string name)
	{
		var skin = new GUISkin { name = name };
		skin.label.name = name + ".label";
		skin.button.name = name + ".button";
		skin.window.name = name + ".window";
		return skin;
	}

	static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
	// ---- track scenes -------------------------------------------------------------------------
	// Side view: x along the road (start at 0, checkpoints at 250 and 500, finish at 750), y up,
	// the road's top at y 0. Masses and sizes let a held gas pedal reach the finish in about 2000
	// frames.

	const float RideHeight = 0.9f;

	/// <summary>The same layout for every track number.</summary>
	static bool Track()
	{
		var manager = Place<LapTimeManagerScript>("LapTimeManager");
		Box(manager.gameObject, 750, 1, 6, true);

		var camera = Place<CameraScript>("Main Camera");
		camera.gameObject.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);

		var touch = Place<TouchInputScript>("TouchInput");
		Pedal(touch, "ButtonBrake", 0, 0);
		Pedal(touch, "ButtonGas", 0, 0);
		Pedal(touch, "ButtonBack", 0.01f, 0.78f);
		Pedal(touch, "ButtonPause", 0.86f, 0.78f);

		var cars = Enumerable.Range(0, 4).Select(Car).ToList();
		manager.ListOfPlayerCarGameObjects = cars;
		SpriteRenderer go250 = new GameObject("SpriteTextCheckpoint250mGo").AddComponent<SpriteRenderer>();
		SpriteRenderer go500 = new GameObject("SpriteTextCheckpoint500mGo").AddComponent<SpriteRenderer>();
		foreach (CarScript car in cars.Select(c => c.GetComponent<CarScript>()))
		{
			car.Checkpoint1TextGoGameObject = go250.gameObject;
			car.Checkpoint1GoSpriteRenderer = go250;
			car.Checkpoint2TextGoGameObject = go500.gameObject;
			car.Checkpoint2GoSpriteRenderer = go500;
		}
		var trailers = new Dictionary<int, GameObject>();
		foreach (int i in new[] { 0, 1, 3 }) trailers[i] = Trailer(i);

		// The crates rest on whichever car and trailer are chosen; here they are hinged to them.
		int chosen = PlayerPrefs.GetInt("ChosenCar", 0);
		int items = PlayerPrefs.GetInt("ChosenCargoNumberOfItems", 1);
		for (int n = 0; n < 4; n++)
		{
			Cargo("Cargos" + n, cars[chosen].rigidbody, items);
			Cargo("Cargos" + n + "ForTrailer", trailers.TryGetValue(chosen, out GameObject t) ? t.rigidbody : null, items);
		}

		Trigger("Checkpoint0", "Checkpoint0", 0, 10);
		Trigger("Checkpoint1", "Checkpoint1", 250, 8);
		Trigger("Checkpoint2", "Checkpoint2", 500, 8);
		Trigger("LineFinish", "Finish", 750, 1).AddComponent<FinishLineScript>();
		Trigger("StartLine", "Untagged", 0, 1).AddComponent<StartLineScript>();
		Trigger("LineIntermediate1", "Untagged", 250, 1).AddComponent<LineIntermediate1Script>();
		Trigger("LineIntermediate2", "Untagged", 500, 1).AddComponent<LineIntermediate2Script>();
		Trigger("RandomStartTorque", "Untagged", 20, 1).AddComponent<RandomStartTorqueScript>();

		var road = Place<RoadScript>("Road");
		road.tag = "Road";
		Box(road.gameObject, 400, 1000, 2, false).center = new Vector3(0, -1 - RideHeight, 0);

		int[] values = { 5, 10, 20, 50 };
		float[] places = { 60, 120, 180, 300 };
		for (int i = 0; i < 4; i++)
		{
			GameObject star = Trigger("Star" + values[i], "Star" + values[i], places[i], 1);
			star.AddComponent<ParticleEmitter>();
			star.AddComponent<Renderer>();
			star.AddComponent<RotatingScript>();
		}

		var barrel = Place<BarrelExplosionScript>("Barrel");
		Box(barrel.gameObject, 400, 1, 1.2f, false).center = new Vector3(0, 0.6f - RideHeight, 0);
		barrel.gameObject.AddComponent<Renderer>();

		Place<MoonScript>("Moon").transform.position = new Vector3(0, 8, 5);
		Place<PropelliScript>("Propeller");
		var nitro = Place<NitroScript>("Nitro");
		nitro.NitroHolder = nitro.transform;
		Place<CoinBoostScript>("Coin");
		Place<CircleScript>("Circle").gameObject.AddComponent<Rigidbody>();
		Place<CarAIColliderScript>("CarAICollider");
		Place<CarAIColliderScript2>("CarAICollider2");
		Place<BikerRagdollScript>("BikerRagdoll");
		Rival();
		Bike();

		var waypoints = Place<WaypointsScript>("Waypoints");
		for (int i = 0; i < 3; i++) Child(waypoints.gameObject, i.ToString()).transform.position = new Vector3(100 + 200 * i, RideHeight, 0);
		return true;
	}

	/// <summary>A box collider on the object, placed at x and the cars' ride height.</summary>
	static Collider Box(GameObject go, float x, float width, float height, bool trigger)
	{
		go.transform.position = new Vector3(x, RideHeight, 0);
		Collider box = go.AddComponent<Collider>();
		box.size = new Vector3(width, height, 1);
		box.isTrigger = trigger;
		return box;
	}

	static GameObject Trigger(string name, string tag, float x, float width)
	{
		var go = new GameObject(name) { tag = tag };
		Box(go, x, width, 6, true);
		return go;
	}

	/// <summary>A touch button: 100 x 100 pixels authored, at a place on the screen (0..1).</summary>
	static void Pedal(TouchInputScript touch, string name, float x, float y)
	{
		GUITexture button = Child(touch.gameObject, name).AddComponent<GUITexture>();
		button.pixelInset = new Rect(0, 0, 100, 100);
		button.transform.position = new Vector3(x, y, 0);
		button.texture = new Texture2D { name = name };
	}

	static GameObject Car(int number)
	{
		var car = Place<CarScript>("Car" + number);
		car.tag = "Player";
		Rigidbody body = car.gameObject.AddComponent<Rigidbody>();
		body.mass = 70;
		Box(car.gameObject, -2.5f, 4, 1.9f, false);
		Wheel(car.gameObject, "Front", 1.3f);
		Wheel(car.gameObject, "Rear", -1.3f);
		Child(car.gameObject, "ShockFront").AddComponent<ShockFrontScript>();
		Child(car.gameObject, "ShockRear").AddComponent<ShockRearScript>();
		car.gameObject.SetActive(false);
		return car.gameObject;
	}

	static void Wheel(GameObject car, string end, float x)
	{
		Child(car, "WheelCollider" + end).AddComponent<WheelCollider>().transform.localPosition = new Vector3(x, -0.4f, 0);
		GameObject visual = Child(car, "Wheel" + end);
		if (end == "Front") visual.AddComponent<WheelAlignmentFrontScript>(); else visual.AddComponent<WheelAlignmentRearScript>();
	}

	static GameObject Trailer(int number)
	{
		var trailer = Place<TrailerScript>("TrailerForCar" + number);
		trailer.gameObject.AddComponent<Rigidbody>();
		Box(trailer.gameObject, -6.5f, 3, 1.9f, false);
		WheelCollider wheel = Child(trailer.gameObject, "WheelColliderTrailerForCar" + number).AddComponent<WheelCollider>();
		wheel.transform.localPosition = new Vector3(0, -0.4f, 0);
		Child(trailer.gameObject, "WheelTrailerForCar" + number).AddComponent<WheelAlignmentTrailerScript>().CorrespondingCollider = wheel;
		return trailer.gameObject;
	}

	/// <summary>A cargo group of crates (their particles come from the fill), held above its carrier by a hinge.</summary>
	static void Cargo(string name, Rigidbody carrier, int items)
	{
		var group = new GameObject(name);
		group.AddComponent<Rigidbody>();
		HingeJoint hinge = group.AddComponent<HingeJoint>();
		hinge.connectedBody = carrier;
		hinge.autoConfigureConnectedAnchor = false;
		hinge.connectedAnchor = new Vector3(0, 1.4f, 0);
		for (int i = 0; i < items; i++)
		{
			var crate = Place<CargoScript>("Crate" + i);
			crate.transform.parent = group.transform;
			crate.transform.localPosition = new Vector3(0.9f * i - 0.45f * (items - 1), 0, 0);
			crate.gameObject.AddComponent<Collider>().size = new Vector3(0.8f, 0.8f, 1);
			Child(crate.gameObject, "Sprite").AddComponent<SpriteRenderer>();
		}
	}

	/// <summary>The rival car with the parts its script looks up by name.</summary>
	static void Rival()
	{
		var rival = Place<CarAIScript>("CarAI0");
		rival.gameObject.AddComponent<Rigidbody>();
		Box(rival.gameObject, 10, 4, 1.9f, false);
		foreach (string part in new[] { "BodyCarAI", "HeadCarAI" }) Child(rival.gameObject, part).AddComponent<Rigidbody>();
		foreach (string part in new[] { "WheelDustFrontCarAI", "WheelDustRearCarAI" }) Child(rival.gameObject, part).AddComponent<ParticleEmitter>();
		Child(rival.gameObject, "BikerCarAI");
		Child(rival.gameObject, "WheelColliderFrontCarAI").AddComponent<WheelCollider>().transform.localPosition = new Vector3(1.3f, -0.4f, 0);
		Child(rival.gameObject, "WheelColliderRearCarAI").AddComponent<WheelCollider>().transform.localPosition = new Vector3(-1.3f, -0.4f, 0);
		Child(rival.gameObject, "WheelFrontCarAI").AddComponent<WheelAlignmentFrontCarAIScript>();
		Child(rival.gameObject, "WheelRearCarAI").AddComponent<WheelAlignmentRearCarAIScript>();
		Child(rival.gameObject, "ShockFrontCarAI").AddComponent<ShockFrontCarAI>();
		Child(rival.gameObject, "ShockRearCarAI").AddComponent<ShockRearCarAI>();
	}

	static void Bike()
	{
		var bike = Place<BmxScript>("Bmx");
		bike.gameObject.AddComponent<Rigidbody2D>();
		bike.transform.position = new Vector3(30, RideHeight, 2);
		bike.WheelJoint2DFront = Child(bike.gameObject, "WheelFront2D").AddComponent<WheelJoint2D>();
		bike.WheelJoint2DRear = Child(bike.gameObject, "WheelRear2D").AddComponent<WheelJoint2D>();
	}
}
