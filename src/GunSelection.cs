/*
 * Drives a gun-selection menu that shows one gun object at a time, picked by a stored index. The
 * player steps through guns with Left and Right, buys locked ones with coins, or equips one and
 * moves on to level selection. Stored state sits in PlayerPrefs keys: the equipped index under
 * "gun", the "coins" balance, per-gun ownership flags, part choices for the first gun and the
 * completed-level count. Start shows the saved gun, and Update then reads PlayerPrefs every frame
 * to rewrite part visibility, buttons, name text and stat bars for whichever gun is active, so
 * handlers only change active objects or stored values and the next frame catches up. BuyGun opens
 * a confirm or refusal panel, and ConfirmGunBuy then takes the coins and records ownership, with
 * both keyed on the shared index i.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GunSelection : MonoBehaviour
{
    /// <summary>
    /// Equip swaps GunSelectionPanel for LevelPanel. BuyGun opens BuyConfirmPanel or SorryPanel,
    /// and the confirm, cancel and sorry handlers close them again.
    /// </summary>
    public GameObject GunSelectionPanel, LevelPanel, MainPanel,BuyConfirmPanel,SorryPanel;
    /// <summary>
    /// One object per gun, in the same order as the stored "gun" value and the index i. Update
    /// reads Guns[0] to Guns[3] directly and Right stops at 3, so the array needs at least four
    /// entries. start_changed indexes it with the stored value, so that value must be a valid
    /// index.
    /// </summary>
    public GameObject[] Guns;
    /// <summary>
    /// Each stat object must hold a bar container as child 0, with a background Image at its child
    /// 0 and a value Image at its child 1, and a Text as child 1. fillAmount runs from 0 to 1, so a
    /// value of 0.45 fills 45 percent of the bar.
    /// </summary>
    public GameObject Damage, Range, MaxZoom, Stability;
    /// <summary>
    /// Index of the gun on screen. start_changed sets it from PlayerPrefs, Left and Right move it
    /// between 0 and 3, and BuyGun and ConfirmGunBuy read it to pick the price and the ownership
    /// key.
    /// </summary>
    public int i ;
    /// <summary>
    /// ClickSound is a prefab that each handler instantiates once per click for audio feedback.
    /// Update writes the price into BuyButton's child 0 then child 1, so that Text must exist.
    /// </summary>
    public GameObject ClickSound, EquipButton, BuyButton, EquippedText,ComingSoon,UpgradeButton;
    /// <summary>
    /// ConfirmGunNameText and SorryGunNameText are filled by BuyGun for the gun being bought.
    /// GunName is rewritten every frame by Update.
    /// </summary>
    public Text SorryGunNameText, ConfirmGunNameText, GunName;
    /// <summary>
    /// Update enables the entry at the stored part index and disables the others. It touches
    /// entries 0 to 2 of each of the four arrays, so each needs at least three elements.
    /// </summary>
    [Header("<-----Gun 1 Parts------>")]   // 1st Gun Parts for choosing
    public GameObject[] Gun1Scopes;
    public GameObject[] Gun1Muzzles;
    public GameObject[] Gun1Magazines;
    public GameObject[] Gun1Ammos;
    [Header("<-----Gun 2 Parts------>")]   // 2nd Gun Parts for choosing
    public GameObject[] Gun2Scopes;
    public GameObject[] Gun2Muzzles;
    public GameObject[] Gun2Magazines;
    public GameObject[] Gun2Ammos;
    [Header("<-----Gun 3 Parts------>")]   // 3rd Gun Parts For Choosing
    public GameObject[] Gun3Scopes;
    public GameObject[] Gun3Muzzles;
    public GameObject[] Gun3Magazines;
    public GameObject[] Gun3Ammos;
    [Header("<-----Gun 4 Parts------>")]   // 4th Gun Parts For Choosing
    public GameObject[] Gun4Scopes;
    public GameObject[] Gun4Muzzles;
    public GameObject[] Gun4Magazines;
    public GameObject[] Gun4Ammos;
    /// <summary>
    /// Extra buy buttons. Update shows the first only for an unowned second gun and the second only
    /// for an unowned third gun, and hides both in every other branch.
    /// </summary>
    public GameObject BuyGun2Button, BuyGun3Button;

    void Awake(){

    }

    // Use this for initialization
    void Start()
    {
        // start_changed is public, so it can be called again later to show the saved gun and
        // re-aim the camera.
        start_changed();
    }
    public void start_changed()
    {
        // A missing key gives 0, so the first gun shows by default, and a stored 2 activates
        // Guns[2]. A stored value past the end of Guns throws here.
        Guns[PlayerPrefs.GetInt("gun", 0)].SetActive(true);   // Associate PlayerPrefs to show gun here or if there is no PlayerPrefs then show gun of index 0
        // GetInt without a default also returns 0 for a missing key, so i matches the gun just
        // activated.
        i = PlayerPrefs.GetInt("gun");    // Sync with index of gun prefab
        // FindGameObjectWithTag returns only active objects, so this must run after the activation
        // above to find the shown gun. If no active object carries the tag it returns null and
        // .transform throws. The camera is found by its object name.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("GUN").transform;  // This is camera concept

        // Puts the camera half a unit behind its target along z.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0.0f, 0.0f, -0.5f); // This is camera concept
        // Ammo
        if (Guns[0].activeInHierarchy)
        {
            // Damage table for the first gun: each stored ammo value 0 to 3 fills the background
            // bar and sets the value bar and label. GunAmmo1 = 1 gives 0.6 and "60%". Other values
            // leave the bar as it was. Update repeats these tables, so a change to one set of
            // numbers must be copied to the other.
            if (PlayerPrefs.GetInt("GunAmmo1") == 0)   // Pref
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;  // Fill bar amount 1 for base
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.45f; // This is base damage value
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "45%";  // This is text you see above gun on select gun menu
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 1)  // Copy above and manipulate as you wish
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "90%";
            }
            // Muzzle
            if (PlayerPrefs.GetInt("GunMuzzle1") == 0)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.25f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "25 ft";
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "50 ft";
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "75 ft";
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "90 ft";
            }
            // Scope
            if (PlayerPrefs.GetInt("GunScope1") == 0)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.1f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "1x";
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 1)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "3x";
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 2)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4x";
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 3)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5x";
            }
            // Magazine
            if (PlayerPrefs.GetInt("GunMagazine1") == 0)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.2f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "2";
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "3";
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4";
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4";
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame and re-reads PlayerPrefs, so a part choice stored elsewhere shows
        // on the next frame without a call into this class. For values 0 to 2 exactly one of the
        // three scope objects stays on. Any other stored value skips every branch and leaves the
        // parts as they were.
        if (Guns[0].activeInHierarchy)
        {
            if (PlayerPrefs.GetInt("GunScope1") == 0)   // Scope falling out from gun
            {
                Gun1Scopes[0].SetActive(true);
                Gun1Scopes[1].SetActive(false);
                Gun1Scopes[2].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 1)
            {
                Gun1Scopes[0].SetActive(false);
                Gun1Scopes[1].SetActive(true);
                Gun1Scopes[2].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 2)
            {
                Gun1Scopes[0].SetActive(false);
                Gun1Scopes[1].SetActive(false);
                Gun1Scopes[2].SetActive(true);
            }

            // Same three-way switch for muzzle objects, keyed on GunMuzzle1.
            if (PlayerPrefs.GetInt("GunMuzzle1") == 0)   // Muzzle falling out from gun
            {
                Gun1Muzzles[0].SetActive(true);
                Gun1Muzzles[1].SetActive(false);
                Gun1Muzzles[2].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                Gun1Muzzles[0].SetActive(false);
                Gun1Muzzles[1].SetActive(true);
                Gun1Muzzles[2].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                Gun1Muzzles[0].SetActive(false);
                Gun1Muzzles[1].SetActive(false);
                Gun1Muzzles[2].SetActive(true);
            }

            // Same switch for magazine objects, keyed on GunMagazine1.
            if (PlayerPrefs.GetInt("GunMagazine1") == 0)   // Change magazine of gun 
            {
                Gun1Magazines[0].SetActive(true);
                Gun1Magazines[1].SetActive(false);
                Gun1Magazines[2].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                Gun1Magazines[0].SetActive(false);
                Gun1Magazines[1].SetActive(true);
                Gun1Magazines[2].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                Gun1Magazines[0].SetActive(false);
                Gun1Magazines[1].SetActive(false);
                Gun1Magazines[2].SetActive(true);
            }

            // Same switch for ammo objects, keyed on GunAmmo1.
            if (PlayerPrefs.GetInt("GunAmmo1") == 0)  // Change ammo of gun
            {
                Gun1Ammos[0].SetActive(true);
                Gun1Ammos[1].SetActive(false);
                Gun1Ammos[2].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                Gun1Ammos[0].SetActive(false);
                Gun1Ammos[1].SetActive(true);
                Gun1Ammos[2].SetActive(false);
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                Gun1Ammos[0].SetActive(false);
                Gun1Ammos[1].SetActive(false);
                Gun1Ammos[2].SetActive(true);
            }
        }

        if (Guns[1].activeInHierarchy)       //This is for changing parts of gun 2 if you want there's no need to hide if it's only 1 part
        {
        }
        if (Guns[2].activeInHierarchy)    // Same above for this gun
        {
        }
        if (Guns[3].activeInHierarchy)  // Same above for this gun
        {
        }

        // Button, name and buy-state blocks, checked in gun order, all writing the same UI
        // objects. With one gun active only its branch runs. If several were active the last
        // matching block would win. The first gun has no ownership check and is always shown as
        // owned and equipped.
        if (Guns[0].activeInHierarchy)   // This is for all four guns their selection conditions
        {
            // This is for purchase, equip, and sold
            BuyButton.SetActive(false);
            EquipButton.SetActive(true);
            UpgradeButton.SetActive(true);
            ComingSoon.SetActive(false);
            GunName.text = "Hunting Rifle";
            EquippedText.SetActive(true);
            BuyGun2Button.SetActive(false);
            BuyGun3Button.SetActive(false);
        }
        // Ownership comes from the "Gun2" flag that ConfirmGunBuy sets to 1. An owned gun shows
        // Equip and Upgrade, and an unowned one shows Buy with its price.
        if (Guns[1].activeInHierarchy && PlayerPrefs.GetInt("Gun2") == 1)
        {
            BuyButton.SetActive(false);
            EquipButton.SetActive(true);
            UpgradeButton.SetActive(true);
            GunName.text = "DSR 50";
            ComingSoon.SetActive(false);
            EquippedText.SetActive(false);
            BuyGun2Button.SetActive(false);
            BuyGun3Button.SetActive(false);
        }
        else if (Guns[1].activeInHierarchy)
        {
            BuyButton.SetActive(true);
            EquipButton.SetActive(false);
            UpgradeButton.SetActive(false);
            // This price text is for display only. BuyGun and ConfirmGunBuy use their own numbers,
            // so a price change has to be made in all three places.
            BuyButton.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "300,000";
            GunName.text = "DSR 50";
            ComingSoon.SetActive(false);
            EquippedText.SetActive(false);
            BuyGun2Button.SetActive(true);
            BuyGun3Button.SetActive(false);
        }
        // Same pattern for the third gun, using the "Gun3" flag, the 600,000 label and the second
        // extra buy button.
        if (Guns[2].activeInHierarchy && PlayerPrefs.GetInt("Gun3") == 1)
        {
            BuyButton.SetActive(false);
            EquipButton.SetActive(true);
            UpgradeButton.SetActive(true);
            GunName.text = "KM 50";
            ComingSoon.SetActive(false);
            EquippedText.SetActive(false);
            BuyGun3Button.SetActive(false);
            BuyGun2Button.SetActive(false);
        }
        else if (Guns[2].activeInHierarchy)
        {
            BuyButton.SetActive(true);
            EquipButton.SetActive(false);
            UpgradeButton.SetActive(false);
            BuyButton.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "600,000";
            GunName.text = "KM 50";
            ComingSoon.SetActive(false);
            EquippedText.SetActive(false);
            BuyGun2Button.SetActive(false);
            BuyGun3Button.SetActive(true);
        }
        // For the fourth gun both branches show ComingSoon. When the "Gun4" flag is not 1, this
        // branch hides BuyButton, Equip, Upgrade and both extra buy buttons, and only updates the
        // price text.
        if (Guns[3].activeInHierarchy && PlayerPrefs.GetInt("Gun4") == 1)
        {
            BuyButton.SetActive(false);
            EquipButton.SetActive(true);
            UpgradeButton.SetActive(true);
            GunName.text = "PKM";
            ComingSoon.SetActive(true);
            EquippedText.SetActive(false);
            BuyGun2Button.SetActive(false);
            BuyGun3Button.SetActive(false);
        }
        else if (Guns[3].activeInHierarchy)
        {
            BuyButton.SetActive(false);
            EquipButton.SetActive(false);
            UpgradeButton.SetActive(false);
            BuyButton.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Text>().text = "300,000";
            GunName.text = "PKM";
            ComingSoon.SetActive(true);
            EquippedText.SetActive(false);
            BuyGun2Button.SetActive(false);
            BuyGun3Button.SetActive(false);
        }

        // For Upgradation, This is very easy and simple, copy the above thing
        if (Guns[0].activeInHierarchy)
        {
            // The first gun's stat tables again, reapplied every frame so the bars follow part
            // changes while the menu is open. The numbers match start_changed, where GunAmmo1 = 0
            // gives 0.45 and "45%".
            if (PlayerPrefs.GetInt("GunAmmo1") == 0)
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.45f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "45%";
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "90%";
            }
            if (PlayerPrefs.GetInt("GunMuzzle1") == 0)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.25f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "25 ft";
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "50 ft";
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "75 ft";
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "90 ft";
            }
            if (PlayerPrefs.GetInt("GunScope1") == 0)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.1f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "1x";
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 1)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "3x";
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 2)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4x";
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 3)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5x";
            }
            if (PlayerPrefs.GetInt("GunMagazine1") == 0)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.2f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "2";
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "3";
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4";
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1.0f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4";
            }
        }
        // The second gun shows fixed stats whatever part prefs are stored. Its background bars sit
        // below 1, such as a Damage background of 0.63 behind a value of 0.6, to mark a lower
        // ceiling for this gun.
        if (Guns[1].activeInHierarchy)
        {
            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.63f;
            Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";
            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.72f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "90ft";
            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.6f;
            MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.4f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5X";
            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.65f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4";
        }
        // Fixed stats for the third gun, with Damage at 0.75 of a 0.8 background and "75%".
        if (Guns[2].activeInHierarchy)
        {
            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.75f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "75%";
            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.78f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "95ft";
            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.7f;
            MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "7X";
            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "6";
        }
        // Fixed stats for the fourth gun, with Range at 0.88 of a 0.9 background and "100ft".
        if (Guns[3].activeInHierarchy)
        {
            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.85f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "85%";
            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.88f;
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "100ft";
            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.7f;
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5X";
            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.85f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5";
        }
    }
    

    public void Left()  // This is left arrow and it's work in 2D space in aspect respect to X coordinate, wherever that agle gun will it will be active
    {
        // At i = 0 nothing moves but the camera is still re-aimed. From i = 2, Guns[2] turns off,
        // i becomes 1 and Guns[1] turns on. The old gun goes off first so the tag lookup below
        // sees only the new one.
        if (i > 0)
        {
            Guns[i].SetActive(false);  // REmove previous gun when u click on it by making it unActive
            i--;
            Guns[i].SetActive(true);    //Activate the Gun, remember gun and it's all parts are Gun child 
            Instantiate(ClickSound);     // WOCKA WOCKA WOCKA they sounds
        }
        // Runs even when the index did not move. It must come after the activation so
        // FindGameObjectWithTag finds the newly shown gun.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("GUN").transform;

        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0.0f, 0.0f, -0.5f);
           
    }
    public void Right()         //This is right arrow and it's work in 2D space in aspect respect to X coordinate, wherever that agle gun will it will be active
    {
        // The upper bound is the literal 3, not Guns.Length - 1. At i = 3 the click does nothing
        // but re-aim the camera.
        if (i < 3)
        {
            Guns[i].SetActive(false);   //Previous gun off
            i++;
            Guns[i].SetActive(true);    //Gun on
            Instantiate(ClickSound);    // WOCKA WOCKA WOCKA they sounds
        }
        // Same camera re-aim as in Left, after the new gun is active.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("GUN").transform;

        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0.0f, 0.0f, -0.5f);
    }

    public void BuyGun()   // To buy gun
    {
        // i = 0 matches no branch below, so the first gun has no purchase path and the click only
        // plays a sound.
        Instantiate(ClickSound);   // WOCKA WOCKA WOCKA AFTER HIT ON BUY BUTTON
        // For Gun 2 of index 1
        if (i == 1)
        {
            Instantiate(ClickSound);   // WOCKA WOCKA WOCKA AGAIN FOR SEE CLICK FEEL
            // The check uses >=, so exactly 300,000 coins is enough. A missing "coins" key reads
            // as 0 and opens SorryPanel. With 250,000 coins at i = 1, the sorry panel opens with
            // the second gun's name.
            if (PlayerPrefs.GetInt("coins") >= 300000)   // if you have 300K coins 
            {
                BuyConfirmPanel.SetActive(true);        // You can buy 
                ConfirmGunNameText.text = "DSR 50";
            }
            else
            {
                SorryPanel.SetActive(true);            // You can't buy
                SorryGunNameText.text = "DSR 50";
            }
        }
        // For Gun 3 of index 2
        if (i == 2)
        {
            // The third gun needs 600,000 coins. With 700,000 the confirm panel opens.
            if (PlayerPrefs.GetInt("coins") >= 600000)  // if you have 600K coins 
            {
                ConfirmGunNameText.text = "KM 50";
                BuyConfirmPanel.SetActive(true);  // You can buy
            }
            else
            {
                SorryPanel.SetActive(true);      // You can't buy
                SorryGunNameText.text = "KM 50";
            }
        }
        // For Gun 4 of index 3
        if (i == 3)
        {
            // The fourth gun uses the same 300,000 threshold as the second.
            if (PlayerPrefs.GetInt("coins") >= 300000)  //if you have 300K
            {
                BuyConfirmPanel.SetActive(true);   // You can buy
                ConfirmGunNameText.text = "PKM";
            }
            else
            {
                SorryGunNameText.text = "PKM";
                SorryPanel.SetActive(true);    //You can't
            }
        }
    }
    public void ConfirmGunBuy()  // Confirm your purchase
    {
        // The balance is checked only in BuyGun, so this must be reached only from the confirm
        // panel that BuyGun opens, with i unchanged since then. With 700,000 coins at i = 2, the
        // balance becomes 100,000 and "Gun3" becomes 1. Update then switches the buttons to the
        // owned state on the next frame.
        Instantiate(ClickSound);  //WOCKA ON CLICK BUTTON LIKE CONFORM OR YES
        // Gun 2 of indx 1
        if (i == 1)
        {
            BuyConfirmPanel.SetActive(false);
            // Reads the balance and writes it back minus the price, so 300,000 becomes 0 at i = 1.
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 300000);  //Subtract the 300K coins from your COINS  balance
            PlayerPrefs.SetInt("Gun2", 1);  //SAVE THE GUN 2 PREFERENCES
        }
        // Gun 3 of index 2
        if (i == 2)
        {
            BuyConfirmPanel.SetActive(false);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 600000);  //Subtract the 600K coins from your COINS  balance
            PlayerPrefs.SetInt("Gun3", 1);  //SAVE THE GUN 3 PREFERENCES
        }
        // Gun 4 of index 3
        if (i == 3)
        {
            BuyConfirmPanel.SetActive(false);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 300000);   //Subtract the 300K coins from your COINS  balance
            PlayerPrefs.SetInt("Gun4", 1);   //SAVE THE GUN 4 PREFERENCES
        }
    }
    public void CancelBuy()
    {
        Instantiate(ClickSound);   //WOCKA ON CLICK BUTTON LIKE CONFORM OR YES
        // Closes the confirm panel without touching coins or ownership flags.
        BuyConfirmPanel.SetActive(false);
    }
    public void SorryGetCoins()  //If you don't have enough coins than get some if you have right use it
    {
        Instantiate(ClickSound);  //WOCKA ON CLICK BUTTON LIKE CONFORM OR YES
        // Only closes the sorry panel; no coins are granted here.
        SorryPanel.SetActive(false);
    }
    public void SorryCancel()  // You see a sory panel and if you don't want to buy anything as sorry don't dedicate to sorry
    {
        Instantiate(ClickSound);   //WOCKA ON CLICK BUTTON LIKE CONFORM OR YES
        // Same effect as SorryGetCoins: plays the click and hides the sorry panel.
        SorryPanel.SetActive(false);
    }
    public void Equip()  // For equip a gun
    {
        // Gun 1
        if (Guns[0].activeInHierarchy)
        {
            // Each check stores the index of an active gun, in gun order, so with one gun shown
            // the stored value is its index. start_changed reads this value on the next start.
            PlayerPrefs.SetInt("gun", 0); //save gun index 0 in PlayerPrefs with key 'gun' and for referencing for user to show gun gun index 0 from Guns array
        }
        // Gun 2
        if (Guns[1].activeInHierarchy)
        {
            PlayerPrefs.SetInt("gun", 1); //save gun index 1 in PlayerPrefs with key 'gun' and for referencing for user to show gun gun index 1 from Guns array
        }
        //Gun 3
        if (Guns[2].activeInHierarchy)
        {
            PlayerPrefs.SetInt("gun", 2); //save gun index 2 in PlayerPrefs with key 'gun' and for referencing for user to show gun gun index 2 from Guns array
        }
        // Gun 4
        if (Guns[3].activeInHierarchy)
        {
            PlayerPrefs.SetInt("gun", 3);  //save gun index 3 in PlayerPrefs with key 'gun' and for referencing for user to show gun gun index 3 from Guns array
        }
        // Finds a scene object by its name and sets MainMenu's BackString on it. Renaming that
        // object makes Find return null and this line throw.
        GameObject.Find("Robin's Script").GetComponent<MainMenu>().BackString = "LevelSelection";
        // Turning every gun off also makes each activeInHierarchy check in Update false, so Update
        // stops rewriting this menu until a gun is shown again.
        for (int a = 0; a < Guns.Length; a++)
        {
            Guns[a].SetActive(false);  // Make all gun unactive
        }

        // Invoke calls by method name, so renaming SetScrollBar makes this call find no method and
        // the scrollbar is not set. It runs 0.05 seconds later, after the level panel below has
        // been activated in this same call.
        Invoke("SetScrollBar", 0.05f);
        LevelPanel.SetActive(true);    // Open the select level menu
        // Keeps this component enabled after the panel switch.
        GetComponent<GunSelection>().enabled = true;
        GunSelectionPanel.SetActive(false);  // Make gun selection menu off
        // Passes the next level after the completed count: level_complete = 4 gives 5, and a
        // missing key gives 1.
        MyLevelSelection.instance.set_level_number(PlayerPrefs.GetInt("level_complete") + 1);  // Level you reach in PlayerPrefs
    }

    public void SetScrollBar() // Scroll bar Handle from map
    {
        // Maps the completed-level count to a scrollbar position by range. The ranges do not
        // overlap, so at most one assignment runs per call. A count of 12 gives 0.33, 40 gives
        // 1.0, and a negative count leaves the scrollbar unchanged. Each branch looks up
        // MyLevelSelection through the same named scene object as Equip.
        if (PlayerPrefs.GetInt("level_complete")>= 0 && PlayerPrefs.GetInt("level_complete") <= 5)
        {
            GameObject.Find("Robin's Script").GetComponent<MyLevelSelection>().ScrollBarOfLevels.value = 0.0f;
        }
        if (PlayerPrefs.GetInt("level_complete") >= 6 && PlayerPrefs.GetInt("level_complete") <= 10)
        {
            GameObject.Find("Robin's Script").GetComponent<MyLevelSelection>().ScrollBarOfLevels.value = 0.13f;
        }
        if (PlayerPrefs.GetInt("level_complete") >= 11 && PlayerPrefs.GetInt("level_complete") <= 16)
        {
            GameObject.Find("Robin's Script").GetComponent<MyLevelSelection>().ScrollBarOfLevels.value = 0.33f;
        }
        if (PlayerPrefs.GetInt("level_complete") >= 17 && PlayerPrefs.GetInt("level_complete") <= 23)
        {
            GameObject.Find("Robin's Script").GetComponent<MyLevelSelection>().ScrollBarOfLevels.value = 0.5f;
        }
        if (PlayerPrefs.GetInt("level_complete") >= 24 && PlayerPrefs.GetInt("level_complete") <= 30)
        {
            GameObject.Find("Robin's Script").GetComponent<MyLevelSelection>().ScrollBarOfLevels.value = 0.68f;
        }
        if (PlayerPrefs.GetInt("level_complete") >= 31 && PlayerPrefs.GetInt("level_complete") <= 35)
        {
            GameObject.Find("Robin's Script").GetComponent<MyLevelSelection>().ScrollBarOfLevels.value = 0.87f;
        }
        if (PlayerPrefs.GetInt("level_complete") >= 36)
        {
            GameObject.Find("Robin's Script").GetComponent<MyLevelSelection>().ScrollBarOfLevels.value = 1.0f;
        }
    }
}
