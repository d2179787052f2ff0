/*
 * Drives the level select scene with taps, drags and a sent message, and checks which level is
 * chosen, which scene is loaded and where the strip rests.
 */
using Stubs;
using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest
{
    [Fact]
    public void LevelPickerLoadsTheTappedLevelAndHoldsTheStrip()
    {
        Open("level select");
        Do("tap L4");
        Assert.Equal("garage 3", Runner.outside);
        Assert.Equal(4, BikeSelection.levelselected);

        Open("level select");
        // Two rightward drags of 500 stop the strip at exactly -1.265463, so any change to its
        // resting position breaks this check.
        Do("press lMOREGAMES", "drag 500", "drag 500", "release", "wait 0.1");
        Assert.Equal(-1.265463f, Object("strip").transform.position.x);
        Do("tap L8");
        Assert.Equal(8, BikeSelection.levelselected);

        Open("level select");
        Do("press lMOREGAMES", "drag -500", "release", "wait 0.1");
        Assert.Equal(0, Object("strip").transform.position.x);
        // After the levelselect message with LFalse, neither tap leaves the scene, so outside
        // stays null.
        Do("send levelselect LFalse", "tap L1", "tap lMOREGAMES");
        Assert.Null(Runner.outside);
    }
}
