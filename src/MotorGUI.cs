using UnityEngine;

// The player's race display. Its drawing is not part of these scripts; Inlevelrank turns it off when the race ends.
public class MotorGUI : MonoBehaviour {
}
