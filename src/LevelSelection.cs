/*
 * Runs the level menu. It shows a bottom banner through DorbeVan and the saved TotalEarning,
 * treats an unset UnlockedLevel as 1, and enables the first UnlockedLevel buttons. LoadLevel saves
 * the chosen level, which GameManager reads, and opens gun selection.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    public Button[] levelButtons;
	public Text earning;
    public static int LevelNumber;
    public GameObject loading;

    void Start()
    {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.Bottom);

        earning.text = PlayerPrefs.GetInt("TotalEarning") + string.Empty;

        if (PlayerPrefs.GetInt("UnlockedLevel") == 0)
        {
            PlayerPrefs.SetInt("UnlockedLevel", 1);
        }
        activateLevels();
    }
    public void activateLevels()
    {
        // levelButtons needs at least UnlockedLevel entries. CheckLevels raises the value no
        // higher than 20, so 20 buttons cover every value it writes.
        for (int i = 0; i < PlayerPrefs.GetInt("UnlockedLevel"); i++)
        {
            levelButtons[i].GetComponent<Button>().enabled = true;

            levelButtons[i].transform.GetChild(0).gameObject.SetActive(false);
        }
    }
    public void LoadLevel(int levelNo)
    {
        loading.SetActive(true);
        LevelNumber = levelNo;
        PlayerPrefs.SetInt("Level", levelNo);
        SceneManager.LoadScene("Gun Selection");
    }
    public void BackBtn()
    {
        SceneManager.LoadScene("Main Menu");
    }
}
