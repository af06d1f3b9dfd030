/*
 * Integer race mode codes saved as the RaceMode preference: Normal 0, TimeTrial 1, Elimination 2.
 */
using UnityEngine;

[System.Serializable]
public class RaceModeType {
	[System.NonSerialized]
	public static int Normal;
	[System.NonSerialized]
	public static int TimeTrial = 1;
	[System.NonSerialized]
	public static int Elimination = 2;
}
