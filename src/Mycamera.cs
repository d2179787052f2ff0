/*
 * Declares a MonoBehaviour whose only member is the static int soundoff, one value shared by every
 * instance.
 */
using UnityEngine;

public class Mycamera : MonoBehaviour {

	public static int soundoff;
}
