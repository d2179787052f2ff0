using UnityEngine;

/// <summary>
/// The player's bike controller. The driving is not part of these scripts: this holds the race's score, the
/// brake that the pedal (newgui) presses, and the end of the race that Inlevelrank reports.
/// </summary>
public class MotorControl : MonoBehaviour {

	public static int score;
	public static int totalscore;
	public bool brake;
	public bool raceover;

	void Start () {
		score = 0;
	}

	void APressed () {
		brake = true;
		print("brake held");
	}

	void AReleased () {
		brake = false;
		print("brake let go");
	}

	// A won race banks its score into the money the menu shows.
	void YouWin () {
		totalscore = PlayerPrefs.GetInt("Final Score", totalscore) + score;
		PlayerPrefs.SetInt("Final Score", totalscore);
		raceover = true;
		print("YouWin: " + score + " banked, " + totalscore + " in all");
	}

	void YouLose () {
		raceover = true;
		print("YouLose");
	}
}
