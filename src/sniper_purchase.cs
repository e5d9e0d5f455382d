/*
 * Shows the saved gun and its saved attachments. Start activates the gun at the index stored under
 * "gun" and collects every object tagged scope, muzzle, magazine or ammo into four arrays. Each
 * attachment method re-activates that gun, then activates one element of the matching array. The
 * element's index is stored under a per-gun key. Start must have run first, because the arrays are
 * filled there.
 */
using UnityEngine;

public class sniper_purchase : MonoBehaviour {

    public GameObject[] Gun;

    /// <summary>
    /// FindGameObjectsWithTag returns only active objects, so an attachment that starts inactive is
    /// missing from these arrays. The attachments of all guns share one array per tag.
    /// </summary>
    GameObject[] scope;
    GameObject[] muzzle;
    GameObject[] magazine;
    GameObject[] ammo;
    // Use this for initialization
    void Start () {
        // An unset "gun" reads as 0, so the first gun shows by default.
        Gun[PlayerPrefs.GetInt("gun")].SetActive(true);


        scope = GameObject.FindGameObjectsWithTag("scope");
        muzzle = GameObject.FindGameObjectsWithTag("muzzle");
        magazine = GameObject.FindGameObjectsWithTag("magazine");
        ammo = GameObject.FindGameObjectsWithTag("ammo");
    }

    public void Scope_m(int gun)
    {
        Gun[PlayerPrefs.GetInt("gun")].SetActive(true);
        // With "gun" set to 2, the index is read from "gun_scope_2". An unset key reads as 0,
        // giving the first scope.
        scope[PlayerPrefs.GetInt("gun_scope_" + PlayerPrefs.GetInt("gun").ToString())].SetActive(true);
    }
    public void Muzzle_m(int gun)
    {
        Gun[PlayerPrefs.GetInt("gun")].SetActive(true);
        muzzle[PlayerPrefs.GetInt("gun_muzzle_" + PlayerPrefs.GetInt("gun").ToString())].SetActive(true);
    }
    public void Magazine_m(int gun)
    {
        Gun[PlayerPrefs.GetInt("gun")].SetActive(true);
        magazine[PlayerPrefs.GetInt("gun_magazine_" + PlayerPrefs.GetInt("gun").ToString())].SetActive(true);
    }
    public void Ammo_m(int gun)
    {
        Gun[PlayerPrefs.GetInt("gun")].SetActive(true);
        ammo[PlayerPrefs.GetInt("gun_ammo_" + PlayerPrefs.GetInt("gun").ToString())].SetActive(true);
    }
    // Update is called once per frame
    void Update () {
		
	}
   
}
