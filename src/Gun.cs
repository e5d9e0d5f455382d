using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The gun script on the objects tagged "gun_used" / "gun_used2": zoom, fire, and what the shot did.</summary>
public class Gun : MonoBehaviour
{
    /// <summary>What the shot did: 0 no decisive shot yet, 1 a criminal was hit, 2 an innocent was hit, 4 all criminals dead.</summary>
    public static int ShotResult;
    /// <summary>Non-zero once the level can no longer go on: an innocent was shot.</summary>
    public static int InnocentShot;
    public static int HeadshotCounter;
    public static string InnocentName;
    /// <summary>True while aiming is live; false from the decisive shot on.</summary>
    public static bool Active;

    public bool Zooming;
    public Slider ZoomSlider;
    /// <summary>The scope overlay, shown while zooming.</summary>
    public GameObject Scope;
    /// <summary>The bullet carrying bullet_follow_action, shown for the decisive shot, and its "love" target.</summary>
    public GameObject KillCamBullet, KillCamTarget;
    public AS_Bullet Bullet;

    float zoom;
    // The hit zone the decisive shot struck, which the "love" target keeps pace with while he walks on.
    Transform struck;
    Vector3 struckAt;

    void Awake()
    {
        ShotResult = 0;
        InnocentShot = 0;
        HeadshotCounter = 0;
        InnocentName = "";
        Active = true;
        // The magazine that level_loading shows: gun 0 by its magazine upgrade, guns 1 and 2 fixed.
        int gun = PlayerPrefs.GetInt("gun"), magazine = PlayerPrefs.GetInt("GunMagazine1");
        if (gun == 0 && magazine == 0) PlayerPrefs.SetInt("NumOfBullets", 2);
        if (gun == 0 && magazine == 1) PlayerPrefs.SetInt("NumOfBullets", 3);
        if (gun == 0 && magazine >= 2) PlayerPrefs.SetInt("NumOfBullets", 4);
        if (gun == 1) PlayerPrefs.SetInt("NumOfBullets", 4);
        if (gun == 2) PlayerPrefs.SetInt("NumOfBullets", 6);
    }

    void Update()
    {
        // The slider zooms; pause may turn Zooming off until the slider moves again.
        if (ZoomSlider.value != zoom)
        {
            zoom = ZoomSlider.value;
            Zooming = zoom > ZoomSlider.minValue;
        }
        if (Zooming) Scope.transform.localScale = Vector3.one;
        if (struck) KillCamTarget.transform.position = struck.position + struckAt;

        if (Active && CF2Input.GetButtonDown("Fire1")) Fire();
    }

    void Fire()
    {
        RaycastHit hit;
        AS_BulletHiter hitter = null;
        DamageManager victim = null;
        if (Physics.Raycast(transform.position, transform.forward, out hit, float.MaxValue, ~0, QueryTriggerInteraction.Ignore))
            hitter = hit.collider.GetComponent<AS_BulletHiter>();
        if (hitter != null)
            victim = hitter.RootObject.GetComponent<DamageManager>();
        if (victim == null || victim.CompareTag("floor"))
        {
            // A miss alerts the level.
            GameObject.Find("Levels").GetComponent<LevelAIScript>().enabled = true;
            if (hitter != null) Shoot(hit.point);
            return;
        }
        bool criminal = victim.CompareTag("Criminal");
        if (criminal)
            ShotResult = 1;
        else
        {
            InnocentName = victim.name;
            ShotResult = 2;
            InnocentShot = 1;
            // FailFun hides the gun view, which the bullet camera takes over from on its first frame.
            Invoke("Fail", 0.1f);
        }
        if (!criminal || EnemyCounter.instance.TotalEnemies == 1) KillCam(hit);
        else Shoot(hit.point);
    }

    /// <summary>
    /// The decisive shot: aiming ends and the bullet camera follows the bullet from the gun to the
    /// target, where the bullet's own trigger and the hit zones' deal the hit.
    /// </summary>
    void KillCam(RaycastHit hit)
    {
        Active = false;
        Zooming = false;
        Hit_Head.head_shot = false;
        // The target lies 0.3 m past the point struck, so the bullet arrives there (within the 0.5 m that
        // bullet_follow_action counts as arrival) before it meets his body, even as he walks on.
        struck = hit.transform;
        struckAt = hit.point + transform.forward * 0.3f - struck.position;
        KillCamTarget.transform.position = struck.position + struckAt;
        KillCamTarget.SetActive(true);
        KillCamBullet.transform.position = transform.position;
        KillCamBullet.SetActive(true);
    }

    void Fail()
    {
        GameStat.instance.FailFun();
    }

    /// <summary>Fires the kit's bullet at the point; it hits what its ray meets there.</summary>
    void Shoot(Vector3 point)
    {
        Hit_Head.head_shot = false;
        Instantiate(Bullet, transform.position, Quaternion.LookRotation(point - transform.position));
    }
}
