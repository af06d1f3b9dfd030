/*
 * Checks which levels, bonus levels and tracks a click can start, how visit counts drive the rate
 * pop-up, and where each Back button leads. A level that may start saves its number as ChosenTrack
 * and loads the scene named by that number. A level that may not start leaves the saved choice as
 * it was.
 */
using UnityEngine;
using Xunit;

public class SelectLevelTests
{
	const string Level = "MenuButtonLevelStyle";

	[Fact]
	public void OnlyLevelZeroStartsBeforeAnyIsPassed()
	{
		var s = Session.Start("SelectLevel", ("ChosenCar", 3));
		// With nothing passed, only level 0 may start, so ChosenTrack keeps its -1 default.
		s.Click(Level, 1);
		Assert.Equal(-1, PlayerPrefs.GetInt("ChosenTrack", -1));
		// Hearts are zeroed first so the assert below shows that the click itself sets them to 3.
		ImportantStaticLevelVariablesScript.CounterHeart = 0;
		s.Click(Level, 0);
		Assert.Equal(0, PlayerPrefs.GetInt("ChosenTrack", -1));
		Assert.Contains("scene loaded: 0", s.Lines);
		Assert.Equal(3, ImportantStaticLevelVariablesScript.CounterHeart);
		// Car 3 doubles the default single cargo item, as CargoRuleTests checks, which gives 2
		// boxes.
		Assert.Equal(2, ImportantStaticLevelVariablesScript.CounterBox);
	}

	[Fact]
	public void ALevelStartsWhenAtMostOneAboveTheHighestPassed()
	{
		var s = Session.Start("SelectLevel", ("HighestLevelPassed", 4));
		// Level 6 is two above the highest passed level, 4. A load request takes effect at the end
		// of a frame, so a frame runs before checking that none came.
		s.Click(Level, 6);
		s.Frames(1);
		Assert.DoesNotContain("scene loaded: 6", s.Lines);
		s.Click(Level, 5);
		Assert.Equal(5, PlayerPrefs.GetInt("ChosenTrack", -1));
		Assert.Contains("scene loaded: 5", s.Lines);
	}

	[Fact]
	public void TheRatePopUpShowsOnEveryTenthVisitUntilRated()
	{
		// A saved count of 5 shows nothing, while a count of 9 shows the window on the tenth
		// visit.
		var s = Session.Start("SelectLevel", ("RateMenuShownCounter", 5));
		Assert.Null(s.Gui("Window", "SkinRateWindow.window"));
		PlayerPrefs.SetInt("RateMenuShownCounter", 9);
		s.Restart("SelectLevel");
		Assert.NotNull(s.Gui("Window", "SkinRateWindow.window"));
		s.Frames(1);
		// While the window is up, the level buttons are not drawn.
		Assert.Null(s.Gui("Button", Level));
		s.Click("StyleButtonNotNowInPopUpMenu");
		s.Frames(1);
		Assert.Null(s.Gui("Window", "SkinRateWindow.window"));

		PlayerPrefs.SetInt("RateMenuShownCounter", 19);
		s.Restart("SelectLevel");
		s.Click("StyleButtonRateInPopUpMenu");
		Assert.Contains("open url: " + SelectCarScript.RateAddress, s.Lines);
		Assert.Equal(1, PlayerPrefs.GetInt("RateButtonIsPressed", 0));
		PlayerPrefs.SetInt("RateMenuShownCounter", 29);
		s.Restart("SelectLevel");
		// Once the player has rated, the window stays away and the count stays at 29.
		Assert.Null(s.Gui("Window", "SkinRateWindow.window"));
		Assert.Equal(29, PlayerPrefs.GetInt("RateMenuShownCounter", 0));
	}

	[Fact]
	public void BackGoesToTheCargo()
	{
		var s = Session.Start("SelectLevel");
		s.Click("StyleButtonBack");
		Assert.Contains("scene loaded: SelectCargo", s.Lines);
	}
}

public class SelectMoreLevelTests
{
	[Fact]
	public void BonusLevelsOpenByTheSameRuleAndShowTheirStars()
	{
		// With 15 passed, 16 is the next level. Button 0 is level 16, and button 1 is level 17,
		// which stays closed.
		var s = Session.Start("SelectMoreLevel", ("HighestLevelPassed", 15), ("NumberOfStarsAtLevel17", 3));
		Assert.True(s.Drawn("ListOfRatingStarsTextures[3]"));
		s.Click("MenuButtonLevelStyle", 1);
		s.Frames(1);
		Assert.DoesNotContain("scene loaded: 17", s.Lines);
		s.Click("MenuButtonLevelStyle", 0);
		Assert.Equal(16, PlayerPrefs.GetInt("ChosenTrack", 0));
		Assert.Contains("scene loaded: 16", s.Lines);
	}

	[Fact]
	public void ItsRatePopUpShowsOnEverySeventhVisit()
	{
		var s = Session.Start("SelectMoreLevel", ("RateMenuShownCounter", 6));
		Assert.NotNull(s.Gui("Window", "SkinRateWindow.window"));
		s.Click("StyleButtonRateInPopUpMenu");
		Assert.Contains("open url: " + MainScript.RateAddress, s.Lines);
		// The rated flag is cleared again so the check below depends only on the visit count of 9.
		PlayerPrefs.SetInt("RateButtonIsPressed", 0);
		PlayerPrefs.SetInt("RateMenuShownCounter", 9);
		s.Restart("SelectMoreLevel");
		Assert.Null(s.Gui("Window", "SkinRateWindow.window"));
	}

	[Fact]
	public void BackGoesToTheLevels()
	{
		var s = Session.Start("SelectMoreLevel");
		s.Click("StyleButtonBack");
		Assert.Contains("scene loaded: SelectLevel", s.Lines);
	}
}

public class SelectTrackTests
{
	[Fact]
	public void ArrowsWrapThroughTheTracksAndSaveTheChoice()
	{
		var s = Session.Start("SelectTrack");
		// Track 0 is chosen at start, so the left arrow wraps to 14, the last track.
		s.Click("StyleButtonLeftArrow");
		Assert.Equal(14, PlayerPrefs.GetInt("ChosenTrack", 0));
		s.Frames(1);
		Assert.True(s.Drawn("ListOfTrackTextures[14]"));
		s.Click("StyleButtonRightArrow");
		Assert.Equal(0, PlayerPrefs.GetInt("ChosenTrack", -1));
	}

	[Fact]
	public void OnlyOpenTracksPlayAndTheyPauseTheMenuMusic()
	{
		var s = Session.Start("SelectTrack", ("ChosenTrack", 2));
		JukeboxScript.instance.Play();
		s.Click("StyleButtonPlay");
		s.Frames(1);
		Assert.True(s.Drawn("ListOfInfoTextures[1]"));
		PlayerPrefs.SetInt("Track2Locked", 0);
		s.Restart("SelectTrack");
		JukeboxScript music = JukeboxScript.instance;
		music.Play();
		s.Click("StyleButtonPlay");
		Assert.False(music.AudioSourceMenuBackgroundMusic.isPlaying);
		Assert.Contains("scene loaded: 2", s.Lines);

		PlayerPrefs.SetInt("ChosenTrack", 1);
		PlayerPrefs.SetInt("Track1Locked", 1);
		// Track 1 still starts even though its lock value is saved as 1.
		s.Restart("SelectTrack");
		s.Click("StyleButtonPlay");
		Assert.Contains("scene loaded: 1", s.Lines);
	}

	[Fact]
	public void TheInfoBoardFollowsTheSavedRaceModeAndBackGoesToSingleRace()
	{
		var s = Session.Start("SelectTrack", ("RaceMode", 2));
		Assert.True(s.Drawn("ListOfInfoBoardTextures[2]"));
		s.Click("StyleButtonBack");
		Assert.Contains("scene loaded: SingleRace", s.Lines);
	}
}
