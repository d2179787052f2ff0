using UnityEngine;

public class BikeSelection : MonoBehaviour {

	// The level picked in the menu or the level picker; the garage scene reads it.
	public static int levelselected = 1;
	// One entry a bike, 1 when it is owned; the first bike is owned from the start.
	public static int[] bikebuyed = {1, 0, 0, 0, 0};
	public static int soundoff;
}
