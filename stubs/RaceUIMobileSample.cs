// Stand-in for the race kit's race UI (RaceUIMobileSample): only its race clock. On the race manager's
// object it counts the race time on the frame clock while that object is active.
using System;
using UnityEngine;

public class RaceUIMobileSample : MonoBehaviour
{
    public static string time = "00:00.00";
    float elapsed;

    void Start() { time = "00:00.00"; }

    void Update()
    {
        elapsed += Time.deltaTime;
        time = string.Format("{0:00}:{1:00.00}", (int)(elapsed / 60), elapsed % 60);
    }
}
