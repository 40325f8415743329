/*
 * Keeps inspector-assigned traffic and player car arrays; Start and Update are empty.
 */
using UnityEngine;

public class TrafficAI : MonoBehaviour 
{
	public GameObject[] trafficCars;
	public GameObject[] playerCars;
	
	void Start()
	{
	}
	
	void Update () {
	
	}
}
