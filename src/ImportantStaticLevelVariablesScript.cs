/*
 * Holds level counters in static fields, so they persist across scene loads and any script can
 * read them without an instance. InitAllImportantVariables resets them for a new run: no stars,
 * three hearts, a cargo count taken from the saved car and cargo settings, and zeroed distance and
 * checkpoint values.
 */
using System;
using UnityEngine;

[Serializable]
public class ImportantStaticLevelVariablesScript : MonoBehaviour
{
	[NonSerialized]
	public static int CounterStar;

	[NonSerialized]
	public static int PreviousNumberOfStars;

	[NonSerialized]
	public static int CounterHeart;

	[NonSerialized]
	public static int CounterBox;

	[NonSerialized]
	public static int CounterDistance;

	[NonSerialized]
	public static int CounterCheckpoint;

	[NonSerialized]
	public static int PreviousCheckpoint;

	[NonSerialized]
	public static bool PlayerDiedButHeartsLeft;

	public static void InitAllImportantVariables()
	{
		CounterStar = 0;
		PreviousNumberOfStars = 0;
		CounterHeart = 3;
		CounterBox = CalculateNumberOfCargoItems();
		CounterDistance = 0;
		CounterCheckpoint = 0;
		PreviousCheckpoint = 0;
		PlayerDiedButHeartsLeft = false;
	}

	public static int CalculateNumberOfCargoItems()
	{
		int chosenCar = PlayerPrefs.GetInt("ChosenCar", 0);
		int numberOfItems = PlayerPrefs.GetInt("ChosenCargoNumberOfItems", 1);
		if (chosenCar == 0)
		{
			return numberOfItems;
		}
		if (chosenCar == 1)
		{
			return numberOfItems;
		}
		if (chosenCar == 2)
		{
			return numberOfItems;
		}
		// Only car 3 carries twice the chosen number of cargo items, so 3 items become 6; any car
		// index outside 0 to 3 gives 0.
		if (chosenCar == 3)
		{
			return numberOfItems * 2;
		}
		return 0;
	}

	public void Main()
	{
	}
}
