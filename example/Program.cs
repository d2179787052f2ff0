// The example host: plays the engine's part for the game's scripts. `example SCENE [N]` opens a scene
// ("new menu" with N as mynewmeu.numbers, "race" for level N, "level select") and reads commands, one a line.
using System;
using System.Collections.Generic;
using Stubs;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Printed for any first word that Run does not know.
    /// </summary>
    const string Help = "commands: wait S | tap NAME | press NAME | drag DX | release | send NAME MESSAGE | show NAME | prefs | score N";

    /// <summary>
    /// The statics are set before Open so the new scene's scripts see them in Awake and Start. The
    /// one Frame lets each Start run before the first command. Scenes.Register returns at once if
    /// the scenes are already registered.
    /// </summary>
    public static void Start(string scene, int n)
    {
        Scenes.Register();
        if (scene == "new menu") mynewmeu.numbers = n;
        if (scene == "race") Scenes.raceLevel = n;
        Runner.Open(scene);
        Runner.Frame();
    }

    // Runs one command; false once the game has left for a level this code does not hold.
    public static bool Run(string line)
    {
        // The command is split into its first word and the rest, which keeps its inner spaces:
        // "send Results YouWin" gives "send" and "Results YouWin".
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "": break;
            case "wait": Runner.Wait(float.Parse(rest)); break;
            case "tap": Tap(rest); break;
            case "press": Press(rest); break;
            case "drag": Runner.Move(float.Parse(rest)); break;
            case "release": Runner.Release(); break;
            case "send":
                // The last space separates the object name, which may contain spaces, from the
                // message: "send Menu Area SoundNew" finds "Menu Area". With no space, target
                // stays null and the miss is printed.
                int last = rest.LastIndexOf(' ');
                GameObject target = last < 0 ? null : GameObject.Find(rest.Substring(0, last));
                if (target) target.SendMessage(rest.Substring(last + 1));
                else Console.WriteLine("no active object for: send " + rest);
                break;
            case "show": Console.WriteLine(Show(rest)); break;
            case "prefs":
                foreach (KeyValuePair<string, object> pref in Runner.Prefs()) Console.WriteLine(pref.Key + " = " + pref.Value);
                break;
            case "score": MotorControl.score = int.Parse(rest); break;
            default: Console.WriteLine(Help); break;
        }
        // Runner.Frame sets outside when LoadLevel named a scene that has no builder here.
        if (Runner.outside == null) return true;
        Console.WriteLine("\"" + Runner.outside + "\" is outside this code: the run ends with BikeSelection.levelselected = " + BikeSelection.levelselected);
        return false;
    }

    // Press and release over the centre of the on-screen part of NAME; without a GUI element, a collider click.
    public static void Tap(string name)
    {
        // Release only follows a real press; a collider click has already gone out as OnMouseDown
        // and pressed nothing.
        if (Press(name)) Runner.Release();
    }

    public static bool Press(string name)
    {
        Vector3? at = Where(name);
        if (at != null) Runner.Press(at.Value);
        return at != null;
    }

    static Vector3? Where(string name)
    {
        GameObject target = GameObject.Find(name);
        if (!target) { Console.WriteLine("no active object " + name); return null; }
        if (target.guiTexture)
        {
            // For the default inset of a 60 by 40 texture at (0.5, 0.5), the rect is (610, 340,
            // 60, 40) on the 1280 by 720 screen, so the press lands at (640, 360).
            Rect r = OnScreen(target.guiTexture.GetScreenRect());
            if (r.width > 0 && r.height > 0) return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
        }
        else if (target.guiText)
        {
            Vector3 p = target.transform.position;
            // A GUIText position is a screen fraction, so it is tapped only inside [0, 1) on both
            // axes.
            if (p.x >= 0 && p.x < 1 && p.y >= 0 && p.y < 1) return new Vector3(p.x * Screen.width, p.y * Screen.height, 0);
        }
        else
        {
            // Without a GUI element, OnMouseDown is sent directly. Returning null keeps Press and
            // Tap from touching Input.
            target.SendMessage("OnMouseDown");
            return null;
        }
        Console.WriteLine(name + " is not on screen: nothing tapped");
        return null;
    }

    // The part of a screen rect (of either sign of size) that lies on the screen.
    static Rect OnScreen(Rect r)
    {
        // Min and max put the edges in order when the size is negative, and the clamp keeps only
        // the on-screen part. For x -20 and width 60, x0 is 0 and x1 is 40. A rect wholly off
        // screen ends with a size of zero or less.
        float x0 = Math.Max(0, Math.Min(r.x, r.x + r.width)), x1 = Math.Min(Screen.width, Math.Max(r.x, r.x + r.width));
        float y0 = Math.Max(0, Math.Min(r.y, r.y + r.height)), y1 = Math.Min(Screen.height, Math.Max(r.y, r.y + r.height));
        return new Rect(x0, y0, x1 - x0, y1 - y0);
    }

    public static string Show(string name)
    {
        // Runner.Any finds inactive objects too, while GameObject.Find does not, so an inactive
        // object can still be shown.
        GameObject target = Runner.Any(name);
        if (target == null) return "no object " + name;
        string text = name + ": " + (target.activeInHierarchy ? "active" : "inactive") + ", position " + target.transform.position;
        if (target.guiTexture)
        {
            Rect on = OnScreen(target.guiTexture.GetScreenRect());
            // The raw rect is printed; the clipped one only decides "on screen".
            text += ", screen rect " + target.guiTexture.GetScreenRect() + (on.width > 0 && on.height > 0 ? " on screen" : " off screen")
                + ", texture " + target.guiTexture.texture.name + ", alpha " + target.guiTexture.color.a;
        }
        if (target.guiText) text += ", text \"" + target.guiText.text + "\"";
        if (target.audio) text += ", audio " + (target.audio.enabled ? "enabled" : "disabled");
        return text;
    }
}

static class Program
{
    static void Main(string[] args)
    {
        // With no arguments this opens "new menu" with N set to 1.
        Host.Start(args.Length > 0 ? args[0] : "new menu", args.Length > 1 ? int.Parse(args[1]) : 1);
        string line;
        // The loop stops at the end of input or once Run reports that the game has left the held
        // scenes.
        while ((line = Console.ReadLine()) != null && Host.Run(line)) { }
    }
}
