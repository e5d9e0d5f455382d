/*
 * Schedules a timed deactivation of two linked objects. On scene index 3, while the game's
 * skip-level panel is active, it hides the shared banner when the object is enabled and shows a
 * medium-rectangle banner once the objects are deactivated.
 */
using UnityEngine;


public class Destroyer : MonoBehaviour
{
    public bool isDestructable;
    public float DestroyAfter;
    public GameObject main;
    public GameObject second;
    

    void OnEnable()
    {
        if (isDestructable)
        {
            // Invoke looks up the method by its string name, so renaming Destruct silently stops
            // the timer. DestroyAfter is in seconds.
            Invoke("Destruct", DestroyAfter);
        }
        if(Application.loadedLevel == 3)
        {
            if(GameStat.instance.skip_level_panel.activeInHierarchy)
            {
                try
                {
                    _ads_manager.Instance.hideBanner();
                }
                catch (System.Exception)
                { }
            }
        }
    }

    public void Destruct()
    {
        
        main.SetActive(false);
        second.SetActive(false);
        if(Application.loadedLevel == 3)
        {
            if(GameStat.instance.skip_level_panel.activeInHierarchy)
            {
                try
                {
                    _ads_manager.Instance._show_admob_Banner_new(GoogleMobileAds.Api.AdPosition.BottomRight, GoogleMobileAds.Api.AdSize.MediumRectangle);
                }
                catch (System.Exception)
                { }
            }
        }
        
    }
}
