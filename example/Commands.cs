/*
 * Drives the game from typed commands. Start points Engine at Scenes.Build and the console, then
 * loads Level Selection. Each Do call then acts on one line: click calls a public method of
 * Scenes.Script by name, wait steps the engine, stick holds an axis, and hit damages an animal. Do
 * returns false once a loaded scene has no script, which ends Program's loop.
 */
using System;
using System.Globalization;
using System.Reflection;
using CnControls;
using UnityEngine;

/// <summary>
/// Plays the Unity player's part: starts on "Level Selection" and carries out typed commands,
/// printing each change a player would see.
/// </summary>
public static class Commands
{
    const float FrameLength = 1f / 30f;

    public static void Start()
    {
        Engine.BuildScene = Scenes.Build;
        Engine.Seen = Console.WriteLine;
        Engine.Start("Level Selection");
    }

    /// <summary>Carries out one command line; false once the game has left the screens that have
    /// scripts here.</summary>
    public static bool Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.Length == 0 ? string.Empty : words[0])
            {
                case "":
                    break;
                case "click":
                    MethodInfo handler = Scenes.Script.GetType().GetMethod(words[1]);
                    if (handler == null)
                    {
                        Console.WriteLine("no button " + words[1] + " on " + Scenes.Name);
                        break;
                    }
                    // A handler with a parameter gets words[2] as an int, as in click LoadLevel 3;
                    // a missing or non-numeric word lands in the catch below.
                    handler.Invoke(Scenes.Script, handler.GetParameters().Length == 0 ? null : new object[] { int.Parse(words[2]) });
                    break;
                case "wait":
                    // The wait is cut into 1/30 s frames and rounded to absorb float error: wait
                    // 0.1 comes out near, but not exactly, 3 frames and runs 3, while wait 4.9
                    // runs 147.
                    for (int frames = (int)Math.Round(Number(words[1]) / FrameLength); frames > 0; frames--)
                    {
                        Engine.Step(FrameLength);
                    }
                    if (Scenes.Player != null)
                    {
                        // Transform keeps angles in 0..360, so 310 is printed as -50.0.
                        float pitch = Scenes.Player.localEulerAngles.x;
                        Console.WriteLine("pitch: " + (pitch > 180f ? pitch - 360f : pitch).ToString("0.0", CultureInfo.InvariantCulture));
                    }
                    break;
                case "stick":
                    CnInputManager.SetAxis(words[1], Number(words[2]));
                    break;
                case "hit":
                    // nth counts down only on a name match, so N = 2 hits the second animal of
                    // that name in Scenes.Animals order and none after it.
                    int nth = words.Length > 4 ? int.Parse(words[4]) : 1;
                    foreach (GameObject animal in Scenes.Animals)
                    {
                        if (animal.name == words[1] && --nth == 0)
                        {
                            animal.GetComponent<AnimalDetectionController>().TakeHit(words[2], Number(words[3]));
                        }
                    }
                    break;
                default:
                    Console.WriteLine("commands: click NAME [N], wait SECONDS, stick AXIS VALUE, hit NAME ZONE DAMAGE [N]");
                    break;
            }
        }
        catch (Exception error) when (error is FormatException || error is IndexOutOfRangeException)
        {
            Console.WriteLine("? " + line);
        }
        if (Scenes.Script == null)
        {
            Console.WriteLine(Scenes.Name + " has no script in this project: the example ends.");
            return false;
        }
        return true;
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
