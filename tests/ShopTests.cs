/*
 * Drives the shop scenes through Session as a user would: each test starts a scene with chosen
 * prefs, taps buttons found in the last GUI pass, steps frames, then checks which objects are
 * active, what was drawn, the saved prefs and the printed lines. Buying tests change Money and
 * then restart on the same prefs file, so the scene reads the new amount as a fresh process would.
 * Cookie banner tests steer country and time zone through environment variables, which Dispose
 * clears after each test.
 */
using System;
using UnityEngine;
using Xunit;

public class SelectCarTests
{
	/// <summary>
	/// Reads activeSelf, the object's own flag, regardless of whether its parents are active.
	/// </summary>
	static bool Shown(string name) { return Session.Object(name).activeSelf; }

	[Fact]
	public void ArrowsShowTheNextOrPreviousCarWithItsTrailerAndCameraSize()
	{
		var s = Session.Start("SelectCar");
		Camera camera = Session.Object("Camera1").camera;
		Assert.True(Shown("Car0") && Shown("CargoTrailerForCar0"));
		// With no ChosenCar pref the scene opens on car 0, whose camera size is 7.
		Assert.Equal(7, camera.orthographicSize);

		// Two right taps from car 0 reach car 2, and the camera size follows the shown car.
		s.Click("StyleButtonRightArrow");
		s.Click("StyleButtonRightArrow");
		Assert.True(Shown("Car2") && !Shown("Car1") && !Shown("CargoTrailerForCar1"));
		Assert.Equal(5, camera.orthographicSize);
		Assert.Equal(2, PlayerPrefs.GetInt("ChosenCar", 0));

		// From car 2, one tap reaches car 3 and the next wraps round to car 0.
		s.Click("StyleButtonRightArrow");
		s.Click("StyleButtonRightArrow");
		Assert.True(Shown("Car0") && Shown("CargoTrailerForCar0") && !Shown("Car3") && !Shown("CargoTrailerForCar3"));
		// Left from car 0 wraps back to car 3, which is saved as the choice.
		s.Click("StyleButtonLeftArrow");
		Assert.True(Shown("Car3") && Shown("CargoTrailerForCar3") && !Shown("Car0"));
		Assert.Equal(3, PlayerPrefs.GetInt("ChosenCar", 0));
	}

	[Fact]
	public void BuyingALockedCarNeedsItsPriceAndShowsTheMoneyLeft()
	{
		// Money 8999 is one short of car 3's price of 9000.
		var s = Session.Start("SelectCar", ("ChosenCar", 3), ("Money", 8999));
		Assert.Equal(new[] { 0, 5000, 7000, 9000 }, Session.Find<SelectCarScript>().ArrayOfCarPrices);
		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.True(s.Drawn("InfoNotEnoughMoney"));
		// Read with a default of 1, so an unset key and a still-locked car both pass.
		Assert.Equal(1, PlayerPrefs.GetInt("Car3Locked", 1));

		// The pref is changed outside the scene, so a restart is needed for the scene to read the
		// new amount.
		PlayerPrefs.SetInt("Money", 9123);
		s.Restart("SelectCar");
		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("Car3Locked", 1));
		// 9123 minus the 9000 price leaves 123.
		Assert.Equal(123, PlayerPrefs.GetInt("Money", 0));
		// The money display is the row of digit textures drawn with its top at 26.4.
		Assert.Equal("123", s.Number(26.4f));
		Assert.True(s.Drawn("InfoNicePieceOfAMachine"));
		Assert.Contains("sound: BuySoundAudioSource", s.Lines);

		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.True(s.Drawn("InfoAlreadyHaveThisCar"));
	}

	[Fact]
	public void ALockedCarCannotBeUpgradedOrTakenFurther()
	{
		// No Car1Locked pref is set, so car 1 starts locked.
		var s = Session.Start("SelectCar", ("ChosenCar", 1));
		s.Click("StyleButtonUpgrade");
		s.Click("StyleButtonNext");
		s.Frames(1);
		Assert.True(s.Drawn("InfoCarNotAvailable"));
		// Only the scene's own load line may appear, so neither button moved on to another scene.
		Assert.DoesNotContain(s.Lines, l => l.StartsWith("scene loaded: ") && l != "scene loaded: SelectCar");
	}

	[Theory]
	[InlineData("StyleButtonUpgrade", "Upgrades")]
	[InlineData("StyleButtonNext", "SelectCargo")]
	public void AnOwnedCarGoesOnToUpgradesOrCargo(string button, string scene)
	{
		var s = Session.Start("SelectCar");
		s.Click(button);
		Assert.Contains("scene loaded: " + scene, s.Lines);
	}

	[Fact]
	public void RateOpensTheStoreAndQuitEnds()
	{
		var s = Session.Start("SelectCar");
		s.Click("StyleButtonRate");
		Assert.Contains("open url: " + SelectCarScript.RateAddress, s.Lines);
		Assert.Equal(1, PlayerPrefs.GetInt("RateButtonIsPressed", 0));
		s.Click("StyleButtonQuit");
		Assert.True(s.Player.Finished);
	}
}

public class CookieBannerTests : IDisposable
{
	static void Zone(string id)
	{
		// Clearing the cache makes TimeZoneInfo read the local zone again from the new TZ value.
		Environment.SetEnvironmentVariable("TZ", id);
		TimeZoneInfo.ClearCachedData();
	}

	public void Dispose()
	{
		// Runs after each test, so a later test starts with no country or zone left over.
		Environment.SetEnvironmentVariable("SIM_COUNTRY", null);
		Environment.SetEnvironmentVariable("NETWORK_COUNTRY", null);
		Zone(null);
	}

	static bool BannerShown(string sim, string network, string zone)
	{
		Environment.SetEnvironmentVariable("SIM_COUNTRY", sim);
		Environment.SetEnvironmentVariable("NETWORK_COUNTRY", network);
		Zone(zone);
		// The banner counts as shown when the last GUI pass drew a window with the cookie skin.
		return Session.Start("SelectCar").Gui("Window", "SkinCookieWindow.window") != null;
	}

	[Fact]
	public void ShowsForAListedCountryOrAEuropeanZoneOrWhenNoCheckCanDecide()
	{
		// Cases in order: a listed SIM country, a listed network country behind a non-listed SIM,
		// a European zone with no countries, and UTC with no countries.
		Assert.True(BannerShown("de", null, "America/New_York"));
		Assert.True(BannerShown("us", "fr", "America/New_York"));
		Assert.True(BannerShown(null, null, "Europe/Lisbon"));
		Assert.True(BannerShown(null, null, "UTC"));
		Assert.False(BannerShown("us", "us", "America/New_York"));
	}

	[Fact]
	public void OkHidesItForGoodAndDetailsOpensThePrivacyPage()
	{
		var s = Session.Start("SelectCar");
		s.Click("SkinCookieWindowDetailsButton.button");
		Assert.Contains(s.Lines, l => l.StartsWith("open url: http://www.google.com/intl/en/policies/privacy"));
		// A frame runs between the taps so the OK button is looked up in a newer GUI pass.
		s.Frames(1);
		s.Click("SkinCookieWindowOkButton.button");
		Assert.Equal(1, PlayerPrefs.GetInt("CookiesAccepted", 0));
		s.Frames(1);
		Assert.Null(s.Gui("Window", "SkinCookieWindow.window"));
		// The restart keeps the prefs file, so the saved acceptance still hides the banner.
		s.Restart("SelectCar");
		Assert.Null(s.Gui("Window", "SkinCookieWindow.window"));
	}
}

public class SelectCargoTests
{
	[Fact]
	public void ArrowsGoThroughTheFourCargosAndSaveTheChoice()
	{
		// After the arrow tap the item count reads 1, so changing cargo replaces the saved count
		// of 3.
		var s = Session.Start("SelectCargo", ("ChosenCargoNumberOfItems", 3));
		s.Click("StyleButtonLeftArrow");
		Assert.True(Session.Object("Cargo3").activeSelf && !Session.Object("Cargo0").activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("ChosenCargo", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("ChosenCargoNumberOfItems", 0));
		// Right from cargo 3 wraps to cargo 0, and the next tap reaches cargo 1.
		s.Click("StyleButtonRightArrow");
		s.Click("StyleButtonRightArrow");
		Assert.True(Session.Object("Cargo1").activeSelf && !Session.Object("Cargo3").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("ChosenCargo", 0));
	}

	[Fact]
	public void BuyingACargoNeedsItsPrice()
	{
		var s = Session.Start("SelectCargo", ("ChosenCargo", 2), ("Money", 1599));
		Assert.Equal(new[] { 0, 1500, 1600, 1700 }, Session.Find<SelectCargoScript>().ArrayOfCargoPrices);
		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.True(s.Drawn("InfoNotEnoughMoney"));
		PlayerPrefs.SetInt("Money", 1600);
		s.Restart("SelectCargo");
		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("Cargo2Locked", 1));
		// The default of -1 makes a missing Money key fail rather than read as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Money", -1));
		// A balance of zero is drawn as the single digit 0.
		Assert.Equal("0", s.Number(26.4f));
		Assert.True(s.Drawn("InfoNicePieceOfACargo"));
		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.True(s.Drawn("InfoAlreadyHaveThisCargo"));
	}

	[Fact]
	public void NextNeedsAnOwnedCargoAndBackGoesToTheCars()
	{
		var s = Session.Start("SelectCargo", ("ChosenCargo", 1));
		s.Click("StyleButtonNext");
		s.Frames(1);
		Assert.True(s.Drawn("InfoCargoNotAvailable"));
		// Left from cargo 1 reaches cargo 0, which the next tap treats as owned.
		s.Click("StyleButtonLeftArrow");
		s.Click("StyleButtonNext");
		Assert.Contains("scene loaded: SelectLevel", s.Lines);

		// A fresh session, so Back is tested without the earlier scene change.
		s = Session.Start("SelectCargo");
		s.Click("StyleButtonBack");
		Assert.Contains("scene loaded: SelectCar", s.Lines);
	}
}

public class UpgradesTests
{
	[Fact]
	public void BuyRaisesThePartForTheChosenCarAndChargesTheLevelPrice()
	{
		// Car 2's engine is at level 1, and the purchase raises it to level 2 for 2400.
		var s = Session.Start("Upgrades", ("ChosenCar", 2), ("Money", 5000), ("Car2EngineUpgrade", 1));
		s.Click("StyleButtonEngine");
		s.Frames(1);
		Assert.NotNull(s.Gui("Window", "SkinEngineWindow.window"));
		// While a part window is open, the part buttons are not drawn.
		Assert.Null(s.Gui("Button", "StyleButtonTires"));
		s.Click("StyleButtonBuy");
		Assert.Equal(2, PlayerPrefs.GetInt("Car2EngineUpgrade", 0));
		Assert.Equal(5000 - 2400, PlayerPrefs.GetInt("Money", 0));
		s.Frames(1);
		Assert.Equal("2600", s.Number(26.4f));
		Assert.Null(s.Gui("Window", "SkinEngineWindow.window"));

		// Suspension from level 0 to 1 costs 1200, taking 2600 down to 1400.
		s.Click("StyleButtonSuspension");
		s.Frames(1);
		s.Click("StyleButtonBuy");
		Assert.Equal(1, PlayerPrefs.GetInt("Car2SuspensionUpgrade", 0));
		Assert.Equal(1400, PlayerPrefs.GetInt("Money", 0));
	}

	[Fact]
	public void AtTheTopLevelOrShortOfMoneyBuyOnlyShowsWhy()
	{
		// Tires at level 4 cannot go higher, and engine level 2 costs more than the 3000 held.
		var s = Session.Start("Upgrades", ("Money", 3000), ("Car0TiresUpgrade", 4), ("Car0EngineUpgrade", 2));
		s.Click("StyleButtonTires");
		s.Frames(1);
		s.Click("StyleButtonBuy");
		s.Frames(1);
		// In this test, index 1 of the info textures answers the top level and index 2 the
		// shortage.
		Assert.True(s.Drawn("ListOfInfoTextures[1]"));
		s.Click("StyleButtonEngine");
		s.Frames(1);
		s.Click("StyleButtonBuy");
		s.Frames(1);
		Assert.True(s.Drawn("ListOfInfoTextures[2]"));
		// Neither refused purchase charged money or raised a part.
		Assert.Equal(3000, PlayerPrefs.GetInt("Money", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("Car0EngineUpgrade", 0));
	}

	[Fact]
	public void CancelClosesTheWindowAndBackGoesToTheCars()
	{
		var s = Session.Start("Upgrades");
		s.Click("StyleButtonTires");
		s.Frames(1);
		s.Click("StyleButtonCancel");
		s.Frames(1);
		Assert.Null(s.Gui("Window", "SkinTiresWindow.window"));
		s.Click("StyleButtonBack");
		Assert.Contains("scene loaded: SelectCar", s.Lines);
	}
}
