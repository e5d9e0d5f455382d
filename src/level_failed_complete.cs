/*
 * Shows the level result screens by polling the PlayerPrefs string level_failed_complete every
 * frame. Other code writes "complete" or "failed" there, and Start and each handled result reset
 * it to "null". A completion pays coins, counts toward a rate-us prompt, advances saved progress
 * and shows the complete canvas. A failure marks the level, counts the failure and shows the
 * failed canvas. After a one-second wait, both paths disable the Gun on the gun_used object,
 * nearly stop time, turn off touch input and show the top bar only when the user key is non-zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class level_failed_complete : MonoBehaviour {
    public GameObject failed_canvas;
    public GameObject complete_canvas;
    public GameObject touch_canvas;
    public GameObject loading;
    public GameObject action_Camera;
    public static bool gun_scope = true;
    public GameObject top_bar;
    public Text coins_text, bar_text, headshot, bodyshot, total;
    public Gun gun;
    public Gun gun2;
    GunHanddle gun_z;
    public Slider slide;
    public GameObject rateus_panel;
    public GameObject cam_action;
    public Text failed_text;
    bool level_comp, Ads, result_handled;
    Canvas touch;
    // Use this for initialization
    void Start () {

        PlayerPrefs.SetString("level_failed_complete", "null");
        
        failed_canvas.SetActive(false);
        complete_canvas.SetActive(false);
        top_bar.SetActive(false);
        touch = touch_canvas.GetComponent<Canvas>();

        level_comp = false;
        result_handled = false;
    }

    // Update is called once per frame
    void Update ()
    {

        // This is refreshed every frame, so coins added by level_complete appear at once.
        bar_text.text = PlayerPrefs.GetInt("coins").ToString();

        // result_handled latches on the first result, so only one of complete or failed is
        // handled per scene and later writes to the key are ignored.
        if (PlayerPrefs.GetString("level_failed_complete") == "complete" && result_handled == false)
        {
            slide.value = 0;
            result_handled = true;
            PlayerPrefs.SetString("level_failed_complete", "null");
            gun_scope = false;
            level_comp = true;

            // try_counter rises by one per completion and is reset once the prompt shows. Starting
            // from 0, five completions raise it to 5, and the sixth opens the rate-us panel.
            if (PlayerPrefs.GetInt("try_counter")>=5)
            {
                touch.enabled = false;
                rateus_panel.SetActive(true);
                PlayerPrefs.SetInt("try_counter", 0);
            }
            else
            {
                PlayerPrefs.SetInt("try_counter", PlayerPrefs.GetInt("try_counter") + 1);
            }
            level_complete();
        }
        else if(PlayerPrefs.GetString("level_failed_complete") == "failed" && result_handled == false)
        {
            // The message is replaced only when level_loading.failed is false; otherwise
            // failed_text keeps the text it already has.
            if (level_loading.failed == false)
            {
                failed_text.text = "You Killed Wrong Person";
            }

            slide.value = 0;
            gun_scope = false;
            result_handled = true;
            PlayerPrefs.SetString("level_failed_complete", "null");
            PlayerPrefs.SetInt("failed_counter", PlayerPrefs.GetInt("failed_counter") + 1);
            level_failed();
        }
    }

    public void level_failed()
    {
        // Writes 0 under a key named after the level number, so level_num 7 sets key "7" to 0.
        PlayerPrefs.SetInt(PlayerPrefs.GetInt("level_num").ToString(), 0);
        StartCoroutine("failed");
    }
    public void level_complete()
    {
        // A head shot pays 1000 plus the 500 body-shot reward, 1500 coins in all; otherwise the
        // reward is 500. head_shot is cleared so the next level starts without it.
        if (Hit_Head.head_shot == true)
        {
            Hit_Head.head_shot = false;
            PlayerPrefs.SetInt("headshot", 1000);
            PlayerPrefs.SetInt("bodyshot", 500);
            headshot.text = PlayerPrefs.GetInt("headshot").ToString();
            bodyshot.text = PlayerPrefs.GetInt("bodyshot").ToString();
            PlayerPrefs.SetInt("Total", PlayerPrefs.GetInt("headshot") + PlayerPrefs.GetInt("bodyshot"));
            total.text = PlayerPrefs.GetInt("Total").ToString();
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + PlayerPrefs.GetInt("Total"));
                
        }
        else
        {
            PlayerPrefs.SetInt("headshot", 0);
            PlayerPrefs.SetInt("bodyshot", 500);
            headshot.text = PlayerPrefs.GetInt("headshot").ToString();
            bodyshot.text = PlayerPrefs.GetInt("bodyshot").ToString();
            PlayerPrefs.SetInt("Total", PlayerPrefs.GetInt("headshot") + PlayerPrefs.GetInt("bodyshot"));
            total.text = PlayerPrefs.GetInt("Total").ToString();
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + PlayerPrefs.GetInt("Total"));
        }

        

        StartCoroutine("complete");

    }

    IEnumerator failed()
    {
        print("fail leeve_fail_complete_script");
        yield return new WaitForSeconds(1f);
        


        GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().enabled = false;
        Time.timeScale = 0.00001f;
        action_Camera.SetActive(false);
        touch.enabled = false;
        if (PlayerPrefs.GetInt("user") == 0)
        {
            top_bar.SetActive(false);
        }
        else
        {
            top_bar.SetActive(true);
        }
        failed_canvas.SetActive(true);
    }

    IEnumerator complete()
    {

        
        // GunView is hidden at once, before the one-second delay.
        GameObject.Find("GunView").SetActive(false);
        // Progress only moves forward from the level just played: with level_num 5 and
        // level_complete 5, both keys become 6. level_complete stops advancing once it exceeds 21,
        // while level_complete1 is checked on its own value without that cap.
        if (PlayerPrefs.GetInt("level_complete") <= PlayerPrefs.GetInt("level_num"))
        {
            if (PlayerPrefs.GetInt("level_complete") <= 21)
            {
                PlayerPrefs.SetInt("level_complete", PlayerPrefs.GetInt("level_num") + 1);
            }
            if(PlayerPrefs.GetInt("level_complete1") <= PlayerPrefs.GetInt("level_num"))
            {
                PlayerPrefs.SetInt("level_complete1", PlayerPrefs.GetInt("level_num") + 1);
            }
        }

        yield return new WaitForSeconds(1f);
        GameObject.FindGameObjectWithTag("gun_used").GetComponent<Gun>().enabled = false;
        // The wait above runs in scaled time before this cut, and time is slowed to near zero
        // rather than exactly 0.
        Time.timeScale = 0.000001f;
        touch.enabled = false;
        if (PlayerPrefs.GetInt("user") == 0)
        {
            top_bar.SetActive(false);
        }
        else
        {
            top_bar.SetActive(true);
        }
        complete_canvas.SetActive(true);

    }



}
