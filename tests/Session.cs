// Test helper: one run of the player, as a user would start it, with its prefs in a temporary
// file. Each session starts the game's static state as a new process would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Session
{
	static readonly List<(FieldInfo, object)> initialStatics = typeof(MainScript).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null))).ToList();

	/// <summary>The prefs files of the last test run; an earlier run's are removed.</summary>
	static readonly string prefsFolder = Path.Combine(Path.GetTempPath(), "game-tests-prefs");

	static Session()
	{
		if (Directory.Exists(prefsFolder)) Directory.Delete(prefsFolder, true);
		Directory.CreateDirectory(prefsFolder);
	}

	public readonly List<string> Lines = new List<string>();
	public Player Player { get; private set; }

	/// <summary>A new prefs file holding the given ints and strings; the scene is not loaded yet.</summary>
	public Session(params (string key, object value)[] prefs)
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(prefsFolder, Guid.NewGuid() + ".txt"));
		NewProcess();
		foreach (var (key, value) in prefs)
			if (value is int n) PlayerPrefs.SetInt(key, n); else PlayerPrefs.SetString(key, (string)value);
	}

	/// <summary>The player started again, as a new process, on the same prefs file.</summary>
	public void Restart(string scene)
	{
		NewProcess();
		Player.Start(scene);
	}

	void NewProcess()
	{
		foreach (var (field, value) in initialStatics) field.SetValue(null, value);
		Application.platform = RuntimePlatform.Android;
		Player = new Player(Lines.Add);
	}

	public static Session Start(string scene, params (string key, object value)[] prefs)
	{
		var session = new Session(prefs);
		session.Player.Start(scene);
		return session;
	}

	public void Run(string command) { Player.Execute(command); }

	public void Frames(int count) { Run("frames " + count); }

	/// <summary>The last GUI pass's call of that kind and style or texture name.</summary>
	public GuiRecord Gui(string kind, string name)
	{
		return EngineHost.LastGuiPass.FirstOrDefault(c => c.Kind == kind && (c.Name == name || c.Name.StartsWith(name + "[")));
	}

	/// <summary>Taps the middle of the (n-th) button drawn with that style.</summary>
	public void Click(string style, int n = 0)
	{
		GuiRecord button = EngineHost.LastGuiPass.Where(c => c.Kind == "Button" && (c.Name == style || c.Name.StartsWith(style + "["))).Skip(n).FirstOrDefault();
		Assert.True(button != null, "no button " + style + " on screen");
		Run("click " + (button.Rect.x + button.Rect.width / 2) + " " + (button.Rect.y + button.Rect.height / 2));
	}

	/// <summary>The number drawn in digit textures whose top edge is at that screen height.</summary>
	public string Number(float top)
	{
		return string.Concat(EngineHost.LastGuiPass.Where(c => c.Kind == "DrawTexture" && c.Name.Length == 9 && c.Name.StartsWith("Numbers/") && Math.Abs(c.Rect.y - top) < 1)
			.OrderBy(c => c.Rect.x).Select(c => c.Name.Substring("Numbers/".Length)));
	}

	public bool Drawn(string texture) { return Gui("DrawTexture", texture) != null; }

	public int Count(string line) { return Lines.Count(l => l == line); }

	/// <summary>Lines printed since the mark.</summary>
	public List<string> Since(int mark) { return Lines.Skip(mark).ToList(); }

	public static T Find<T>() where T : Component
	{
		return EngineHost.Objects.SelectMany(EngineHost.ComponentsOf<T>).FirstOrDefault();
	}

	public static GameObject Object(string name) { return EngineHost.Objects.FirstOrDefault(g => g.name == name); }
}
