// The scenes the example host holds, built in code as the engine would load them from scene files: each
// object is named as the scripts look it up, with the fields a scene sets and blank placeholder textures
// (sizes in the design pixels of GUIUtils). Positions are fractions of the screen.
using Stubs;
using UnityEngine;

public static class Scenes
{
    // The level the race scene is for; its Inlevelrank opens the next one.
    public static int raceLevel = 1;

    public static void Register()
    {
        if (Runner.scenes.Count > 0) return;
        Runner.AddScene("new menu", Menu);
        Runner.AddScene("race", Race);
        Runner.AddScene("level select", LevelPicker);
    }

    static Texture Art(string name, int width, int height)
    {
        return new Texture { name = name, width = width, height = height };
    }

    static GUITexture Gui(string name, float x, float y, int width = 60, int height = 40, GameObject parent = null)
    {
        GameObject element = new GameObject(name);
        if (parent != null) element.transform.parent = parent.transform;
        element.transform.localPosition = new Vector3(x, y, 0);
        GUITexture gui = element.AddComponent<GUITexture>();
        gui.texture = Art(name, width, height);
        return gui;
    }

    static GUIText Text(string name, float x, float y)
    {
        GameObject element = new GameObject(name);
        element.transform.position = new Vector3(x, y, 0);
        return element.AddComponent<GUIText>();
    }

    // The 3D more-games button, clicked through its collider.
    static GameObject MoreGamesButton(float x, float y)
    {
        GameObject button = new GameObject("moreGamesType4");
        button.transform.position = new Vector3(x, y, 0);
        button.AddComponent<moregamess>();
        return button;
    }

    static void Menu()
    {
        GameObject menu = new GameObject("menu");
        menu.AddComponent<AudioSource>();
        mynewmeu script = menu.AddComponent<mynewmeu>();
        menu.AddComponent<menusound>();
        new GameObject("Menu Area").AddComponent<AudioSource>();
        script.startbg = Gui("startbg", .5f, .5f, 800, 480).gameObject;
        script.bg = new GameObject("bg");
        script.lightt = new GameObject("light");
        script.levels = new GameObject("levels");
        script.MgBtn = MoreGamesButton(12.85f, -7.75f);
        Text("score", .5f, .92f);

        // Placed by mynewmeu itself or not buttons.
        foreach (string name in new[] { "storetitle", "settitle", "selecttitle", "bike", "racing", "2014", "top", "fire",
            "commonbg", "morestore", "homestore", "nbuy", "ubuy", "ulbuy", "storebtn", "side", "side1", "boxstore",
            "noads", "unlockbikes", "unlockbikesandlevels", "title", "continue", "buyprobutton", "startrace",
            "MOREGAMES", "SETTINGS", "sett", "settcontent", "content", "smore", "fb", "selectlevel", "lmore", "box" })
            Gui(name, .5f, .5f);
        Gui("achvmnt", .5f, .5f, 40, 40);
        Gui("leaderboard", .5f, .5f, 40, 40);
        Gui("sback", .5f, .5f, 50, 40);
        Gui("lhome", .5f, .5f, 60, 72);
        script.off = Art("off", 50, 40);
        script.soundon = Art("soundon", 50, 40);
        Gui("off", .5f, .5f).texture = script.off;

        // The level strip: L1 is always open, L2 to L10 show a lock until CheckLevels gives them their art.
        Gui("L1", .1f, .5f, 60, 60, script.levels);
        Texture[] open = new Texture[11];
        GUITexture[] locked = new GUITexture[11];
        for (int i = 2; i <= 10; i++)
        {
            open[i] = Art("level" + i, 60, 60);
            locked[i] = Gui("L" + i + "_lock", .1f + .2f * (i - 1), .5f, 60, 60, script.levels);
            locked[i].texture.name = "lock";
        }
        script.level2 = open[2]; script.level3 = open[3]; script.level4 = open[4]; script.level5 = open[5];
        script.level6 = open[6]; script.level7 = open[7]; script.level8 = open[8]; script.level9 = open[9];
        script.level10 = open[10];
        script.L2 = locked[2]; script.L3 = locked[3]; script.L4 = locked[4]; script.L5 = locked[5];
        script.L6 = locked[6]; script.L7 = locked[7]; script.L8 = locked[8]; script.L9 = locked[9];
        script.L10 = locked[10];
    }

    static void Race()
    {
        new GameObject("_RaceManager").AddComponent<RaceUIMobileSample>();
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        player.AddComponent<MotorControl>();
        player.AddComponent<MotorGUI>();
        Gui("SPEED", .03f, .08f);
        Gui("Accelerometer", .1f, .35f);
        Gui("pedal_brake", .9f, .35f);
        new GameObject("race gui").AddComponent<newgui>();

        Inlevelrank rank = new GameObject("Results").AddComponent<Inlevelrank>();
        rank.nextno = raceLevel + 1;
        rank.Levelcomp = new GameObject("Levelcomp");
        rank.Levelfail = new GameObject("Levelfail");
        rank.lscore = Text("lscore", .42f, .405f);
        rank.ltime = Text("ltime", .59f, .405f);
        rank.fscore = Text("fscore", .42f, .405f);
        rank.ftime = Text("ftime", .59f, .405f);
        rank.four = Art("four", 60, 40);
        rank.five = Art("five", 60, 40);
        rank.MgBtn = MoreGamesButton(13.86f, -7f);

        // Win screen: the buttons wait below the screen until it comes in; Moregames stays where it is.
        Gui("Achievements", .08f, -1);
        Gui("Leaderboard", .18f, -1);
        Gui("Replay", .35f, -1);
        Gui("Screenpage", .5f, -1);
        Gui("Next", .65f, -1);
        Gui("Fb", .8f, -1);
        Gui("Moregames", .92f, .15f);
        Gui("Levelstatus", .5f, -1);
        // Loss screen: fretry is not moved by the code, only faded in.
        Gui("fscreenpage", .4f, -1);
        Gui("fmoregames", .55f, -1);
        Gui("fretry", .25f, .15f);
        foreach (string name in new[] { "ltitle", "Bg", "Buttonbar", "Logo", "Star", "Timebar",
            "ftitle", "failedbg", "ftimebar", "flogo", "fbuttonbar", "fstar", "fretry" })
        {
            GameObject placed = GameObject.Find(name);
            GUITexture faded = placed ? placed.guiTexture : Gui(name, .5f, .6f);
            faded.color = new Color(.5f, .5f, .5f, 0);
        }
    }

    static void LevelPicker()
    {
        LevelSelect script = new GameObject("levelselect").AddComponent<LevelSelect>();
        script.swipecontrol = new GameObject("strip");
        script.speed = 0.08f;
        Gui("lbox", .5f, .5f, 700, 400);
        Gui("lMOREGAMES", .9f, .1f);
        for (int i = 1; i <= 10; i++)
            Gui("L" + i, .1f + .2f * (i - 1), .5f, 60, 60, script.swipecontrol);
    }
}
