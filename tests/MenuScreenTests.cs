/*
 * Checks the options switches for music and sound, the buttons and ad on the level and race-type
 * menus, and when the interstitial is shown. Each switch saves 0 or 1 as soon as it is clicked.
 * After a restart, each button draws its picture from the saved value.
 */
using UnityEngine;
using Xunit;

public class OptionsTests
{
	[Fact]
	public void MusicButtonSwitchesTheSettingThePictureAndTheMusic()
	{
		var s = Session.Start("Options");
		// The music is started first, so switching it off visibly stops it.
		JukeboxScript.instance.Play();
		s.Click("StyleButtonMusic");
		Assert.Equal(0, PlayerPrefs.GetInt("MusicOn", 1));
		s.Frames(1);
		Assert.Equal("StyleButtonMusic[TextureOffImage]", s.Gui("Button", "StyleButtonMusic").Name);
		Assert.False(JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying);

		s.Click("StyleButtonMusic");
		Assert.Equal(1, PlayerPrefs.GetInt("MusicOn", 0));
		Assert.True(JukeboxScript.instance.AudioSourceMenuBackgroundMusic.isPlaying);
	}

	[Fact]
	public void BothSettingsAreStillThereAfterARestart()
	{
		var s = Session.Start("Options");
		s.Click("StyleButtonMusic");
		s.Click("StyleButtonSound");
		Assert.Equal(0, PlayerPrefs.GetInt("SFX", 1));

		// The restarted screen has only the saved settings to draw from.
		s.Restart("Options");
		Assert.Equal("StyleButtonMusic[TextureOffImage]", s.Gui("Button", "StyleButtonMusic").Name);
		Assert.Equal("StyleButtonSound[TextureOffImage]", s.Gui("Button", "StyleButtonSound").Name);
		s.Click("StyleButtonSound");
		Assert.Equal(1, PlayerPrefs.GetInt("SFX", 0));
	}

	[Fact]
	public void BackLoadsTheLevelMenu()
	{
		var s = Session.Start("Options");
		s.Click("StyleButtonBack");
		Assert.Contains("scene loaded: PreSelectLevel", s.Lines);
	}
}

public class PreSelectLevelTests
{
	[Theory]
	[InlineData("StyleButtonLevels", "SelectLevel")]
	[InlineData("StyleButtonOptions", "Options")]
	[InlineData("StyleButtonBack", "Main")]
	public void ButtonsLoadTheirScene(string button, string scene)
	{
		var s = Session.Start("PreSelectLevel");
		s.Click(button);
		Assert.Contains("scene loaded: " + scene, s.Lines);
	}

	[Fact]
	public void ItsAdOpensTheGameItShows()
	{
		var s = Session.Start("PreSelectLevel");
		// MyAdIndex picks which of the three addresses the ad button opens.
		var screen = Session.Find<PreSelectLevelScript>();
		s.Click("StyleButtonEmpty");
		Assert.Contains("open url: " + screen.ListOfMyGameAddresses[screen.MyAdIndex], s.Lines);
		Assert.Equal(3, screen.ListOfMyGameAddresses.Count);
	}
}

public class SelectRaceTypeTests
{
	[Theory]
	[InlineData("StyleButtonSingleRace", "SingleRace")]
	[InlineData("StyleButtonCareer", "Career")]
	public void RaceTypeButtonsSaveTheTypeAndLoadItsScreen(string button, string type)
	{
		var s = Session.Start("SelectRaceType");
		s.Click(button);
		// The race type is saved as the same string as the scene it loads.
		Assert.Equal(type, PlayerPrefs.GetString("RaceType", ""));
		Assert.Contains("scene loaded: " + type, s.Lines);
	}

	[Theory]
	[InlineData("StyleButtonOptions", "Options")]
	[InlineData("StyleButtonBack", "Main")]
	public void OptionsAndBackLoadTheirScene(string button, string scene)
	{
		var s = Session.Start("SelectRaceType");
		s.Click(button);
		Assert.Contains("scene loaded: " + scene, s.Lines);
	}

	[Fact]
	public void TheInterstitialShowsOnceAndOnlyWhenReady()
	{
		// Starting straight at this screen shows no interstitial; arriving from Main shows it
		// once.
		var s = Session.Start("SelectRaceType");
		Assert.DoesNotContain("ad: interstitial shown", s.Lines);

		s = Session.Start("Main");
		Application.LoadLevel("SelectRaceType");
		s.Frames(1);
		Assert.Equal(1, s.Count("ad: interstitial shown"));
		// A new request followed by a second visit still leaves the count at one.
		AdMobAndroid.requestInterstital("");
		Application.LoadLevel("SelectRaceType");
		s.Frames(1);
		Assert.Equal(1, s.Count("ad: interstitial shown"));
	}
}
