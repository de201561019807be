/*
 * Runs one hunting level. On load it shows the objective for the level stored under the "Level"
 * pref, hides it four seconds later, and turns on the weapon stored under "Weapon". Each hit
 * reported through CheckLevels is checked against that level's goal, using kill counters that last
 * only as long as this scene. A success adds to the saved TotalEarning, may raise UnlockedLevel,
 * and runs WaitForDie and then waitForLoad to show the complete dialog. A wrong shot runs
 * WaitForFail to show the fail dialog. The buttons pause through Time.timeScale and leave by
 * loading another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Name of the animal just hit, compared with upper-case names such as "ZEBRA" and set before
    /// each CheckLevels call. Level 5 does not read it; it reads Animal.transform.name instead.
    /// </summary>
    public string AnimalName;
    /// <summary>
    /// Shot type of the hit, compared with "HeadShot" or "LegShot" in levels 6 to 8 and 13 to 18.
    /// Level 5 reads the component's shotMode instead.
    /// </summary>
    public string ShotMode;
    public GameObject levelCompleteDialog;
    public GameObject levelFailDialog;
    /// <summary>
    /// The animal that was hit. CheckLevels reads its AnimalDetectionController for lifeTime,
    /// shotMode and singleShot, so the object must carry that component.
    /// </summary>
    public GameObject Animal;

    /// <summary>
    /// Per-kind hit counters for the current level. They start at 0 with each scene load and are
    /// not written to prefs, so a restart begins the goal again. Each case reads only the counters
    /// it needs.
    /// </summary>
    int FOX;
    int STAG;
    int HIPPO;
    int RHINO;
    int LION;
    int BOAR;
    int WOLF;
    int ZEBRA;
    int BEAR;

    /// <summary>
    /// One objective per level, indexed by level minus one, so it needs at least as many entries as
    /// the highest level played.
    /// </summary>
    public GameObject[] Objectives;
    public GameObject pausePanel;
    /// <summary>
    /// Indexed by the "Weapon" pref minus one, so the values 1 to 4 map to entries 0 to 3.
    /// </summary>
    public GameObject[] weapons;
    public AudioClip clickSound;
	public UnityEngine.UI.Text earning;
	/// <summary>
	/// Stays 0 until the level is won, then holds the amount paid. CheckLevels returns early once
	/// it is above 0, and waitForLoad prints it. It must start at 0 for CheckLevels to act.
	/// </summary>
	public int levelEarning;
    /// <summary>
    /// Overlay that is shown before scene loads and during the win and fail waits; waitForLoad and
    /// WaitForFail hide it again.
    /// </summary>
    public GameObject loading;

    void Awake()
    {
        // A "Level" of 0, as when the pref is unset, gives index -1 and throws. The scene
        // therefore depends on LevelSelection.LoadLevel having stored a level first.
        Objectives[PlayerPrefs.GetInt("Level") - 1].SetActive(true);
        // Started by name so that helpBtn can stop it with StopCoroutine("Delay"), which only
        // matches coroutines started by name.
        StartCoroutine("Delay");
        SetGun();
        print(PlayerPrefs.GetInt("Weapon"));
    }

    /// <summary>
    /// Turns on at most one weapon: "Weapon" 1 to 4 selects weapons[0] to weapons[3], and any other
    /// value, such as 0 when unset, turns none on. GunSelection.Start writes 1 when the pref is 0.
    /// </summary>
    public void SetGun()
    {
        if (PlayerPrefs.GetInt("Weapon") == 1)
        {
            weapons[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Weapon") == 2)
        {
            weapons[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Weapon") == 3)
        {
            weapons[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Weapon") == 4)
        {
            weapons[3].SetActive(true);
        }
    }

    /// <summary>
    /// Call after each hit with AnimalName, ShotMode and Animal set for that hit. Counters add up
    /// across calls, so a level goal can need several calls. A success pays TotalEarning and, only
    /// when playing the highest unlocked level, raises UnlockedLevel by one. Replaying an earlier
    /// level pays again but unlocks nothing. Once the level is complete, later hits change nothing.
    /// </summary>
    public void CheckLevels()
    {
        // levelEarning is set only on success, so a complete level does not pay or end again.
        if (levelEarning > 0)
        {
            return;
        }
        // Each case is one level's goal. Levels 1 to 4, 9 to 12, 19 and 20 count only kills,
        // meaning lifeTime at or below 0. The other levels judge at least one kind by shot type,
        // count it on the hit itself without checking lifeTime, and can fail the level on a wrong
        // shot.
        switch (PlayerPrefs.GetInt("Level"))
        {
            case 1:
                // One dead zebra completes the level, so no counter is needed. For example, Level
                // 1 with UnlockedLevel 1 raises the latter to 2, and TotalEarning 0 becomes 50.
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f && AnimalName == "ZEBRA")
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    // The earning is written now, but WaitForDie shows the dialog about five
                    // scaled seconds later.
                    StartCoroutine("WaitForDie");

                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 50);

                    levelEarning = 50;
                }
                break;
            case 2:
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f && AnimalName == "STAG")
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 50);
                    StartCoroutine("WaitForDie");

                    levelEarning = 50;
                }
                break;
            case 3:
                // Needs one FOX and one STAG killed, in either order.
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    // One call adds to at most one counter, because AnimalName holds a single
                    // value.
                    if (AnimalName == "FOX")
                    {
                        FOX++;
                    }
                    if (AnimalName == "STAG")
                    {
                        STAG++;
                    }
                    // A second fox kill only raises FOX to 2; the goal still waits for a stag.
                    if (FOX >= 1 && STAG >= 1)
                    {
                        if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                        {
                            PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                        }
                        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 50);
                        StartCoroutine("WaitForDie");
                        levelEarning = 50;
                    }
                }
                break;
            case 4:
                // Two fox kills are needed. The first call leaves FOX at 1 and produces no result;
                // the second brings it to 2 and pays 100.
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    if (AnimalName == "FOX")
                    {
                        FOX++;
                    }
                    if (FOX >= 2)
                    {
                        if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                        {
                            PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                        }
                        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 100);
                        StartCoroutine("WaitForDie");
                        levelEarning = 100;
                    }
                }
                break;
            case 5:
                // Tests the object's name rather than AnimalName, and the component's shotMode
                // rather than ShotMode, so those two fields have no effect on this level.
                if (Animal.transform.name == "ZEBRA")
                {
                    if (Animal.GetComponent<AnimalDetectionController>().shotMode == "HeadShot")
                    {
                        // Setting singleShot on both the success and fail paths stops the same
                        // animal from being hit again (AnimalDetectionController.TakeHit).
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        ZEBRA++;
                        // ZEBRA is at least 1 right after the increment, so the first head shot on
                        // a zebra completes the level.
                        if (ZEBRA >= 1)
                        {
                            if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                            {
                                PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                            }
                            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 100);
                            StartCoroutine("WaitForDie");
                            levelEarning = 100;
                        }
                    }
                    else
                    {
                        // Any shot on a zebra other than a head shot fails the level at once.
                        // levelEarning stays 0, so later calls are still checked.
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        // The overlay stays up until WaitForFail hides it twelve seconds later.
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                break;
            case 6:
                if (AnimalName == "STAG")
                {
                    // A leg shot counts the stag whether or not it dies.
                    if (ShotMode == "LegShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        STAG++;
                    }
                    else if (STAG != 1)
                    {
                        // Reached for a stag hit that is not a leg shot while STAG is not 1.
                        // Before any stag is counted, such a hit fails the level; once exactly one
                        // stag is counted, it is ignored.
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                // The fox only has to be killed, with no shot type required. It is checked on
                // every call, so the two parts can finish in either order.
                if (AnimalName == "FOX" && Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    FOX++;
                }
                // For example, a leg shot on a stag makes STAG 1 while FOX is 0, and nothing ends.
                // A later fox kill makes FOX 1, and this check pays 100.
                if (STAG >= 1 && FOX >= 1)
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 100);
                    StartCoroutine("WaitForDie");
                    levelEarning = 100;

                }
                break;
            case 7:
                // Follows the pattern of level 6, but both kinds need head shots. One head-shot
                // stag and one head-shot zebra pay 120. Any other shot on either kind fails unless
                // exactly one of that kind is already counted.
                if (AnimalName == "STAG")
                {
                    if (ShotMode == "HeadShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        STAG++;
                    }
                    else if (STAG != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }

                }
                if (AnimalName == "ZEBRA")
                {
                    if (ShotMode == "HeadShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        ZEBRA++;
                    }
                    else if (ZEBRA != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                if (STAG >= 1 && ZEBRA >= 1)
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 120);
                    StartCoroutine("WaitForDie");
                    levelEarning = 120;

                }
                break;
            case 8:
                // Two head-shot stags are needed. A shot of another type fails the level while
                // STAG is 0 and is ignored while STAG is 1.
                if (AnimalName == "STAG")
                {
                    if (ShotMode == "HeadShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        STAG++;
                    }
                    else if (STAG != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                if (STAG >= 2)
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 130);
                    StartCoroutine("WaitForDie");
                    levelEarning = 130;

                }
                break;
            case 9:
                // One lion kill pays 130. Level 10 has the same form but needs two lions and pays
                // 140.
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    if (AnimalName == "LION")
                    {
                        LION++;
                    }
                    if (LION >= 1)
                    {
                        if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                        {
                            PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                        }
                        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 130);
                        StartCoroutine("WaitForDie");
                        levelEarning = 130;

                    }
                }
                break;
            case 10:
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    if (AnimalName == "LION")
                    {
                        LION++;
                    }
                    if (LION >= 2)
                    {
                        if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                        {
                            PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                        }
                        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 140);
                        StartCoroutine("WaitForDie");
                        levelEarning = 140;

                    }
                }
                break;
            case 11:
                // Needs a bear kill and a lion kill in either order. Level 12 is the same with a
                // wolf and a hippo.
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    if (AnimalName == "BEAR")
                    {
                        BEAR++;
                    }
                    if (AnimalName == "LION")
                    {
                        LION++;
                    }
                    if (BEAR >= 1 && LION >= 1)
                    {
                        if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                        {
                            PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                        }
                        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 150);
                        StartCoroutine("WaitForDie");
                        levelEarning = 150;

                    }
                }
                break;
            case 12:
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    if (AnimalName == "WOLF")
                    {
                        WOLF++;
                    }
                    if (AnimalName == "HIPPO")
                    {
                        HIPPO++;
                    }
                    if (HIPPO >= 1 && WOLF >= 1)
                    {
                        if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                        {
                            PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                        }
                        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 150);
                        StartCoroutine("WaitForDie");
                        levelEarning = 150;

                    }
                }
                break;
            case 13:
                // No counter is checked: the first head shot on a lion completes the level, and
                // any other shot on a lion fails it.
                if (AnimalName == "LION")
                {
                    if (ShotMode == "HeadShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;

                        LION++;
                        if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                        {
                            PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                        }
                        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 160);
                        StartCoroutine("WaitForDie");
                        levelEarning = 160;
                    }
                    else
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();

                    }

                }
                break;
            case 14:
                // A head-shot lion and a killed boar, in either order, pay 170. Any other shot on
                // a lion fails unless one lion is already counted.
                if (AnimalName == "LION")
                {
                    if (ShotMode == "HeadShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        LION++;
                    }
                    else if (LION != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                if (AnimalName == "BOAR" && Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    BOAR++;
                }
                if (LION >= 1 && BOAR >= 1)
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 170);
                    StartCoroutine("WaitForDie");
                    levelEarning = 170;

                }
                break;
            case 15:
                // Mirrors level 14, with a leg-shot rhino in place of the head-shot lion.
                if (AnimalName == "RHINO")
                {
                    if (ShotMode == "LegShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        RHINO++;
                    }
                    else if (RHINO != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                if (AnimalName == "BOAR" && Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    BOAR++;
                }
                if (RHINO >= 1 && BOAR >= 1)
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 180);
                    StartCoroutine("WaitForDie");
                    levelEarning = 180;

                }
                break;
            case 16:
                // Needs two head-shot wolves. As in level 8, a wrong shot fails only while WOLF is
                // 0 and is ignored once WOLF is 1.
                if (AnimalName == "WOLF")
                {
                    if (ShotMode == "HeadShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        WOLF++;
                    }
                    else if (WOLF != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                if (WOLF >= 2)
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 180);
                    StartCoroutine("WaitForDie");
                    levelEarning = 180;

                }
                break;
            case 17:
                // The two kinds have different shot rules: the hippo needs a head shot and the
                // lion a leg shot. A wrong shot on either fails unless that kind's counter is
                // already 1.
                if (AnimalName == "HIPPO")
                {
                    if (ShotMode == "HeadShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        HIPPO++;
                    }
                    else if (HIPPO != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                if (AnimalName == "LION")
                {
                    if (ShotMode == "LegShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        LION++;
                    }
                    else if (LION != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                if (LION >= 1 && HIPPO >= 1)
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 180);
                    StartCoroutine("WaitForDie");
                    levelEarning = 180;

                }
                break;
            case 18:
                // Two leg-shot boars pay 190; a wrong shot fails only before the first boar is
                // counted.
                if (AnimalName == "BOAR")
                {
                    if (ShotMode == "LegShot")
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        BOAR++;
                    }
                    else if (BOAR != 1)
                    {
                        Animal.GetComponent<AnimalDetectionController>().singleShot = true;
                        StartCoroutine("WaitForFail");
                        loading.SetActive(true);
                        DorbeVan.ShowInterstitial();
                    }
                }
                if (BOAR >= 2)
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 190);
                    StartCoroutine("WaitForDie");
                    levelEarning = 190;

                }
                break;
            case 19:
                // One dead rhino completes the level.
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f && AnimalName == "RHINO")
                {
                    if (PlayerPrefs.GetInt("Level") == PlayerPrefs.GetInt("UnlockedLevel"))
                    {
                        PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
                    }
                    PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 190);
                    StartCoroutine("WaitForDie");

                    levelEarning = 190;
                }
                break;
            case 20:
                // Needs a wolf, a bear and a lion killed in any order. Unlike the other cases,
                // this one pays without changing UnlockedLevel.
                if (Animal.GetComponent<AnimalDetectionController>().lifeTime <= 0f)
                {
                    if (AnimalName == "BEAR")
                    {
                        BEAR++;
                    }
                    if (AnimalName == "LION")
                    {
                        LION++;
                    }
                    if (AnimalName == "WOLF")
                    {
                        WOLF++;
                    }
                    if (WOLF >= 1 && BEAR >= 1 && LION >= 1)
                    {
                        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 200);
                        StartCoroutine("WaitForDie");
                        levelEarning = 200;

                    }
                }
                break;
        }
    }

    /// <summary>
    /// Shows the objective again for four seconds after the last press. Each press stops the running
    /// Delay before it starts another.
    /// </summary>
    public void helpBtn()
    {
        // Camera.main must carry an AudioSource, as every button handler here assumes.
        Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
        Objectives[PlayerPrefs.GetInt("Level") - 1].SetActive(true);
        // Stopping the earlier Delay first keeps its timer from hiding the objective less than
        // four seconds after this press.
        StopCoroutine("Delay");
        StartCoroutine("Delay");
    }
    IEnumerator Delay()
    {
        // Uses scaled time, so the wait holds while the game is paused.
        yield return new WaitForSeconds(4f);
        Objectives[PlayerPrefs.GetInt("Level") - 1].SetActive(false);
    }
    public void pauseBtn()
    {
        Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
        // A timeScale of 0 freezes scaled-time waits, so Delay, WaitForDie and WaitForFail hold
        // until resumeeBtn sets it back to 1.
        Time.timeScale = 0f;
        pausePanel.SetActive(true);
    }
    public void resumeeBtn()
    {
        Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
        pausePanel.SetActive(false);
        Time.timeScale = 1f;
    }
    public void restartBtn()
    {
        loading.SetActive(true);
        Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
        // Time.timeScale is global and carries into the loaded scene, so it is reset here in case
        // the game was paused.
        Time.timeScale = 1f;

		// Reloading GamePlay creates a new GameManager, so the kill counters and levelEarning
		// start again at 0 while the saved prefs remain.
		SceneManager.LoadScene("GamePlay");
    }
    public void homeBtn()
    {
        loading.SetActive(true);
        Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
        // Same timeScale reset as restartBtn.
        Time.timeScale = 1f;

        SceneManager.LoadScene("Main Menu");
    }
    public void nextBtn()
    {
        loading.SetActive(true);
        Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
        // Same timeScale reset as restartBtn; level selection then reads the UnlockedLevel that
        // CheckLevels may have raised.
        Time.timeScale = 1f;

        SceneManager.LoadScene("Level Selection");
    }

    /// <summary>
    /// Second stage of the win path. One second after WaitForDie shows the overlay, it hides the
    /// overlay and shows the dialog with the amount just paid, for example "$ 130" for level 9.
    /// </summary>
    IEnumerator waitForLoad()
    {
        yield return new WaitForSeconds(1f);
        loading.SetActive(false);
        earning.text = "$ " + levelEarning;
        levelCompleteDialog.SetActive(true);
    }
    /// <summary>
    /// Waits four scaled seconds, calls DorbeVan.ShowInterstitial, shows the overlay, then hands
    /// off to waitForLoad, so the dialog appears five scaled seconds after the win.
    /// </summary>
    IEnumerator WaitForDie()
    {
        yield return new WaitForSeconds(4f);
		DorbeVan.ShowInterstitial ();
        loading.SetActive(true);
        StartCoroutine("waitForLoad");
    }

    /// <summary>
    /// Fail path. The caller has already shown the overlay; after twelve scaled seconds this hides
    /// it and shows the fail dialog with "$ 0". Nothing is taken from TotalEarning.
    /// </summary>
    IEnumerator WaitForFail()
    {
        yield return new WaitForSeconds(12f);
        loading.SetActive(false);
        earning.text = "$ " + 0;
        levelFailDialog.SetActive(true);
    }
}
