/*
 * Watches a static kill flag each frame; when set, it spawns a dead body at the hit point, swaps
 * views, and after three seconds saves the level as failed.
 */
using System.Collections;
using System.Collections.Generic;
using ParagonAI;
using UnityEngine;

public class player_hit : MonoBehaviour
{
    public GameObject dead_body;
    public GameObject gunview;
    public GameObject deadview;
    public GameObject hit_pos;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if (BulletScript.kill == true)
        {
            Instantiate(dead_body, hit_pos.transform.position, hit_pos.transform.rotation);
            // Clearing the shared flag and count right away makes the body spawn once per kill
            // instead of every frame.
            BulletScript.kill = false;
            BulletScript.count = 0;
            gunview.SetActive(false);
            // Started by name, matching the string stop call inside it.
            StartCoroutine("kill");
        }
    }

    IEnumerator kill()
    {
        deadview.SetActive(true);
        yield return new WaitForSeconds(3f);
        deadview.SetActive(false);
        PlayerPrefs.SetString("level_failed_complete", "failed");
        StopCoroutine("kill");
    }
}
