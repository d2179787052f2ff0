// Stand-ins for the share plug-in (IntegerMoreGames) and the achievements service (GSConfig): neither can be
// reached here, so each prints what it would do.
using UnityEngine;

public class IntegerMoreGames
{
    public static void Share() { Debug.Log("[share] the game would be shared"); }
}

public class GSConfig
{
    public static void checkAchievments() { Debug.Log("[achievements] achievements would be checked"); }
}
