/*
 * Checks how many cargo items a race gets from the saved car and the saved item count.
 */
using Xunit;

public class CargoRuleTests
{
	[Theory]
	[InlineData(0, 3, 3)]
	[InlineData(2, 3, 3)]
	[InlineData(3, 3, 6)]
	[InlineData(4, 3, 0)]
	public void Car3CarriesTwiceTheSavedItemsAndUnknownCarsNone(int car, int items, int expected)
	{
		// Car 3 doubles three saved items to 6, and car 4 gets 0.
		new Session(("ChosenCar", car), ("ChosenCargoNumberOfItems", items));
		Assert.Equal(expected, ImportantStaticLevelVariablesScript.CalculateNumberOfCargoItems());
	}

	[Fact]
	public void ItemCountDefaultsToOne()
	{
		new Session(("ChosenCar", 1));
		Assert.Equal(1, ImportantStaticLevelVariablesScript.CalculateNumberOfCargoItems());
	}
}
