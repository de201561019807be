/*
 * Builds the three scripted screens by name, serving as Engine.BuildScene, which Commands.Start
 * sets. Engine.Load has already cleared the old objects, and it runs every Awake and Start
 * afterwards. Build resets the static fields that Commands reads, then for a known name creates
 * the script with the objects, texts and prices it expects and sets Script. Any other name leaves
 * Script null, which Commands takes as the end of the example.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each screen as its scene would, with each script's fields set as the inspector would.
/// The engine scenes are not written; this stands in for them.
/// </summary>
public static class Scenes
{
    public static string Name;
    /// <summary>The screen's script, whose public methods are its buttons' handlers.</summary>
    public static MonoBehaviour Script;
    /// <summary>On GamePlay, the player that carries LookAround.</summary>
    public static Transform Player;
    /// <summary>
    /// GamePlay fills this with two animals of each of nine names, in order, so hit's N of 1 or 2
    /// picks one of a pair.
    /// </summary>
    public static readonly List<GameObject> Animals = new List<GameObject>();

    public static void Build(string name)
    {
        Name = name;
        // Cleared so that nothing from the previous screen lingers; Animals is a reused list,
        // hence Clear.
        Script = null;
        Player = null;
        Animals.Clear();
        if (name == "Level Selection")
        {
            LevelSelection levelSelection = new GameObject("Level Selection").AddComponent<LevelSelection>();
            levelSelection.levelButtons = new Button[20];
            for (int i = 0; i < 20; i++)
            {
                levelSelection.levelButtons[i] = new GameObject("Level " + (i + 1)).AddComponent<Button>();
                // Every button starts disabled with its lock shown as child 0; ScreenTests expects
                // level 1 enabled and its lock hidden after the script starts.
                levelSelection.levelButtons[i].enabled = false;
                new GameObject("Level " + (i + 1) + " lock").transform.SetParent(levelSelection.levelButtons[i].transform);
            }
            levelSelection.earning = NewText("Earning");
            levelSelection.loading = Hidden("Loading");
            Script = levelSelection;
        }
        else if (name == "Gun Selection")
        {
            GunSelection gunSelection = new GameObject("Gun Selection").AddComponent<GunSelection>();
            gunSelection.buyDialog = Hidden("Buy dialog");
            gunSelection.panel = Hidden("Panel");
            gunSelection.weapon = new GameObject("Weapon panel");
            gunSelection.insufficientCashDialog = Hidden("Insufficient cash dialog");
            gunSelection.buyButtons = new GameObject[] { new GameObject("Buy ak47"), new GameObject("Buy rifle"), new GameObject("Buy sniper") };
            gunSelection.Earning = NewText("Earning");
            gunSelection.clickSound = new AudioClip { name = "click" };
            gunSelection.loading = Hidden("Loading");
            gunSelection.ak47Price = 100;
            gunSelection.riflePrice = 250;
            gunSelection.sniperPrice = 500;
            Script = gunSelection;
        }
        else if (name == "GamePlay")
        {
            GameManager gameManager = new GameObject("Game Manager").AddComponent<GameManager>();
            gameManager.Objectives = new GameObject[20];
            for (int i = 0; i < 20; i++)
            {
                gameManager.Objectives[i] = Hidden("Objective " + (i + 1));
            }
            Player = new GameObject("Player").transform;
            Player.gameObject.AddComponent<LookAround>();
            gameManager.weapons = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                // The guns are children of Player, so their activeInHierarchy follows the player's
                // object too; each carries the Animation whose Play lines LookTests reads.
                gameManager.weapons[i] = Hidden("Gun " + (i + 1));
                gameManager.weapons[i].AddComponent<Animation>();
                gameManager.weapons[i].transform.SetParent(Player);
            }
            gameManager.levelCompleteDialog = Hidden("Level complete dialog");
            gameManager.levelFailDialog = Hidden("Level fail dialog");
            gameManager.pausePanel = Hidden("Pause panel");
            gameManager.loading = Hidden("Loading");
            gameManager.earning = NewText("Level earning");
            gameManager.clickSound = new AudioClip { name = "click" };
            // This is the only Camera built, so Camera.main finds it.
            GameObject camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<AudioSource>();
            foreach (string animal in new string[] { "FOX", "STAG", "HIPPO", "RHINO", "LION", "BOAR", "WOLF", "ZEBRA", "BEAR" })
            {
                for (int i = 0; i < 2; i++)
                {
                    GameObject body = new GameObject(animal);
                    // Each animal reports its hits to this GameManager, so it must be set before
                    // any hit command.
                    body.AddComponent<AnimalDetectionController>().gameManager = gameManager;
                    Animals.Add(body);
                }
            }
            Script = gameManager;
        }
    }

    /// <summary>
    /// Made inactive while Engine is building, when SetActive prints nothing; showing the object
    /// later prints "NAME shown".
    /// </summary>
    static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// A Text starts empty and prints only when its text changes.
    /// </summary>
    static Text NewText(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }
}
