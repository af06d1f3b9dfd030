/*
 * Checks the main menu: its four buttons, the fade-in of the menu music, the ads, the credits
 * window, the click sound, and that one music object lasts across scene loads.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void StartShowsTheButtonsFadesTheMusicInAndSetsUpTheAds()
	{
		var s = Session.Start("Main");
		foreach (string button in new[] { "StyleButtonPlay", "StyleButtonRate", "StyleButtonCredits", "StyleButtonQuit" })
			Assert.NotNull(s.Gui("Button", button));
		Assert.Equal(1, s.Count("sound: AudioSourceMenuBackgroundMusic"));
		Assert.Equal(1, s.Count("ad: banner created (smartBanner, BottomCenter)"));
		AudioSource music = JukeboxScript.instance.AudioSourceMenuBackgroundMusic;
		s.Frames(100);
		// A frame is 0.02 s, so 100 frames are 2 s and the volume should be near 0.1. By 400
		// frames, which is 8 s, it holds at 0.3.
		Assert.InRange(music.volume, 0.09f, 0.12f);
		s.Frames(300);
		Assert.InRange(music.volume, 0.299f, 0.302f);

		// Back on the menu later in the same run, no second interstitial is requested.
		Application.LoadLevel("Main");
		s.Frames(1);
		Assert.Equal(1, s.Count("ad: interstitial requested"));
	}

	[Fact]
	public void PlayLoadsTheCarShop()
	{
		var s = Session.Start("Main");
		s.Click("StyleButtonPlay");
		Assert.Contains("scene loaded: SelectCar", s.Lines);
	}

	[Fact]
	public void RateOpensTheStoreAndRemembersIt()
	{
		var s = Session.Start("Main");
		s.Click("StyleButtonRate");
		Assert.Contains("open url: " + MainScript.RateAddress, s.Lines);
		Assert.Equal(1, PlayerPrefs.GetInt("RateButtonIsPressed", 0));
	}

	[Fact]
	public void CreditsOpenAWindowThatItsButtonCloses()
	{
		var s = Session.Start("Main");
		s.Click("StyleButtonCredits");
		s.Frames(1);
		Assert.Contains("Telnevo", s.Gui("Label", "SkinCreditsWindow.label").Text);
		s.Click("SkinCreditsWindow.button");
		s.Frames(1);
		Assert.Null(s.Gui("Window", "SkinCreditsWindow.window"));
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		var s = Session.Start("Main");
		s.Click("StyleButtonQuit");
		Assert.True(s.Player.Finished);
	}

	[Fact]
	public void TheCrossPromotionAdChangesEveryFourSecondsAndOpensTheGameItShows()
	{
		var s = Session.Start("Main");
		string Shown() => EngineHost.LastGuiPass.First(c => c.Name.StartsWith("ListOfMyAd1Images")).Name;
		string before = Shown();
		// 190 frames are 3.8 s and keep the same picture. 20 more frames reach 4.2 s and move the
		// index up by one, wrapping after 6 pictures.
		s.Frames(190);
		Assert.Equal(before, Shown());
		s.Frames(20);
		string after = Shown();
		// The index is read as the single digit after the bracket, which covers indexes 0 to 5.
		int index = int.Parse(after.Substring("ListOfMyAd1Images[".Length, 1));
		Assert.Equal((int.Parse(before.Substring("ListOfMyAd1Images[".Length, 1)) + 1) % 6, index);

		GuiRecord ad = EngineHost.LastGuiPass.First(c => c.Kind == "Button" && c.Name == "StyleButtonEmpty");
		// The click lands 5 pixels inside the ad button's rectangle, so the address opened must
		// belong to the picture just shown.
		s.Run("click " + (ad.Rect.x + 5) + " " + (ad.Rect.y + 5));
		var main = Session.Find<MainScript>();
		Assert.Equal("open url: " + main.ListOfMyAd1GameAddresses[index], s.Lines.Last());
	}

	[Fact]
	public void ClicksSoundOnlyWhileSoundEffectsAreOn()
	{
		var s = Session.Start("Main", ("SFX", 0));
		s.Click("StyleButtonCredits");
		Assert.Equal(0, s.Count("sound: ClickSoundAudioSource"));
		// The SFX setting is read at each click, so changing it while the screen is open takes
		// effect on the next click.
		PlayerPrefs.SetInt("SFX", 1);
		s.Click("StyleButtonCredits");
		Assert.Equal(1, s.Count("sound: ClickSoundAudioSource"));
	}

	[Fact]
	public void OneMenuMusicLivesAcrossSceneLoads()
	{
		var s = Session.Start("Main");
		JukeboxScript first = JukeboxScript.instance;
		s.Click("StyleButtonPlay");
		s.Frames(1);
		Assert.Same(first, JukeboxScript.instance);
		// After the load, exactly one object in the scene holds the music component.
		Assert.Single(EngineHost.Objects, g => EngineHost.ComponentsOf<JukeboxScript>(g).Any());
		Assert.True(first.AudioSourceMenuBackgroundMusic.isPlaying);
		// After the load, the fade still ends at 0.3.
		s.Frames(400);
		Assert.InRange(first.AudioSourceMenuBackgroundMusic.volume, 0.299f, 0.302f);
	}
}
