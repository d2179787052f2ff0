/*
 * Turns presses and releases on an on-screen brake pedal into APressed and AReleased messages for
 * the tagged player, which is looked up three seconds after start.
 */
using UnityEngine;
using System.Collections;

public class newgui : MonoBehaviour {

	GameObject player;
	GUITexture accelerometer, brake;
	bool braking;


	void Start () {
		
		accelerometer = GUIUtils.FindAndFit("Accelerometer");
		brake = GUIUtils.FindAndFit("pedal_brake");
		
		StartCoroutine("Check");
	}
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(accelerometer.GetScreenRect().Contains(Input.mousePosition)) 
			{
				
			}
			// Presses before the player is found, during the first three seconds, are ignored.
			if(brake.GetScreenRect().Contains (Input.mousePosition) && player != null) 
			{
				player.SendMessage("APressed");
				braking = true;
			}
		}
		if(Input.GetMouseButtonUp(0))
		{
			if(accelerometer.GetScreenRect().Contains(Input.mousePosition)) 
			{
				
			}		
			// A release off the pedal still lets go of a brake that the pedal pressed.
			if((braking || brake.GetScreenRect().Contains (Input.mousePosition)) && player != null) {
				player.SendMessage("AReleased");
				braking = false;
			}
		}
	}	
	
	IEnumerator Check()
	{
		yield return new WaitForSeconds(3);
		// The lookup runs once, so a player that appears later is never picked up.
		player = GameObject.FindWithTag("Player");
	}
}
