/*
 * Gathers the direct children of the scene object "Waypoints" into the static ListOfWaypoints,
 * sorted by each name's integer value, so "10" follows "2"; a non-numeric name makes int.Parse
 * throw.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

[System.Serializable]
public class WaypointsScript : MonoBehaviour 
{
	[System.NonSerialized]
	public static List<Transform> ListOfWaypoints;
	
	public List<Transform> UnsortedListOfWaypoints;

	public virtual void Awake()
	{
		GameObject waypointsObject = GameObject.Find("Waypoints");
		foreach(Transform waypoint in waypointsObject.transform)
		{
			UnsortedListOfWaypoints.Add(waypoint.gameObject.transform);
		}
		ListOfWaypoints = UnsortedListOfWaypoints.OrderBy(waypoint=>int.Parse(waypoint.name)).ToList();
	}
	
	public virtual void Main()
	{
	}
}
