/*
 * Runs the weapon screen between level selection and play. Start shows the saved TotalEarning,
 * makes weapon 1 the default when "Weapon" is unset, and hides the buy button of each weapon
 * already unlocked. Buying starts with BuyBtn, which records the weapon number and opens the
 * dialog. BuyYesBtn then pays from TotalEarning and unlocks and selects that weapon, or shows the
 * insufficient-cash dialog. SelectGun stores the choice that GameManager.SetGun reads and loads
 * GamePlay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GunSelection : MonoBehaviour
{
    public GameObject buyDialog;
    public GameObject panel;
    public GameObject weapon;
    public GameObject insufficientCashDialog;
    public int ak47Price;
    public int riflePrice;
    public int sniperPrice;
    /// <summary>
    /// Weapon chosen in the last BuyBtn call; BuyYesBtn reads it, so BuyBtn must run first.
    /// </summary>
    int weaponNo;
    /// <summary>
    /// Entries 0 to 2 belong to weapons 2 to 4; weapon 1 has no buy button.
    /// </summary>
    public GameObject[] buyButtons;
    public Text Earning;
    public AudioClip clickSound;
    public GameObject loading;
    void Start()
    {
        Earning.text = PlayerPrefs.GetInt("TotalEarning", 0) + string.Empty;
        // 0 means the pref is unset. Writing 1 makes the first weapon the default, which matches
        // weapons[0] in GameManager.SetGun.
        if (PlayerPrefs.GetInt("Weapon") == 0)
        {
            PlayerPrefs.SetInt("Weapon", 1);
        }
        if (PlayerPrefs.GetInt("UnlockedWeapon2") == 1)
        {
            buyButtons[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedWeapon3") == 1)
        {
            buyButtons[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("UnlockedWeapon4") == 1)
        {
            buyButtons[2].SetActive(false);
        }
    }

    public void SelectGun(int gunNumber)
    {
        weapon.SetActive(false);
        loading.SetActive(true);
        PlayerPrefs.SetInt("Weapon", gunNumber);
        SceneManager.LoadScene("GamePlay");
    }
    public void BuyBtn(int selectedWeapon)
    {
        weaponNo = selectedWeapon;
        buyDialog.SetActive(true);
        panel.SetActive(true);
        weapon.SetActive(false);
    }
    public void BuyYesBtn()
    {
        // A weapon is affordable when its price is at most the balance. For example, a price of
        // 500 with 500 saved goes through and leaves 0.
        if (weaponNo == 2 && ak47Price <= PlayerPrefs.GetInt("TotalEarning"))
        {
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - ak47Price);
            Earning.text = PlayerPrefs.GetInt("TotalEarning", 0) + string.Empty;
            PlayerPrefs.SetInt("Weapon", 2);
            PlayerPrefs.SetInt("UnlockedWeapon2", 1);
            buyButtons[0].SetActive(false);
            buyDialog.SetActive(false);
            panel.SetActive(false);
            weapon.SetActive(true);
            insufficientCashDialog.SetActive(false);
        }
        else if (weaponNo == 3 && riflePrice <= PlayerPrefs.GetInt("TotalEarning"))
        {
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - riflePrice);
            Earning.text = PlayerPrefs.GetInt("TotalEarning", 0) + string.Empty;
            PlayerPrefs.SetInt("UnlockedWeapon3", 1);
            PlayerPrefs.SetInt("Weapon", 3);
            buyButtons[1].SetActive(false);
            buyDialog.SetActive(false);
            panel.SetActive(false);
            weapon.SetActive(true);
            insufficientCashDialog.SetActive(false);
        }
        else if (weaponNo == 4 && sniperPrice <= PlayerPrefs.GetInt("TotalEarning"))
        {
            PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") - sniperPrice);
            Earning.text = PlayerPrefs.GetInt("TotalEarning", 0) + string.Empty;
            PlayerPrefs.SetInt("UnlockedWeapon4", 1);
            PlayerPrefs.SetInt("Weapon", 4);
            buyButtons[2].SetActive(false);
            buyDialog.SetActive(false);
            panel.SetActive(false);
            weapon.SetActive(true);
            insufficientCashDialog.SetActive(false);
        }
        else
        {
            // Reached when the balance is too low or weaponNo is not 2, 3 or 4. The panel stays
            // open until OkBtn closes it along with this dialog.
            buyDialog.SetActive(false);
            insufficientCashDialog.SetActive(true);
        }
    }
    public void BuyNoBtn()
    {
        panel.SetActive(false);
        buyDialog.SetActive(false);
        weapon.SetActive(true);
    }
    public void OkBtn()
    {
        panel.SetActive(false);
        insufficientCashDialog.SetActive(false);
        weapon.SetActive(true);
    }
    public void BackBtn()
    {
        SceneManager.LoadScene("Level Selection");
    }
}
