/*
 * Runs a weapon upgrade screen in which the player previews, buys and equips scope, muzzle,
 * magazine and ammo variants for one of four guns. Every frame, Update rewrites the gun title and
 * four stat bars for whichever gun root is active, and shows or hides the buy button for the part
 * preview that is visible. ScopeOpen, MuzzleOpen, MagazineOpen and AmmoOpen set the shared Dummy
 * category, collect the active gun's preview children for Right and Left to page through, and move
 * the camera. BuyPart opens a confirm or sorry panel from the PlayerPrefs "coins" balance, and
 * ConfirmBuyPart then stores the bought level and deducts its price. Equip calls MyFun to write
 * the equipped part codes into static strings, then hands control to MainMenu.Back.
 */
using UnityEngine;
using UnityEngine.UI;
public class UpgradationOfGuns : MonoBehaviour
{
    /// <summary>
    /// The four gun roots, indexed 0 to 3 throughout, so at least four entries are needed. Each
    /// root's child 0 must carry a BoxCollider and a rotate_object, and child 0's own child 0 must
    /// hold children named Scope, Muzzle, Magazine and Ammo for the Open methods to collect.
    /// </summary>
    public GameObject[] Guns;
    /// <summary>
    /// UpgradeButtonWork hides Gun_Selection and shows UpgradePanel. Update changes the buy button
    /// only while UpgradePanel is active in the hierarchy, so closing the panel freezes the buttons
    /// in their last state.
    /// </summary>
    public GameObject Gun_Selection, UpgradePanel;
    /// <summary>
    /// These arrays are rebuilt at runtime by the matching Open method from the active gun's named
    /// child, so any inspector contents are replaced on first open. Right and Left page through
    /// them using k, l, m and n.
    /// </summary>
    public GameObject[] Scopes, Muzzles, Magazines, Ammos;
    /// <summary>
    /// Start hides BuyButton, and Update then toggles it each frame. BuyPart raises ConfirmPanel or
    /// SorryPanel, and CancelBuyPart hides both. ClickSound is instantiated as a fresh copy on each
    /// click action, and ConfirmBuyPart hides TutorialTopImage.
    /// </summary>
    public GameObject BuyButton, EquipButton, ConfirmPanel, SorryPanel,ClickSound, TutorialTopImage;
    /// <summary>
    /// Holds the current part category, "Scope", "Muzzle", "Magazine" or "Ammo", which the Open
    /// methods set. Update, Right, Left, BuyPart and ConfirmBuyPart compare it exactly and
    /// case-sensitively, and buton_pressed_color matches it against button object names. With any
    /// other value, none of their category branches run.
    /// </summary>
    public string Dummy;
    /// <summary>
    /// These are the current preview indices into Scopes, Muzzles, Magazines and Ammos. Right and
    /// Left keep each within 0 to Length-1. Start zeroes them, and the Open methods rebuild the
    /// arrays without touching them.
    /// </summary>
    public int k, l, m, n;
    /// <summary>
    /// These are the first-level prices. Start assigns them, so inspector values are overwritten.
    /// Higher levels use literals elsewhere: scope 9000 and 14000, muzzle 14000 and 21000, magazine
    /// 10000 and 15000, ammo 16000 and 24000. The same numbers appear as text in the Open methods,
    /// in BuyPart checks and in ConfirmBuyPart deductions, so a price change must be made in all
    /// three.
    /// </summary>
    public int ScopePrice, MuzzlePrice, MagazinePrice, AmmoPrice;
    /// <summary>
    /// The Open methods set this label to the price of the next level for the selected category,
    /// for example "9000" when the scope level is already 1.
    /// </summary>
    public Text PriceOfPart;

    /// <summary>
    /// Equipped-part codes written by Start and MyFun. Because they are static, they live on the
    /// class rather than on this instance, so other scripts can read the last equipped choice, and
    /// each new instance resets them in Start.
    /// </summary>
    public static string DummyScope, DummyMuzzle, DummyMagazine, DummyAmmo;
    /// <summary>
    /// Each stat object must have child 0 holding two Images and child 1 holding a Text. Image 0 is
    /// the bar background and Image 1 is the value fill, both using fillAmount between 0 and 1, and
    /// the Text shows the same value as a label.
    /// </summary>
    public GameObject Damage, Range, MaxZoom, Stability;
    /// <summary>
    /// Rewritten every frame from whichever gun root is active.
    /// </summary>
    public Text GunName;
    public GameObject scope_btn, maagazine_btn, ammo_btn, muzzlee_btn;
    /// <summary>
    /// Tinted by buton_pressed_color. A button is highlighted only when its GameObject name is
    /// exactly "Scope", "Muzzle", "Magazine" or "Ammo" and matches Dummy, and each button needs an
    /// Image component.
    /// </summary>
    public GameObject[] upgrade_btns;
    public Color pressed_color;
    public Color normal_color;

    /// <summary>
    /// Each gun has four preview arrays. Index 0 is the base part and indices 1 to 3 are upgrade
    /// levels 1 to 3, and the code reads indices 0 to 3, so each array needs four entries. Update,
    /// BuyPart, ConfirmBuyPart and MyFun use activeInHierarchy on these entries to tell which
    /// preview is showing. The Open methods toggle only the Gun1 arrays directly.
    /// </summary>
    [Header("<-----Gun 1 Assets------>")]
    #region    
    [Header("<-----Gun 1 Scopes------>")]
    public GameObject[] Gun1Scopes;
    [Header("<-----Gun 1 Muzzles------>")]
    public GameObject[] Gun1Muzzles;
    [Header("<-----Gun 1 Magazines------>")]
    public GameObject[] Gun1Magazines;
    [Header("<-----Gun 1 Ammo------>")]
    public GameObject[] Gun1Ammos;
    #endregion

    /// <summary>
    /// Gun 2 uses the same layout. A preview under an inactive gun root is never active in the
    /// hierarchy, which is why the checks can OR across all four guns and still pick out the
    /// visible one.
    /// </summary>
    [Header("<-----Gun 2 Assets------>")]
    #region
    [Header("<-----Gun 2 Scopes------>")]
    public GameObject[] Gun2Scopes;
    [Header("<-----Gun 2 Muzzles------>")]
    public GameObject[] Gun2Muzzles;
    [Header("<-----Gun 2 Magazines------>")]
    public GameObject[] Gun2Magazines;
    [Header("<-----Gun 2 Ammo------>")]
    public GameObject[] Gun2Ammos;
    #endregion

    /// <summary>
    /// Gun 3 uses the same four-array layout, indexed 0 for base and 1 to 3 for upgrade levels.
    /// </summary>
    [Header("<-----Gun 3 Assets------>")]
    #region
    [Header("<-----Gun 3 Scopes------>")]
    public GameObject[] Gun3Scopes;
    [Header("<-----Gun 3 Muzzles------>")]
    public GameObject[] Gun3Muzzles;
    [Header("<-----Gun 3 Magazines------>")]
    public GameObject[] Gun3Magazines;
    [Header("<-----Gun 3 Ammo------>")]
    public GameObject[] Gun3Ammos;
    #endregion

    /// <summary>
    /// Gun 4 uses the same four-array layout. Its entries are read only by the OR checks and
    /// MyFun's gun 4 block.
    /// </summary>
    [Header("<-----Gun 4 Assets------>")]
    #region
    [Header("<-----Gun 4 Scopes------>")]
    public GameObject[] Gun4Scopes;
    [Header("<-----Gun 4 Muzzles------>")]
    public GameObject[] Gun4Muzzles;
    [Header("<-----Gun 4 Magazines------>")]
    public GameObject[] Gun4Magazines;
    [Header("<-----Gun 4 Ammo------>")]
    public GameObject[] Gun4Ammos;
    #endregion

    /// <summary>
    /// Instantiated once at the start of each confirmed purchase.
    /// </summary>
    public GameObject SoundOfGunUpgrade;

    // Use this for initialization
    void Start()
    {
        // Defaults to the base variant of each part on gun 1, so these codes stand until MyFun
        // records something else.
        DummyScope = "1.1.1";
        DummyMuzzle = "1.2.1";
        DummyMagazine = "1.3.1";
        DummyAmmo = "1.4.1";

        // Resetting the indices and prices here means values set in the inspector for them have no
        // effect at runtime.
        k = 0; l = 0; m = 0; n = 0;
        // For example, the scope prices run 4000 here, then 9000 and 14000 as literals, rising by
        // 5000 per level. Muzzle, magazine and ammo use multiples of their base: 7000 ×1, ×2 and
        // ×3 gives 7000, 14000 and 21000.
        ScopePrice = 4000; MuzzlePrice = 7000; MagazinePrice = 5000; AmmoPrice = 8000;
               
        // The buy button starts hidden and Update decides each frame whether to show it.
        BuyButton.SetActive(false);
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save also takes this branch.
        // It shows gun 1's first scope upgrade preview without hiding the base preview at index 0.
        if (PlayerPrefs.GetInt("GunScope1") == 0)
        {
            Gun1Scopes[1].SetActive(true);

        }
    }


    // Update is called once per frame
    void Update()
    {
        // for check the name of guns
        if (Guns[0].activeInHierarchy) { GunName.text = "Hunting Rifle"; }
        // Each title check runs on its own, so if more than one gun root were active the highest
        // index would set the final text.
        if (Guns[1].activeInHierarchy) { GunName.text = "DSR 50"; }
        if (Guns[2].activeInHierarchy) { GunName.text = "KM 50"; }
        if (Guns[3].activeInHierarchy) { GunName.text = "PKM"; }



        // only for first gun
        if (Guns[0].activeInHierarchy)
        {
            // Only gun 1's stats depend on saved levels. Ammo level drives damage, muzzle drives
            // range, scope drives max zoom and magazine drives stability. The keys are the ones
            // ConfirmBuyPart writes for every gun.
            if (PlayerPrefs.GetInt("GunAmmo1") == 0)
            {
                // for damage
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1f;
                // Damage fill is the percentage divided by 100. For example, level 0 gives 0.45
                // with the label "45%", while child 0 is filled to 1 as the full background bar.
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.45f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "45%";
            }
            else if (PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1f;
                // Ammo level 1 raises damage fill from 0.45 to 0.6, matching the "60%" label.
                Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
                Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";
            }


            // for range
            if (PlayerPrefs.GetInt("GunMuzzle1") == 0)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.25f;
                // Gun 1's range fill is feet divided by 100, so "25 ft" gives 0.25 and "50 ft"
                // gives 0.5.
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "25 ft";
            }
            else if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1f;
                Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
                Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "50 ft";
            }


            // for maxzoom
            if (PlayerPrefs.GetInt("GunScope1") == 0)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.1f;
                // Zoom fill is the magnification divided by 10, so 1x gives 0.1 and 3x gives 0.3.
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "1x";
            }
            else if (PlayerPrefs.GetInt("GunScope1") == 1)
            {
                MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1f;
                MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                // Scope level 1 moves the zoom bar from 0.1 to 0.3 and the label from 1x to 3x.
                MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "3x";
            }


            // for stability
            if (PlayerPrefs.GetInt("GunMagazine1") == 0)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.2f;
                // Stability fill is the value divided by 10, so 2 gives 0.2 and 3 gives 0.3.
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "2";
            }
            else if (PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 1f;
                Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.3f;
                Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "3";
            }

        }


        // only for second gun
        if (Guns[1].activeInHierarchy)
        {

            // for damage
            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.63f;
            // Guns 2 to 4 show fixed stats that ignore saved levels. Unlike gun 1, their
            // background bar (child 0) is not full: 0.63 here, for example.
            Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.6f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "60%";

            // for range
            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.72f;
            // For guns 2 to 4, range fill is feet divided by 1000, so 720ft gives 0.72. That is a
            // different scale from gun 1's feet divided by 100.
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "720ft";


            // for maxzoom
            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.6f;
            MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.4f;
            // This uses the same tenths scale as gun 1's zoom, so 4X gives 0.4.
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4X";


            // for stability
            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.65f;
            // Gun 2 labels stability as a percentage, so 0.65 shows as "65%".
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "65%";

        }


        // only for third gun
        if (Guns[2].activeInHierarchy)
        {

            // for damage
            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.80f;
            // Gun 3 uses fixed values: damage 0.75 against a 0.80 background bar.
            Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.75f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "75%";

            // for range
            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.78f;
            // Gun 3 range follows the same feet divided by 1000 scale, so 780ft gives 0.78.
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "780ft";


            // for maxzoom
            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.7f;
            MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
            // Gun 3 zoom: 5X gives 0.5.
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "5X";


            // for stability
            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.5f;
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "4";
        }

        // for fourth gun
        if (Guns[3].activeInHierarchy)
        {

            // for damage
            Damage.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            // Gun 4 uses fixed values and has the highest bars of the four: damage 0.85 against a
            // 0.9 background.
            Damage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.85f;
            Damage.transform.GetChild(1).gameObject.GetComponent<Text>().text = "85%";

            // for range
            Range.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            Range.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.88f;
            // Gun 4 range: 880ft gives 0.88 on the feet divided by 1000 scale.
            Range.transform.GetChild(1).gameObject.GetComponent<Text>().text = "880ft";


            // for maxzoom
            MaxZoom.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.8f;
            MaxZoom.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.7f;
            // Gun 4 zoom: 7X gives 0.7.
            MaxZoom.transform.GetChild(1).gameObject.GetComponent<Text>().text = "7X";


            // for stability
            Stability.transform.GetChild(0).GetChild(0).gameObject.GetComponent<Image>().fillAmount = 0.9f;
            Stability.transform.GetChild(0).GetChild(1).gameObject.GetComponent<Image>().fillAmount = 0.85f;
            // Gun 4 stability uses a percentage label like gun 2, so 0.85 shows as "85%".
            Stability.transform.GetChild(1).gameObject.GetComponent<Text>().text = "85%";
        }


        // show the buybutton for the prices, important
        if (UpgradePanel.activeInHierarchy)
        {
            // for scopes
            if (Dummy == "Scope")
            {


                // This runs every frame while the panel is open. Only the active gun's previews
                // can be active in the hierarchy, so the OR picks that gun's preview. The base
                // preview at index 0 never offers a purchase.
                if (Gun1Scopes[0].activeInHierarchy || Gun2Scopes[0].activeInHierarchy || Gun3Scopes[0].activeInHierarchy || Gun4Scopes[0].activeInHierarchy)
                {
                    BuyButton.SetActive(false);
                }

                // Preview 1 is treated as owned when the scope level equals 1, and then Buy is
                // hidden. Otherwise Equip is hidden and Buy is shown. For example, at level 0 Buy
                // appears, and the frame after ConfirmBuyPart sets the level to 1 it disappears.
                // Update only ever hides EquipButton and never shows it.
                if (Gun1Scopes[1].activeInHierarchy || Gun2Scopes[1].activeInHierarchy || Gun3Scopes[1].activeInHierarchy || Gun4Scopes[1].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunScope1") == 1)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }


                if (Gun1Scopes[2].activeInHierarchy || Gun2Scopes[2].activeInHierarchy || Gun3Scopes[2].activeInHierarchy || Gun4Scopes[2].activeInHierarchy)
                {
                    // Preview 2 counts as owned only at exactly level 2. At level 1 with preview 2
                    // showing, 1 is not 2, so Buy is shown.
                    if (PlayerPrefs.GetInt("GunScope1") == 2)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }

                if (Gun1Scopes[3].activeInHierarchy || Gun2Scopes[3].activeInHierarchy || Gun3Scopes[3].activeInHierarchy || Gun4Scopes[3].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunScope3") == 1)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
            }

            // for Muzzles
            if (Dummy == "Muzzle")
            {


                // Muzzle previews follow the scope pattern using the GunMuzzle1 level. Index 0
                // hides Buy, and later blocks can override earlier ones in the same frame.
                if (Gun1Muzzles[0].activeInHierarchy || Gun2Muzzles[0].activeInHierarchy || Gun3Muzzles[0].activeInHierarchy || Gun4Muzzles[0].activeInHierarchy)
                {
                    BuyButton.SetActive(false);
                }

                // Muzzle preview 1 is owned at GunMuzzle1 equal to 1. Otherwise Buy replaces
                // Equip.
                if (Gun1Muzzles[1].activeInHierarchy || Gun2Muzzles[1].activeInHierarchy || Gun3Muzzles[1].activeInHierarchy || Gun4Muzzles[1].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }


                // Muzzle preview 2 is owned only at exactly level 2.
                if (Gun1Muzzles[2].activeInHierarchy || Gun2Muzzles[2].activeInHierarchy || Gun3Muzzles[2].activeInHierarchy || Gun4Muzzles[2].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMuzzle1") == 2)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }

                if (Gun1Muzzles[3].activeInHierarchy || Gun2Muzzles[3].activeInHierarchy || Gun3Muzzles[3].activeInHierarchy || Gun4Muzzles[3].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMuzzle3") == 1)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
            }

            // for Magazines
            if (Dummy == "Magazine")
            {


                // Magazine previews use the GunMagazine1 level in the same way. The base preview
                // hides Buy.
                if (Gun1Magazines[0].activeInHierarchy || Gun2Magazines[0].activeInHierarchy || Gun3Magazines[0].activeInHierarchy || Gun4Magazines[0].activeInHierarchy)
                {
                    BuyButton.SetActive(false);
                }

                // Magazine preview 1 is owned at GunMagazine1 equal to 1.
                if (Gun1Magazines[1].activeInHierarchy || Gun2Magazines[1].activeInHierarchy || Gun3Magazines[1].activeInHierarchy || Gun4Magazines[1].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMagazine1") == 1)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }


                // Magazine preview 2 is owned only at exactly level 2.
                if (Gun1Magazines[2].activeInHierarchy || Gun2Magazines[2].activeInHierarchy || Gun3Magazines[2].activeInHierarchy || Gun4Magazines[2].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMagazine1") == 2)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }

                if (Gun1Magazines[3].activeInHierarchy || Gun2Magazines[3].activeInHierarchy || Gun3Magazines[3].activeInHierarchy || Gun4Magazines[3].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunMagazine3") == 1)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
            }

            // for ammo

            if (Dummy == "Ammo")
            {
                // Ammo previews use the GunAmmo1 level. The base preview hides Buy.
                if (Gun1Ammos[0].activeInHierarchy || Gun2Ammos[0].activeInHierarchy || Gun3Ammos[0].activeInHierarchy || Gun4Ammos[0].activeInHierarchy)
                {
                    BuyButton.SetActive(false);
                }

                // Ammo preview 1 is owned at GunAmmo1 equal to 1. Otherwise Buy replaces Equip.
                if (Gun1Ammos[1].activeInHierarchy || Gun2Ammos[1].activeInHierarchy || Gun3Ammos[1].activeInHierarchy || Gun4Ammos[1].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunAmmo1") == 1)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }


                // Ammo preview 2 is owned only at exactly level 2.
                if (Gun1Ammos[2].activeInHierarchy || Gun2Ammos[2].activeInHierarchy || Gun3Ammos[2].activeInHierarchy || Gun4Ammos[2].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunAmmo1") == 2)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }

                if (Gun1Ammos[3].activeInHierarchy || Gun2Ammos[3].activeInHierarchy || Gun3Ammos[3].activeInHierarchy || Gun4Ammos[3].activeInHierarchy)
                {
                    if (PlayerPrefs.GetInt("GunAmmo3") == 1)
                    {
                        BuyButton.SetActive(false);

                    }
                    else
                    {
                        EquipButton.SetActive(false);
                        BuyButton.SetActive(true);
                    }
                }
            }

        }

    }

    // Main Function
    public void UpgradeButtonWork()
    {
        // Switches from gun selection to the upgrade panel, which lets Update's buy-button logic
        // start running.
        Gun_Selection.SetActive(false);
        UpgradePanel.SetActive(true);
        // Requires a MainMenu component on this same GameObject. It records "GunUpgradation" in
        // its BackString before Equip later calls Back.
        gameObject.GetComponent<MainMenu>().BackString = "GunUpgradation";
        // GameObject.Find looks up an active object named "Main Camera". FindGameObjectWithTag
        // returns one active object tagged "GUN", or null, in which case reading .transform
        // throws. The camera then targets the gun at a 0.5 unit pull-back.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("GUN").transform;
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0.0f, 0.0f, -0.5f);
    }

    // For Open the Scopes
    #region
    // For Scopes
    // for scopes
    public void ScopeOpen()
    {
        // The saved level picks which gun 1 preview to show and which price to display: level L
        // shows preview L+1. For example, level 1 hides previews 0 and 1, shows preview 2 and
        // prints "9000". The three ifs read the same unchanged value, so at most one runs.
        if (PlayerPrefs.GetInt("GunScope1") == 0)
        {
            Gun1Scopes[0].SetActive(false);
            Gun1Scopes[1].SetActive(true);
            PriceOfPart.text = "4000";
        }
        if (PlayerPrefs.GetInt("GunScope1") == 1)
        {
            Gun1Scopes[0].SetActive(false);
            Gun1Scopes[1].SetActive(false);
            Gun1Scopes[2].SetActive(true);
            PriceOfPart.text = "9000";
        }
        if (PlayerPrefs.GetInt("GunScope1") == 2)
        {
            Gun1Scopes[0].SetActive(false);
            Gun1Scopes[1].SetActive(false);
            Gun1Scopes[2].SetActive(false);
            Gun1Scopes[3].SetActive(true);
            PriceOfPart.text = "14000";
        }

   

        // Turns off each gun model's BoxCollider while a part is being previewed. Equip turns them
        // back on.
        for (int a = 0; a <= 3; a++)
        {
            Guns[a].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
        }

        // Each call spawns a new copy of ClickSound.
        Instantiate(ClickSound);
        // Stops each gun's rotate_object and snaps the model to a fixed 90-degree yaw, so every
        // part view starts from the same pose whatever the model was doing before.
        for (int i = 0; i < 4; i++)
        {
            Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = false;
            Guns[i].transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 90, 0);
        }

        // The camera moves to the first active object with this tag, at a close 0.2 unit offset
        // raised by 0.05. If nothing carries the tag, .transform throws before Dummy is set.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("WeltarexScope").transform;
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0.0f, 0.05f, -0.2f);
        // Setting the category here makes Update, Right, Left and BuyPart act on scopes from now
        // on.
        Dummy = "Scope";

        // The active gun's "Scope" children are copied in sibling order, so Scopes.Length equals
        // that child count and bounds Right. Transform.Find returns null when no such child
        // exists, which would throw on childCount. The checks are independent, so the last active
        // gun would win.
        if (Guns[0].activeInHierarchy)
        {
            Scopes = new GameObject[Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Scope").childCount];

            for (int i = 0; i < Scopes.Length; i++)
            {
                Scopes[i] = Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Scope").GetChild(i).gameObject;
            }
        }
        if (Guns[1].activeInHierarchy)
        {
            Scopes = new GameObject[Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Scope").childCount];

            for (int i = 0; i < Scopes.Length; i++)
            {
                Scopes[i] = Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Scope").GetChild(i).gameObject;
            }
        }
        if (Guns[2].activeInHierarchy)
        {
            Scopes = new GameObject[Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Scope").childCount];

            for (int i = 0; i < Scopes.Length; i++)
            {
                Scopes[i] = Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Scope").GetChild(i).gameObject;
            }
        }
        if (Guns[3].activeInHierarchy)
        {
            Scopes = new GameObject[Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Scope").childCount];

            for (int i = 0; i < Scopes.Length; i++)
            {
                Scopes[i] = Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Scope").GetChild(i).gameObject;
            }
        }
        // This must come after Dummy is assigned, because the highlight is chosen by comparing
        // button names with Dummy.
        buton_pressed_color();
     }
    // for muzzles
    public void MuzzleOpen()
    {
        // Same level-to-preview mapping as scopes, with muzzle prices 7000, 14000 and 21000. For
        // example, level 2 shows preview 3 with "21000".
        if (PlayerPrefs.GetInt("GunMuzzle1") == 0)
        {
            Gun1Muzzles[0].SetActive(false);
            Gun1Muzzles[1].SetActive(true);
            PriceOfPart.text = "7000";
        }
        if (PlayerPrefs.GetInt("GunMuzzle1") == 1)
        {
            Gun1Muzzles[0].SetActive(false);
            Gun1Muzzles[1].SetActive(false);
            Gun1Muzzles[2].SetActive(true);
            PriceOfPart.text = "14000";
        }
        if (PlayerPrefs.GetInt("GunMuzzle1") == 2)
        {
            Gun1Muzzles[0].SetActive(false);
            Gun1Muzzles[1].SetActive(false);
            Gun1Muzzles[2].SetActive(false);
            Gun1Muzzles[3].SetActive(true);
            PriceOfPart.text = "21000";
        }

      

        // Colliders stay off until Equip re-enables them.
        for (int a = 0; a <= 3; a++)
        {
            Guns[a].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
        }

        Instantiate(ClickSound);

        for (int i = 0; i < 4; i++)
        {
            // The rotation snap and the rotate_object disable happen in the same call, so doing
            // them in the opposite order from ScopeOpen gives the same result.
            Guns[i].transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 90, 0);
            Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = false;
        }

        // The camera targets the tagged muzzle object with a slight right and downward offset and
        // a 0.5 pull-back.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("WeltarexMuzzle").transform;
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0.1f, -0.1f, -0.5f);
        Dummy = "Muzzle";
        // Muzzles is rebuilt from the active gun's "Muzzle" children. Its length bounds l in
        // Right.
        if (Guns[0].activeInHierarchy)
        {
            Muzzles = new GameObject[Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").childCount];

            for (int i = 0; i < Muzzles.Length; i++)
            {
                Muzzles[i] = Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").GetChild(i).gameObject;
            }
        }
        if (Guns[1].activeInHierarchy)
        {
            Muzzles = new GameObject[Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").childCount];

            for (int i = 0; i < Muzzles.Length; i++)
            {
                Muzzles[i] = Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").GetChild(i).gameObject;
            }
        }
        if (Guns[2].activeInHierarchy)
        {
            Muzzles = new GameObject[Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").childCount];

            for (int i = 0; i < Muzzles.Length; i++)
            {
                Muzzles[i] = Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").GetChild(i).gameObject;
            }
        }
        if (Guns[3].activeInHierarchy)
        {
            Muzzles = new GameObject[Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").childCount];

            for (int i = 0; i < Muzzles.Length; i++)
            {
                Muzzles[i] = Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Muzzle").GetChild(i).gameObject;
            }
        }
        // Highlights the button named "Muzzle" now that Dummy matches it.
        buton_pressed_color();
    }
    // for magazines
    public void MagazineOpen()
    {
        // Magazine prices 5000, 10000 and 15000 follow the saved magazine level. For example,
        // level 0 shows preview 1 at "5000".
        if (PlayerPrefs.GetInt("GunMagazine1") == 0)
        {
            Gun1Magazines[0].SetActive(false);
            Gun1Magazines[1].SetActive(true);
            PriceOfPart.text = "5000";
        }
        if (PlayerPrefs.GetInt("GunMagazine1") == 1)
        {
            Gun1Magazines[0].SetActive(false);
            Gun1Magazines[1].SetActive(false);
            Gun1Magazines[2].SetActive(true);
            PriceOfPart.text = "10000";
        }
        if (PlayerPrefs.GetInt("GunMagazine1") == 2)
        {
            Gun1Magazines[0].SetActive(false);
            Gun1Magazines[1].SetActive(false);
            Gun1Magazines[2].SetActive(false);
            Gun1Magazines[3].SetActive(true);
            PriceOfPart.text = "15000";
        }

       

        // Disables the gun colliders for the duration of the preview, as the other Open methods
        // do.
        for (int a = 0; a <= 3; a++)
        {
            Guns[a].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
        }

        Instantiate(ClickSound);
        for (int i = 0; i < 4; i++)
        {
            Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = false;
            Guns[i].transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 90, 0);
        }

        // The camera targets the tagged magazine object at a 0.3 pull-back.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("WeltarexMagazine").transform;
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0.0f, 0.0f, -0.3f);
        Dummy = "Magazine";
        // Magazines is rebuilt from the active gun's "Magazine" children. Its length bounds m.
        if (Guns[0].activeInHierarchy)
        {
            Magazines = new GameObject[Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Magazine").childCount];

            for (int i = 0; i < Magazines.Length; i++)
            {
                Magazines[i] = Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Magazine").GetChild(i).gameObject;
            }
        }
        if (Guns[1].activeInHierarchy)
        {
            Magazines = new GameObject[Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Magazine").childCount];

            for (int i = 0; i < Magazines.Length; i++)
            {
                Magazines[i] = Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Magazine").GetChild(i).gameObject;
            }
        }
        if (Guns[2].activeInHierarchy)
        {
            Magazines = new GameObject[Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Magazine").childCount];

            for (int i = 0; i < Magazines.Length; i++)
            {
                Magazines[i] = Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Magazine").GetChild(i).gameObject;
            }
        }
        if (Guns[3].activeInHierarchy)
        {
            Magazines = new GameObject[Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Magazine").childCount];

            for (int i = 0; i < Magazines.Length; i++)
            {
                Magazines[i] = Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Magazine").GetChild(i).gameObject;
            }
        }
        buton_pressed_color();
    }
    // for ammo
    public void AmmoOpen()
    {
        // Ammo prices 8000, 16000 and 24000 follow the saved ammo level. For example, level 1
        // shows preview 2 at "16000".
        if (PlayerPrefs.GetInt("GunAmmo1") == 0)
        {
            Gun1Ammos[0].SetActive(false);
            Gun1Ammos[1].SetActive(true);
            PriceOfPart.text = "8000";
        }
        if (PlayerPrefs.GetInt("GunAmmo1") == 1)
        {
            Gun1Ammos[0].SetActive(false);
            Gun1Ammos[1].SetActive(false);
            Gun1Ammos[2].SetActive(true);
            PriceOfPart.text = "16000";
        }
        if (PlayerPrefs.GetInt("GunAmmo1") == 2)
        {
            Gun1Ammos[0].SetActive(false);
            Gun1Ammos[1].SetActive(false);
            Gun1Ammos[2].SetActive(false);
            Gun1Ammos[3].SetActive(true);
            PriceOfPart.text = "24000";
        }

       

        // Gun colliders stay off until Equip runs.
        for (int a = 0; a <= 3; a++)
        {
            Guns[a].transform.GetChild(0).GetComponent<BoxCollider>().enabled = false;
        }

        Instantiate(ClickSound);
        for (int i = 0; i < 4; i++)
        {
            Guns[i].transform.GetChild(0).GetComponent<rotate_object>().enabled = false;
            Guns[i].transform.GetChild(0).transform.rotation = Quaternion.Euler(0, 90, 0);
        }

        // The camera targets the tagged ammo object, raised by 0.25 with a 0.36 pull-back.
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().target = GameObject.FindGameObjectWithTag("WeltarexAmmo").transform;
        GameObject.Find("Main Camera").GetComponent<MyCameraFollow>().offset = new Vector3(0.05f, 0.25f, -0.36f);
        Dummy = "Ammo";
        // Ammos is rebuilt from the active gun's "Ammo" children. Its length bounds n.
        if (Guns[0].activeInHierarchy)
        {
            Ammos = new GameObject[Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Ammo").childCount];

            for (int i = 0; i < Ammos.Length; i++)
            {
                Ammos[i] = Guns[0].transform.GetChild(0).transform.GetChild(0).Find("Ammo").GetChild(i).gameObject;
            }
        }
        if (Guns[1].activeInHierarchy)
        {
            Ammos = new GameObject[Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Ammo").childCount];

            for (int i = 0; i < Ammos.Length; i++)
            {
                Ammos[i] = Guns[1].transform.GetChild(0).transform.GetChild(0).Find("Ammo").GetChild(i).gameObject;
            }
        }
        if (Guns[2].activeInHierarchy)
        {
            Ammos = new GameObject[Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Ammo").childCount];

            for (int i = 0; i < Ammos.Length; i++)
            {
                Ammos[i] = Guns[2].transform.GetChild(0).transform.GetChild(0).Find("Ammo").GetChild(i).gameObject;
            }
        }
        if (Guns[3].activeInHierarchy)
        {
            Ammos = new GameObject[Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Ammo").childCount];

            for (int i = 0; i < Ammos.Length; i++)
            {
                Ammos[i] = Guns[3].transform.GetChild(0).transform.GetChild(0).Find("Ammo").GetChild(i).gameObject;
            }
        }
        // Highlights the "Ammo" button after Dummy has been set.
        buton_pressed_color();
    }

    public void buton_pressed_color()
    {
        // Every button is repainted, so exactly the buttons whose name equals Dummy get
        // pressed_color and the rest go back to normal. For example, with Dummy set to "Ammo",
        // only a button named "Ammo" is highlighted. If Dummy matches no name, all are painted
        // normal.
        for (int i = 0; i < upgrade_btns.Length; i++)
        {
            if(upgrade_btns[i].transform.name == Dummy)
            {
                upgrade_btns[i].GetComponent<Image>().color = pressed_color;
            }
            else
            {
                upgrade_btns[i].GetComponent<Image>().color = normal_color;
            }
        }

    }
    public void butons_normal_color()
    {
        // Resets every button to normal_color whatever Dummy holds.
        for (int i = 0; i < upgrade_btns.Length; i++)
        {
           
                upgrade_btns[i].GetComponent<Image>().color = normal_color;
          
        }
    }
    #endregion

    // For Right an Left
    #region
    // for Right
    public void Right()
    {
        // Pages forward one preview: hide the current one, advance the index and show the next.
        // With 4 scopes and k at 2, k becomes 3, and at k equal to 3 the bound check fails, so
        // nothing moves and no sound plays. Only the category matching Dummy changes.
        if (Dummy == "Scope" && k < Scopes.Length - 1)
        {
            Instantiate(ClickSound);
            Scopes[k].SetActive(false);
            k++;
            Scopes[k].SetActive(true);
        }
        // Muzzle paging uses l and stops at the last collected child.
        if (Dummy == "Muzzle" && l < Muzzles.Length - 1)
        {
            Instantiate(ClickSound);
            Muzzles[l].SetActive(false);
            l++;
            Muzzles[l].SetActive(true);
        }
        // Magazine paging uses m and stops at Magazines.Length - 1.
        if (Dummy == "Magazine" && m < Magazines.Length - 1)
        {
            Instantiate(ClickSound);
            Magazines[m].SetActive(false);
            m++;
            Magazines[m].SetActive(true);
        }
        // Ammo paging uses n with the same upper bound.
        if (Dummy == "Ammo" && n < Ammos.Length - 1)
        {
            Instantiate(ClickSound);
            Ammos[n].SetActive(false);
            n++;
            Ammos[n].SetActive(true);
        }
    }
    // for Left
    public void Left()
    {
        // Pages back one preview and stops at index 0. For example, k at 1 becomes 0, and a
        // further Left does nothing.
        if (Dummy == "Scope" && k > 0)
        {
            Instantiate(ClickSound);
            Scopes[k].SetActive(false);
            k--;
            Scopes[k].SetActive(true);
        }
        // Muzzle index l never goes below 0.
        if (Dummy == "Muzzle" && l > 0)
        {
            Instantiate(ClickSound);
            Muzzles[l].SetActive(false);
            l--;
            Muzzles[l].SetActive(true);
        }
        // Magazine index m never goes below 0.
        if (Dummy == "Magazine" && m > 0)
        {
            Instantiate(ClickSound);
            Magazines[m].SetActive(false);
            m--;
            Magazines[m].SetActive(true);
        }
        // Ammo index n never goes below 0.
        if (Dummy == "Ammo" && n > 0)
        {
            Instantiate(ClickSound);
            Ammos[n].SetActive(false);
            n--;
            Ammos[n].SetActive(true);
        }
    }
    #endregion
    
    // For Buy Button
    public void BuyPart()
    {

        // The click sound plays even when no panel opens. This method only chooses a panel. Coins
        // are deducted later in ConfirmBuyPart.
        Instantiate(ClickSound);
        // For each gun's active preview, the balance from "coins" (0 if unset) is compared with
        // that level's price. Enough coins opens ConfirmPanel, too few opens SorryPanel, and a
        // base preview at index 0 opens neither.
        if (Dummy == "Scope")
        {
            // The else-if fires only when this preview is showing but the balance is short of
            // ScopePrice.
            if (Gun1Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= ScopePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if(Gun1Scopes[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= ScopePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if(Gun2Scopes[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }



            if (Gun3Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= ScopePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Scopes[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= ScopePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Scopes[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }



            // The level-2 scope price is the literal 9000, which must match ScopeOpen's label and
            // ConfirmBuyPart's deduction. For example, 8000 coins with this preview showing falls
            // short and opens SorryPanel.
            if (Gun1Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 9000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Scopes[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 9000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Scopes[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 9000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Scopes[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 9000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Scopes[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }



            // The level-3 scope price is 14000.
            if (Gun1Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 14000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Scopes[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 14000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Scopes[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 14000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Scopes[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 14000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Scopes[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
        }
        // Muzzle purchases check level 1 at MuzzlePrice, level 2 at 14000 and level 3 at 21000.
        if (Dummy == "Muzzle")
        {
            // For example, 7000 coins exactly meets MuzzlePrice because the comparison is
            // greater-or-equal.
            if (Gun1Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Muzzles[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Muzzles[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }

            if (Gun3Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Muzzles[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MuzzlePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Muzzles[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            // The level-2 muzzle price is 14000.
            if (Gun1Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 14000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Muzzles[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 14000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Muzzles[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 14000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Muzzles[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 14000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Muzzles[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            // The level-3 muzzle price is 21000.
            if (Gun1Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 21000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Muzzles[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 21000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Muzzles[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 21000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Muzzles[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 21000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Muzzles[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
        }
        // Magazine purchases check MagazinePrice, then 10000 and 15000.
        if (Dummy == "Magazine")
        {
            if (Gun1Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Magazines[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Magazines[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }

            if (Gun3Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Magazines[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= MagazinePrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Magazines[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }



            // The level-2 magazine price is 10000.
            if (Gun1Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 10000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Magazines[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 10000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Magazines[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 10000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Magazines[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 10000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Magazines[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            // The level-3 magazine price is 15000.
            if (Gun1Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 15000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Magazines[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 15000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Magazines[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 15000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Magazines[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 15000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Magazines[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
        }
        // Ammo purchases check AmmoPrice, then 16000 and 24000.
        if (Dummy == "Ammo")
        {
            if (Gun1Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Ammos[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Ammos[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Ammos[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("coins") >= AmmoPrice)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Ammos[1].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            // The level-2 ammo price is 16000.
            if (Gun1Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 16000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Ammos[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 16000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Ammos[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 16000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Ammos[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 16000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Ammos[2].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            // The level-3 ammo price is 24000.
            if (Gun1Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 24000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun1Ammos[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun2Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 24000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun2Ammos[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun3Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 24000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun3Ammos[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }


            if (Gun4Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("coins") >= 24000)
            {
                ConfirmPanel.SetActive(true);
            }
            else if (Gun4Ammos[3].activeInHierarchy)
            {
                SorryPanel.SetActive(true);
            }
        }
    }

    // For Confirm Buy Part
    public void ConfirmBuyPart()
    {
        // Closes the confirm dialog and hides the tutorial header before applying the purchase.
        Instantiate(SoundOfGunUpgrade);
        ConfirmPanel.SetActive(false);
        TutorialTopImage.SetActive(false);

        // GameObject.Find only sees active objects, so the null check skips this when the image is
        // already hidden. Once it is deactivated here, later confirms find nothing.
        if (GameObject.Find("Upgrade Image"))
        {
            GameObject.Find("Upgrade Image").SetActive(false);
        }
        // The same guard applies to the tutorial background, which also stays hidden after the
        // first confirm.
        if (GameObject.Find("Tutorial BG"))
        {
            GameObject.Find("Tutorial BG").SetActive(false);
        }
            
            // for scopes
            if (Dummy == "Scope")
        {
            // The balance is not rechecked here, so this must only be reached through the
            // ConfirmPanel that BuyPart opens when coins suffice. The level is written to the one
            // shared key whichever gun is showing. For example, 10000 coins with preview 1 sets
            // GunScope1 to 1 and leaves 6000.
            if (Gun1Scopes[1].activeInHierarchy || Gun2Scopes[1].activeInHierarchy || Gun3Scopes[1].activeInHierarchy || Gun4Scopes[1].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunScope1", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - ScopePrice);
            }
            // Level 2 costs 9000. For example, 12000 coins becomes 3000.
            if (Gun1Scopes[2].activeInHierarchy || Gun2Scopes[2].activeInHierarchy || Gun3Scopes[2].activeInHierarchy || Gun4Scopes[2].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunScope1", 2);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 9000);
            }
            // Level 3 costs 14000.
            if (Gun1Scopes[3].activeInHierarchy || Gun2Scopes[3].activeInHierarchy || Gun3Scopes[3].activeInHierarchy || Gun4Scopes[3].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunScope1", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 14000);
            }

            // MyLevelSelection.instance must be set. Its HighlightedScope is hidden once a scope
            // has been bought.
            if (MyLevelSelection.instance.HighlightedScope.activeInHierarchy)
                MyLevelSelection.instance.HighlightedScope.SetActive(false);

        }
        // for Muzzles
        if (Dummy == "Muzzle")
        {
            // Muzzle purchase: set the shared GunMuzzle1 level to the previewed index and deduct
            // that level's price.
            if (Gun1Muzzles[1].activeInHierarchy || Gun2Muzzles[1].activeInHierarchy || Gun3Muzzles[1].activeInHierarchy || Gun4Muzzles[1].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMuzzle1", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - MuzzlePrice);
            }
            // Level 2 deducts 14000. For example, 20000 coins becomes 6000.
            if (Gun1Muzzles[2].activeInHierarchy || Gun2Muzzles[2].activeInHierarchy || Gun3Muzzles[2].activeInHierarchy || Gun4Muzzles[2].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMuzzle1", 2);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 14000);
            }
            if (Gun1Muzzles[3].activeInHierarchy || Gun2Muzzles[3].activeInHierarchy || Gun3Muzzles[3].activeInHierarchy || Gun4Muzzles[3].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMuzzle1", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 21000);
            }

            // Clears MyLevelSelection's muzzle highlight after the purchase.
            if (MyLevelSelection.instance.HighlightedMuzzle.activeInHierarchy)
                MyLevelSelection.instance.HighlightedMuzzle.SetActive(false);
        }

        // for Magazines
        if (Dummy == "Magazine")
        {
            // Magazine purchase writes GunMagazine1 and deducts MagazinePrice, 10000 or 15000 by
            // preview index.
            if (Gun1Magazines[1].activeInHierarchy || Gun2Magazines[1].activeInHierarchy || Gun3Magazines[1].activeInHierarchy || Gun4Magazines[1].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMagazine1", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - MagazinePrice);
            }
            if (Gun1Magazines[2].activeInHierarchy || Gun2Magazines[2].activeInHierarchy || Gun3Magazines[2].activeInHierarchy || Gun4Magazines[2].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMagazine1", 2);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 10000);
            }
            if (Gun1Magazines[3].activeInHierarchy || Gun2Magazines[3].activeInHierarchy || Gun3Magazines[3].activeInHierarchy || Gun4Magazines[3].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunMagazine1", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 15000);
            }

            // Clears MyLevelSelection's magazine highlight.
            if (MyLevelSelection.instance.HighlightedMagazine.activeInHierarchy)
                MyLevelSelection.instance.HighlightedMagazine.SetActive(false);
        }

        // for Ammo
        if (Dummy == "Ammo")
        {
            // Ammo purchase writes GunAmmo1 and deducts AmmoPrice, 16000 or 24000 by preview
            // index.
            if (Gun1Ammos[1].activeInHierarchy || Gun2Ammos[1].activeInHierarchy || Gun3Ammos[1].activeInHierarchy || Gun4Ammos[1].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunAmmo1", 1);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - AmmoPrice);
            }
            if (Gun1Ammos[2].activeInHierarchy || Gun2Ammos[2].activeInHierarchy || Gun3Ammos[2].activeInHierarchy || Gun4Ammos[2].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunAmmo1", 2);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 16000);
            }
            if (Gun1Ammos[3].activeInHierarchy || Gun2Ammos[3].activeInHierarchy || Gun3Ammos[3].activeInHierarchy || Gun4Ammos[3].activeInHierarchy)
            {
                PlayerPrefs.SetInt("GunAmmo1", 3);
                PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 24000);
            }

            // Clears MyLevelSelection's ammo highlight.
            if (MyLevelSelection.instance.HighlightedAmmo.activeInHierarchy)
                MyLevelSelection.instance.HighlightedAmmo.SetActive(false);
        }
    }


    // For Cancel the Buy
    public void CancelBuyPart()
    {
        // Closes both dialogs at once. Deactivating an already inactive panel has no effect, so
        // this works whichever one was open.
        Instantiate(ClickSound);
        SorryPanel.SetActive(false);
        ConfirmPanel.SetActive(false);
    }

    public void SorryGetCoins()
    {

    }
    // For Equip The upgraded gun
    public void Equip()
    {
        // Restores the gun colliders that every Open method disabled.
        for (int a = 0; a <= 3; a++)
        {
            Guns[a].transform.GetChild(0).GetComponent<BoxCollider>().enabled = true;
        }

        // MyFun must run before Back so the static part codes reflect the previews showing at the
        // moment of equipping.
        MyFun();
        // Returns through MainMenu, whose BackString UpgradeButtonWork set to "GunUpgradation".
        gameObject.GetComponent<MainMenu>().Back();
    }

    /// <summary>
    /// Records which part variant is equipped on the active gun, as codes of the form
    /// "gun.part.variant". Gun is the Guns index plus one. Part is 1 for scope, 2 for muzzle, 3 for
    /// magazine and 4 for ammo. Variant is the preview index plus one, recorded when the part's
    /// saved level (GunScope1, GunMuzzle1, GunMagazine1, GunAmmo1) equals that index. For example,
    /// magazine preview 3 on the second gun, with GunMagazine1 at 3, gives "2.3.4". The checks run
    /// in order and later ones overwrite earlier ones, so if more than one preview of a part is
    /// active, the highest index wins. Where a check fails, the code falls back to the base variant ".1". If no
    /// preview of a part is active, its code keeps its previous value.
    /// </summary>
    public void MyFun()
    {
        // for gun 1
        if (Guns[0].activeInHierarchy)
        {
            // The base preview maps to variant 1 of part 1 on gun 1.
            if (Gun1Scopes[0].activeInHierarchy)
            {
                DummyScope = "1.1.1";
            }
            // Each paired check gives a level-matching preview its own variant and otherwise falls
            // back to the base. For example, preview 1 showing with GunScope1 still 0 records
            // "1.1.1".
            if (Gun1Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 1)
            {
                DummyScope = "1.1.2";
            }
            else if (Gun1Scopes[1].activeInHierarchy)
            {
                DummyScope = "1.1.1";
            }
            // Preview 2 needs the scope level exactly 2. At level 3 the same preview falls back to
            // "1.1.1".
            if (Gun1Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 2)
            {
                DummyScope = "1.1.3";
            }
            else if (Gun1Scopes[2].activeInHierarchy)
            {
                DummyScope = "1.1.1";
            }
            // Preview 3 needs GunScope1 equal to 3, which ConfirmBuyPart sets after a 14000
            // purchase.
            if (Gun1Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 3)
            {
                DummyScope = "1.1.4";
            }
            else if (Gun1Scopes[3].activeInHierarchy)
            {
                DummyScope = "1.1.1";
            }



            // Muzzle codes use part number 2 and follow the same base, match and fallback pattern.
            if (Gun1Muzzles[0].activeInHierarchy)
            {
                DummyMuzzle = "1.2.1";
            }
            if (Gun1Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                DummyMuzzle = "1.2.2";
            }
            else if (Gun1Muzzles[1].activeInHierarchy)
            {
                DummyMuzzle = "1.2.1";
            }
            if (Gun1Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                DummyMuzzle = "1.2.3";
            }
            else if (Gun1Muzzles[2].activeInHierarchy)
            {
                DummyMuzzle = "1.2.1";
            }
            if (Gun1Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                DummyMuzzle = "1.2.4";
            }
            else if (Gun1Muzzles[3].activeInHierarchy)
            {
                DummyMuzzle = "1.2.1";
            }



            // Magazine codes use part number 3.
            if (Gun1Magazines[0].activeInHierarchy)
            {
                DummyMagazine = "1.3.1";
            }
            if (Gun1Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                DummyMagazine = "1.3.2";
            }
            else if (Gun1Magazines[1].activeInHierarchy)
            {
                DummyMagazine = "1.3.1";
            }
            if (Gun1Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                DummyMagazine = "1.3.3";
            }
            else if (Gun1Magazines[2].activeInHierarchy)
            {
                DummyMagazine = "1.3.1";
            }
            if (Gun1Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                DummyMagazine = "1.3.4";
            }
            else if (Gun1Magazines[3].activeInHierarchy)
            {
                DummyMagazine = "1.3.1";
            }


            // Ammo codes use part number 4. For example, preview 2 with GunAmmo1 at 2 gives
            // "1.4.3".
            if (Gun1Ammos[0].activeInHierarchy)
            {
                DummyAmmo = "1.4.1";
            }
            if (Gun1Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                DummyAmmo = "1.4.2";
            }
            else if (Gun1Ammos[1].activeInHierarchy)
            {
                DummyAmmo = "1.4.1";
            }
            if (Gun1Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                DummyAmmo = "1.4.3";
            }
            else if (Gun1Ammos[2].activeInHierarchy)
            {
                DummyAmmo = "1.4.1";
            }
            if (Gun1Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                DummyAmmo = "1.4.4";
            }
            else if (Gun1Ammos[3].activeInHierarchy)
            {
                DummyAmmo = "1.4.1";
            }
        }


        // for gun 2
        if (Guns[1].activeInHierarchy)
        {
            // Gun 2 reads the same saved keys as gun 1, so a level bought while any gun was
            // showing counts here too. The gun blocks are independent, so a later active gun would
            // overwrite these codes.
            if (Gun2Scopes[0].activeInHierarchy)
            {
                DummyScope = "2.1.1";
            }
            // For example, GunScope1 at 1 with Gun2Scopes[1] showing records "2.1.2".
            if (Gun2Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 1)
            {
                DummyScope = "2.1.2";
            }
            else if (Gun2Scopes[1].activeInHierarchy)
            {
                DummyScope = "2.1.1";
            }
            if (Gun2Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 2)
            {
                DummyScope = "2.1.3";
            }
            else if (Gun2Scopes[2].activeInHierarchy)
            {
                DummyScope = "2.1.1";
            }
            if (Gun2Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 3)
            {
                DummyScope = "2.1.4";
            }
            else if (Gun2Scopes[3].activeInHierarchy)
            {
                DummyScope = "2.1.1";
            }



            // Gun 2 muzzle codes start with "2.2".
            if (Gun2Muzzles[0].activeInHierarchy)
            {
                DummyMuzzle = "2.2.1";
            }
            if (Gun2Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                DummyMuzzle = "2.2.2";
            }
            else if (Gun2Muzzles[1].activeInHierarchy)
            {
                DummyMuzzle = "2.2.1";
            }
            if (Gun2Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                DummyMuzzle = "2.2.3";
            }
            else if (Gun2Muzzles[2].activeInHierarchy)
            {
                DummyMuzzle = "2.2.1";
            }
            if (Gun2Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                DummyMuzzle = "2.2.4";
            }
            else if (Gun2Muzzles[3].activeInHierarchy)
            {
                DummyMuzzle = "2.2.1";
            }



            // Gun 2 magazine codes start with "2.3".
            if (Gun2Magazines[0].activeInHierarchy)
            {
                DummyMagazine = "2.3.1";
            }
            if (Gun2Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                DummyMagazine = "2.3.2";
            }
            else if (Gun2Magazines[1].activeInHierarchy)
            {
                DummyMagazine = "2.3.1";
            }
            if (Gun2Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                DummyMagazine = "2.3.3";
            }
            else if (Gun2Magazines[2].activeInHierarchy)
            {
                DummyMagazine = "2.3.1";
            }
            if (Gun2Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                DummyMagazine = "2.3.4";
            }
            else if (Gun2Magazines[3].activeInHierarchy)
            {
                DummyMagazine = "2.3.1";
            }



            // Gun 2 ammo codes start with "2.4".
            if (Gun2Ammos[0].activeInHierarchy)
            {
                DummyAmmo = "2.4.1";
            }
            if (Gun2Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                DummyAmmo = "2.4.2";
            }
            else if (Gun2Ammos[1].activeInHierarchy)
            {
                DummyAmmo = "2.4.1";
            }
            if (Gun2Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                DummyAmmo = "2.4.3";
            }
            else if (Gun2Ammos[2].activeInHierarchy)
            {
                DummyAmmo = "2.4.1";
            }
            if (Gun2Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                DummyAmmo = "2.4.4";
            }
            else if (Gun2Ammos[3].activeInHierarchy)
            {
                DummyAmmo = "2.4.1";
            }
        }

        // for gun 3
        if (Guns[2].activeInHierarchy)
        {
            // Gun 3 repeats the pattern with leading digit 3, reading the same shared level keys.
            if (Gun3Scopes[0].activeInHierarchy)
            {
                DummyScope = "3.1.1";
            }
            if (Gun3Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 1)
            {
                DummyScope = "3.1.2";
            }
            else if (Gun3Scopes[1].activeInHierarchy)
            {
                DummyScope = "3.1.1";
            }
            if (Gun3Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 2)
            {
                DummyScope = "3.1.3";
            }
            else if (Gun3Scopes[2].activeInHierarchy)
            {
                DummyScope = "3.1.1";
            }
            if (Gun3Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 3)
            {
                DummyScope = "3.1.4";
            }
            else if (Gun3Scopes[3].activeInHierarchy)
            {
                DummyScope = "3.1.1";
            }




            // Gun 3 muzzle codes follow the same match-or-base rule.
            if (Gun3Muzzles[0].activeInHierarchy)
            {
                DummyMuzzle = "3.2.1";
            }
            if (Gun3Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                DummyMuzzle = "3.2.2";
            }
            else if (Gun3Muzzles[1].activeInHierarchy)
            {
                DummyMuzzle = "3.2.1";
            }
            if (Gun3Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                DummyMuzzle = "3.2.3";
            }
            else if (Gun3Muzzles[2].activeInHierarchy)
            {
                DummyMuzzle = "3.2.1";
            }
            if (Gun3Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                DummyMuzzle = "3.2.4";
            }
            else if (Gun3Muzzles[3].activeInHierarchy)
            {
                DummyMuzzle = "3.2.1";
            }



            // Gun 3 magazine codes: for example, preview 3 with GunMagazine1 at 3 gives "3.3.4".
            if (Gun3Magazines[0].activeInHierarchy)
            {
                DummyMagazine = "3.3.1";
            }
            if (Gun3Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                DummyMagazine = "3.3.2";
            }
            else if (Gun3Magazines[1].activeInHierarchy)
            {
                DummyMagazine = "3.3.1";
            }
            if (Gun3Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                DummyMagazine = "3.3.3";
            }
            else if (Gun3Magazines[2].activeInHierarchy)
            {
                DummyMagazine = "3.3.1";
            }
            if (Gun3Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                DummyMagazine = "3.3.4";
            }
            else if (Gun3Magazines[3].activeInHierarchy)
            {
                DummyMagazine = "3.3.1";
            }



            // Gun 3 ammo codes start with "3.4".
            if (Gun3Ammos[0].activeInHierarchy)
            {
                DummyAmmo = "3.4.1";
            }
            if (Gun3Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                DummyAmmo = "3.4.2";
            }
            else if (Gun3Ammos[1].activeInHierarchy)
            {
                DummyAmmo = "3.4.1";
            }
            if (Gun3Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                DummyAmmo = "3.4.3";
            }
            else if (Gun3Ammos[2].activeInHierarchy)
            {
                DummyAmmo = "3.4.1";
            }
            if (Gun3Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                DummyAmmo = "3.4.4";
            }
            else if (Gun3Ammos[3].activeInHierarchy)
            {
                DummyAmmo = "3.4.1";
            }
        }

        // for gun 4
        if (Guns[3].activeInHierarchy)
        {
            // Gun 4 is checked last, so its codes would stand if more than one gun root were
            // active.
            if (Gun4Scopes[0].activeInHierarchy)
            {
                DummyScope = "4.1.1";
            }
            if (Gun4Scopes[1].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 1)
            {
                DummyScope = "4.1.2";
            }
            else if (Gun4Scopes[1].activeInHierarchy)
            {
                DummyScope = "4.1.1";
            }
            if (Gun4Scopes[2].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 2)
            {
                DummyScope = "4.1.3";
            }
            else if (Gun4Scopes[2].activeInHierarchy)
            {
                DummyScope = "4.1.1";
            }
            if (Gun4Scopes[3].activeInHierarchy && PlayerPrefs.GetInt("GunScope1") == 3)
            {
                DummyScope = "4.1.4";
            }
            else if (Gun4Scopes[3].activeInHierarchy)
            {
                DummyScope = "4.1.1";
            }



            // Gun 4 muzzle codes start with "4.2".
            if (Gun4Muzzles[0].activeInHierarchy)
            {
                DummyMuzzle = "4.2.1";
            }
            if (Gun4Muzzles[1].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 1)
            {
                DummyMuzzle = "4.2.2";
            }
            else if (Gun4Muzzles[1].activeInHierarchy)
            {
                DummyMuzzle = "4.2.1";
            }
            if (Gun4Muzzles[2].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 2)
            {
                DummyMuzzle = "4.2.3";
            }
            else if (Gun4Muzzles[2].activeInHierarchy)
            {
                DummyMuzzle = "4.2.1";
            }
            if (Gun4Muzzles[3].activeInHierarchy && PlayerPrefs.GetInt("GunMuzzle1") == 3)
            {
                DummyMuzzle = "4.2.4";
            }
            else if (Gun4Muzzles[3].activeInHierarchy)
            {
                DummyMuzzle = "4.2.1";
            }




            // Gun 4 magazine codes start with "4.3".
            if (Gun4Magazines[0].activeInHierarchy)
            {
                DummyMagazine = "4.3.1";
            }
            if (Gun4Magazines[1].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 1)
            {
                DummyMagazine = "4.3.2";
            }
            else if (Gun4Magazines[1].activeInHierarchy)
            {
                DummyMagazine = "4.3.1";
            }
            if (Gun4Magazines[2].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 2)
            {
                DummyMagazine = "4.3.3";
            }
            else if (Gun4Magazines[2].activeInHierarchy)
            {
                DummyMagazine = "4.3.1";
            }
            if (Gun4Magazines[3].activeInHierarchy && PlayerPrefs.GetInt("GunMagazine1") == 3)
            {
                DummyMagazine = "4.3.4";
            }
            else if (Gun4Magazines[3].activeInHierarchy)
            {
                DummyMagazine = "4.3.1";
            }



            // Gun 4 ammo codes: for example, preview 1 with GunAmmo1 at 0 falls back to "4.4.1".
            if (Gun4Ammos[0].activeInHierarchy)
            {
                DummyAmmo = "4.4.1";
            }
            if (Gun4Ammos[1].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 1)
            {
                DummyAmmo = "4.4.2";
            }
            else if (Gun4Ammos[1].activeInHierarchy)
            {
                DummyAmmo = "4.4.1";
            }

            if (Gun4Ammos[2].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 2)
            {
                DummyAmmo = "4.4.3";
            }
            else if (Gun4Ammos[2].activeInHierarchy)
            {
                DummyAmmo = "4.4.1";
            }
            if (Gun4Ammos[3].activeInHierarchy && PlayerPrefs.GetInt("GunAmmo1") == 3)
            {
                DummyAmmo = "4.4.4";
            }
            else if (Gun4Ammos[3].activeInHierarchy)
            {
                DummyAmmo = "4.4.1";
            }
        }
    }


}
