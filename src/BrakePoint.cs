/*
 * Stores two inspector-set integer speeds, for car and bot, with no behaviour.
 */
using UnityEngine;

public class BrakePoint : MonoBehaviour {

	public int speedCar;
	public int speedBot;
	
	void Start () {
		
	}
}
