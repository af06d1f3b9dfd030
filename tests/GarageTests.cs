/*
 * Drives the car shop, the career screen and the results screen through clicks and saved
 * preferences. The shop and career tests click buttons, run frames so the screen redraws, and then
 * read back what was drawn and saved. The results tests set the race's static outcome first and
 * then start the results scene directly.
 */
using UnityEngine;
using Xunit;

public class SingleRaceTests
{
	[Fact]
	public void RaceModeButtonsSwitchPicturesAndSaveTheMode()
	{
		// A Gui lookup can give the full record name, which carries the drawn picture in brackets.
		// The asserts below use it to check which On or Off texture each mode button shows.
		var s = Session.Start("SingleRace");
		s.Click("StyleButtonTimeTrial");
		s.Frames(1);
		Assert.Equal(RaceModeType.TimeTrial, PlayerPrefs.GetInt("RaceMode", -1));
		Assert.NotNull(s.Gui("Button", "StyleButtonTimeTrial[TextureTimeTrialOn]"));
		Assert.NotNull(s.Gui("Button", "StyleButtonNormal[TextureNormalOff]"));
		// No frame runs before this assert, so the mode is already saved right after the click;
		// the frames elsewhere are only there for the redraw.
		s.Click("StyleButtonElimination");
		Assert.Equal(RaceModeType.Elimination, PlayerPrefs.GetInt("RaceMode", -1));
		s.Click("StyleButtonNormal");
		s.Frames(1);
		Assert.Equal(RaceModeType.Normal, PlayerPrefs.GetInt("RaceMode", -1));
		Assert.NotNull(s.Gui("Button", "StyleButtonElimination[TextureEliminationOff]"));

		s.Restart("SingleRace");
		Assert.NotNull(s.Gui("Button", "StyleButtonNormal[TextureNormalOn]"));
	}

	[Fact]
	public void ArrowsWrapThroughTheCarsAndBuyTakesTheRacePrice()
	{
		var s = Session.Start("SingleRace", ("Money", 8899));
		// Car 0 is selected at start, so the left arrow wraps to car 3, and the two right arrows
		// go from 3 to 0 to 1.
		Assert.Equal(new[] { 7200, 8900, 10300, 11700 }, Session.Find<SingleRaceScript>().ArrayOfCarPrices);
		s.Click("StyleButtonLeftArrow");
		Assert.Equal(3, PlayerPrefs.GetInt("ChosenCar", 0));
		Assert.True(Session.Object("Car3").activeSelf && !Session.Object("Car0").activeSelf);
		s.Click("StyleButtonRightArrow");
		s.Click("StyleButtonRightArrow");
		Assert.Equal(1, PlayerPrefs.GetInt("ChosenCar", 0));
		// 8899 is one short of car 1's 8900 price, so Buy shows info picture 1 instead of buying.
		// After the restart with 9000, the purchase goes through and the 100 left is drawn at
		// 55.2.
		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.True(s.Drawn("ListOfInfoTextures[1]"));
		PlayerPrefs.SetInt("Money", 9000);
		s.Restart("SingleRace");
		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("Car1Locked", 1));
		Assert.Equal("100", s.Number(55.2f));
		Assert.True(s.Drawn("ListOfInfoTextures[4]"));
	}

	[Fact]
	public void SelectTrackAndUpgradeNeedAnOwnedCar()
	{
		// Car 2 is not owned, so neither button leaves the screen and info picture 2 shows. Car 0
		// needs no purchase and opens the track list.
		var s = Session.Start("SingleRace", ("ChosenCar", 2));
		s.Click("StyleButtonSelectTrack");
		s.Click("StyleButtonUpgradeCar");
		s.Frames(1);
		Assert.True(s.Drawn("ListOfInfoTextures[2]"));
		PlayerPrefs.SetInt("ChosenCar", 0);
		s.Restart("SingleRace");
		s.Click("StyleButtonSelectTrack");
		Assert.Contains("scene loaded: SelectTrack", s.Lines);
	}

	[Fact]
	public void ItsRatePopUpShowsOnEveryTwelfthVisit()
	{
		// A saved count of 11 brings up the rate window on this visit, and a count of 12 does not
		// on the next one.
		var s = Session.Start("SingleRace", ("SingleRaceMenuShownCounter", 11));
		Assert.NotNull(s.Gui("Window", "SkinRateWindow.window"));
		s.Click("StyleButtonNotNowInPopUpMenu");
		s.Frames(1);
		Assert.Null(s.Gui("Window", "SkinRateWindow.window"));
		PlayerPrefs.SetInt("SingleRaceMenuShownCounter", 12);
		s.Restart("SingleRace");
		Assert.Null(s.Gui("Window", "SkinRateWindow.window"));
	}
}

public class CareerTests
{
	[Fact]
	public void ContinueAndUpgradeNeedAnOwnedCarAndBackGoesToRaceType()
	{
		// Car 3 is locked, so Continue only shows info picture 2. One right arrow wraps to car 0,
		// which can continue.
		var s = Session.Start("Career", ("ChosenCar", 3));
		s.Click("StyleButtonContinue");
		s.Frames(1);
		Assert.True(s.Drawn("ListOfInfoTextures[2]"));
		s.Click("StyleButtonRightArrow");
		s.Click("StyleButtonContinue");
		Assert.Contains("scene loaded: SelectCareerLevel", s.Lines);

		s = Session.Start("Career");
		s.Click("StyleButtonUpgradeCar");
		Assert.Contains("scene loaded: Upgrades", s.Lines);
		s = Session.Start("Career");
		s.Click("StyleButtonBack");
		Assert.Contains("scene loaded: SelectRaceType", s.Lines);
	}

	[Fact]
	public void BuyTakesTheCareerPrice()
	{
		// The career price of car 3 is exactly the 11700 saved, which leaves 0.
		var s = Session.Start("Career", ("ChosenCar", 3), ("Money", 11700));
		s.Click("StyleButtonBuy");
		Assert.Equal(0, PlayerPrefs.GetInt("Car3Locked", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("Money", -1));
	}
}

public class ResultsTests
{
	/// <summary>
	/// Sets the static race outcome that the results scene reads, then starts that scene without
	/// running a race.
	/// </summary>
	static Session Finish(bool completed, int track, params (string, object)[] prefs)
	{
		var s = new Session(prefs);
		ImportantStaticLevelVariablesScript.CounterStar = 12;
		ImportantStaticLevelVariablesScript.CounterDistance = 345;
		LapTimeManagerScript.StarValue = 1;
		LapTimeManagerScript.RaceFinishedForPlayer = true;
		LapTimeManagerScript.LevelCompleted = completed;
		LapTimeManagerScript.ChosenTrackNumber = track;
		s.Player.Start("Results");
		return s;
	}

	[Fact]
	public void ShowsTheRaceAndPaysStarsAndDistance()
	{
		var s = Finish(true, 4, ("Money", 100), ("HighestLevelPassed", 2));
		// 12 stars plus 345 distance make the 357 total, and 100 saved plus 357 gives 457.
		Assert.Equal("12", s.Number(117.6f));
		Assert.Equal("345", s.Number(156f));
		Assert.Equal("357", s.Number(235.2f));
		Assert.True(s.Drawn("ListOfResultTextures[1]"));
		Assert.Equal(457, PlayerPrefs.GetInt("Money", 0));
		Assert.Equal(4, PlayerPrefs.GetInt("HighestLevelPassed", 0));
	}

	[Fact]
	public void OnlyACompletedHigherLevelRaisesTheProgress()
	{
		Finish(false, 4, ("HighestLevelPassed", 2));
		Assert.Equal(2, PlayerPrefs.GetInt("HighestLevelPassed", 0));
		Finish(true, 1, ("HighestLevelPassed", 2));
		Assert.Equal(2, PlayerPrefs.GetInt("HighestLevelPassed", 0));
	}

	[Fact]
	public void BackGoesToTheLevelsAndAgainRestartsTheTrack()
	{
		var s = Finish(true, 3);
		s.Click("StyleButtonBack");
		Assert.Contains("scene loaded: SelectLevel", s.Lines);

		s = Finish(true, 3);
		s.Click("StyleButtonAgain");
		// Again loads the track's own scene, named by its number, with the hearts back at 3.
		Assert.Contains("scene loaded: 3", s.Lines);
		Assert.Equal(3, ImportantStaticLevelVariablesScript.CounterHeart);
	}
}
