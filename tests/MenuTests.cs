/*
 * Opens the new menu scene at different entry numbers and checks the menu's money, level locks,
 * purchases, sound and more games button against saved preferences and taps. Each test seeds
 * PlayerPrefs or the statics before Open, because the menu reads them when its scene starts. Waits
 * come before any check on screen rects, so the moving panels have time to reach their places. The
 * store test marks products as bought in GoogleIAB between taps, and shows that only a paid
 * product unlocks anything.
 */
using Stubs;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Product ids passed to GoogleIAB.setBoughtForTests; until an id is marked bought, the
    /// matching store tap is reported as unpaid.
    /// </summary>
    const string NoAds = "com.norvatec.motobikeracing3d.noads";
    const string Bikes = "com.norvatec.motobikeracing3d.unlockallbikes";
    const string All = "com.norvatec.motobikeracing3d.unlockallbikesandlevels";

    [Fact]
    public void MenuOpensWithTheSavedMoneyLevelsAndPurchases()
    {
        PlayerPrefs.SetInt("Final Score", 700);
        PlayerPrefs.SetInt("currentLevel", 3);
        PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "true");
        PlayerPrefs.SetString("NoAds", "true");
        // The 4 second wait comes before checking the startrace button, which must then be on
        // screen with a rect y above 0.
        string said = Open("new menu") + Do("wait 4");

        Assert.Equal(" 700$", Object("score").guiText.text);
        // With currentLevel 3 saved, L2 and L3 show their level textures and L4 keeps the lock
        // texture.
        Assert.Equal(new[] { "level2", "level3", "lock" }, new[] { TextureOf("L2_lock"), TextureOf("L3_lock"), TextureOf("L4_lock") });
        Assert.Equal(1, BikeSelection.bikebuyed[1]);
        Assert.False(Object("nbuy").activeInHierarchy);
        Assert.Contains("inventory asked", said);
        Assert.Contains("the MENU ad would show", said);
        Assert.True(Object("startrace").guiTexture.GetScreenRect().y > 0);
    }

    [Fact]
    public void LevelListOpensUnlockedLevelsScrollsAndGoesHome()
    {
        PlayerPrefs.SetInt("currentLevel", 3);
        Open("new menu");
        Assert.Contains("GAME_PLAY ad", Do("wait 4", "tap startrace", "wait 2"));

        // L5 is above the saved level 3, so tapping it loads nothing; a drag of -400 held for 2
        // seconds leaves the levels strip at -1.2 after release.
        Do("tap L5_lock", "press L1", "drag -400", "wait 2", "release", "wait 0.1");
        Assert.Null(Runner.outside);
        Assert.Equal(-1.2f, Object("levels").transform.position.x);
        Assert.True(Object("L10_lock").guiTexture.GetScreenRect().x < Screen.width);

        Do("tap lhome", "wait 4");
        Assert.True(Object("startrace").guiTexture.GetScreenRect().y > 0);
        Do("tap startrace", "wait 2", "tap L3_lock");
        Assert.Equal("garage 3", Runner.outside);
        Assert.Equal(3, BikeSelection.levelselected);
    }

    [Fact]
    public void SettingsTurnSoundOffAndOn()
    {
        Open("new menu");
        Assert.Contains("(sound) menu plays", Do("wait 4", "tap SETTINGS", "wait 3"));

        // The off button toggles: this first tap disables both audio sources, sets all three
        // soundoff flags to 1 and swaps its texture to soundon, and the second tap undoes each of
        // these.
        Do("tap off");
        Assert.False(Object("Menu Area").audio.enabled || Object("menu").audio.enabled);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { BikeSelection.soundoff, loading.soundoff, Mycamera.soundoff });
        Assert.Equal("soundon", TextureOf("off"));
        Assert.DoesNotContain("(sound)", Do("tap sback", "wait 4", "tap SETTINGS", "wait 3"));

        Do("tap off");
        Assert.True(Object("Menu Area").audio.enabled && Object("menu").audio.enabled);
        Assert.Equal(new[] { 0, 0, 0 }, new[] { BikeSelection.soundoff, loading.soundoff, Mycamera.soundoff });
        Assert.Equal("off", TextureOf("off"));
    }

    [Fact]
    public void StoreAsksBillingAndUnlocksOnlyWhatIsPaid()
    {
        // Entry 2 opens the menu at the store; without a purchase the noads tap reports unpaid,
        // stores nothing and leaves nbuy visible.
        Open("new menu", 2);
        string said = Do("wait 2", "tap nbuy", "wait 0.1");
        Assert.Contains("noads: unpaid", said);
        Assert.Contains("inventory asked", said);
        Assert.Equal("", PlayerPrefs.GetString("NoAds"));
        Assert.True(Object("nbuy").activeInHierarchy);

        foreach (string sku in new[] { NoAds, Bikes, All }) GoogleIAB.setBoughtForTests(sku);
        Do("tap nbuy", "wait 0.1", "tap ubuy", "wait 0.1", "tap ulbuy", "wait 0.1");
        Assert.Equal("true", PlayerPrefs.GetString("NoAds"));
        Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Bike5UnLocked));
        // Buying all bikes and levels saves currentLevel as 10 and hides all three buy buttons.
        Assert.Equal(10, PlayerPrefs.GetInt("currentLevel"));
        Assert.False(Object("nbuy").activeInHierarchy || Object("ubuy").activeInHierarchy || Object("ulbuy").activeInHierarchy);

        Do("tap homestore");
        Assert.Equal("garage 3", Runner.outside);
        // On a fresh open the buy buttons are still hidden, so the paid state outlasts a scene
        // reload.
        Open("new menu");
        Do("wait 1");
        Assert.False(Object("nbuy").activeInHierarchy || Object("ubuy").activeInHierarchy || Object("ulbuy").activeInHierarchy);
    }

    [Fact]
    public void EntriesThreeAndFourOpenTheLevelList()
    {
        Open("new menu", 3);
        Do("wait 2");
        Assert.True(Object("L1").guiTexture.GetScreenRect().x < Screen.width);
        Assert.True(Object("lmore").guiTexture.GetScreenRect().y > 0);

        // Back from winning race 2 with level 2 saved: the new level is saved and shown.
        PlayerPrefs.SetInt("currentLevel", 2);
        // levelstoopen 3 is above the saved 2, so opening at entry 4 raises currentLevel to 3.
        mynewmeu.levelstoopen = 3;
        Open("new menu", 4);
        Do("wait 2");
        Assert.Equal(3, PlayerPrefs.GetInt("currentLevel"));
        Assert.Equal("level3", TextureOf("L3_lock"));
        Assert.True(Object("L1").guiTexture.GetScreenRect().x < Screen.width);
        // A y below 0 for nbuy shows the store panel is off screen while the level list is open.
        Assert.True(Object("nbuy").guiTexture.GetScreenRect().y < 0);
    }

    [Fact]
    public void MoreGamesOpensFromEachOfItsButtonsOnly()
    {
        Open("new menu");
        // Taps on score and title must not open more games; only the MOREGAMES and morestore
        // buttons do.
        Assert.DoesNotContain("more games", Do("wait 4", "tap score", "tap title"));
        Assert.Contains("more games would open", Do("tap MOREGAMES"));
        Assert.Contains("more games would open", Do("tap morestore"));
        Open("new menu", 3);
        Assert.Contains("more games would open", Do("wait 2", "tap lmore"));
    }
}
