// The short start of the game here: it plays the engine's host part. It loads the first scene,
// runs frames and reads one command a line (frames N, click X Y, touch X Y, release, screen, quit)
// until quit, the end of input, or the game's Application.Quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public sealed class Player
{
	readonly Action<string> output;
	bool quit;

	public Player(Action<string> output)
	{
		this.output = output;
		EngineHost.Reset();
		EngineHost.Output = output;
		EngineHost.SceneLoader = Scenes.Build;
	}

	public bool Finished { get { return quit || EngineHost.QuitRequested; } }

	/// <summary>Loads the first scene and runs its first frame.</summary>
	public void Start(string scene)
	{
		EngineHost.LoadScene(scene);
		Frames(1);
	}

	public void Frames(int count)
	{
		for (int i = 0; i < count && !EngineHost.QuitRequested; i++) EngineHost.Step();
	}

	public void Execute(string line)
	{
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			switch (words[0])
			{
				case "frames": Frames(int.Parse(words[1], CultureInfo.InvariantCulture)); break;
				case "click":
					EngineHost.Click(Number(words[1]), Number(words[2]));
					Frames(1);
					break;
				case "touch": EngineHost.Touch(Number(words[1]), Number(words[2])); break;
				case "release": EngineHost.Release(); break;
				case "screen": Screen(); break;
				case "quit": quit = true; break;
				default: output("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
		{
			output("bad command: " + line);
		}
		catch (Exception e)
		{
			output("exception: " + e);
		}
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	/// <summary>The last GUI pass, then every active, enabled GUITexture that shows something, and GUIText.</summary>
	void Screen()
	{
		foreach (GuiRecord call in EngineHost.LastGuiPass) output("gui " + call);
		foreach (GameObject go in EngineHost.Objects.Where(g => g.activeInHierarchy))
		{
			foreach (GUITexture t in EngineHost.ComponentsOf<GUITexture>(go).Where(t => t.enabled && (t.texture != null || t.pixelInset.width > 0)))
			{
				Rect r = t.ScreenRect;
				output("texture " + Path(go) + " " + new Rect(r.x, UnityEngine.Screen.height - r.y - r.height, r.width, r.height) + " " + (t.texture == null ? "(no texture)" : t.texture.name));
			}
			foreach (GUIText t in EngineHost.ComponentsOf<GUIText>(go).Where(t => t.enabled))
				output("text " + Path(go) + " \"" + t.text + "\"");
		}
	}

	static string Path(GameObject go) { return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name; }

	public static int Main(string[] args)
	{
		var player = new Player(Console.WriteLine);
		player.Start(args.Length > 0 ? args[0] : "Main");
		string line;
		while (!player.Finished && (line = Console.ReadLine()) != null) player.Execute(line);
		return 0;
	}
}
