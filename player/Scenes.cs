// The scene table. The scene files are not available, so each scene is built here in its plainest
// form: the objects that hold the game's scripts and the inspector values those scripts read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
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
	/// The generic fill: each public field of the script that is still empty gets a GUIStyle or
	/// GUISkin named after the field, a blank texture named after it, or an AudioSource, GUITexture
	/// or ParticleEmitter on a child object named after it (the menu music loops).
	/// </summary>
	static void Fill(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(script) != null) continue;
			Type type = field.FieldType;
			object value = null;
			if (type == typeof(GUIStyle)) value = new GUIStyle { name = field.Name };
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
}

public static partial class Scenes
{
	static bool Track() { return false; }
}
