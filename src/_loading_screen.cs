/*
 * Loads the scene at _scene_index in the background, filling _loading_bar and _loading_percentage
 * as it goes, and activates the scene only after the bar is full plus half a second. Other code
 * reaches it through the static instance and calls _start_loading, which starts the _change_scene
 * coroutine.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class _loading_screen : MonoBehaviour {

    // PUBLIC
    [Header("Scene Index")]
    public int _scene_index;

    [Space]
    [Header("Loading Text Components")]

    public Text _loading_percentage;

    [Space]
    [Header("Loading Bar")]

    public Image _loading_bar;

    /// <summary>
    /// Set in Awake, so it holds whichever copy ran Awake last.
    /// </summary>
    public static _loading_screen instance;

    public void Awake() {
        instance = this;
    }

    public void _start_loading () {
        StartCoroutine (_change_scene ());
    }

    public IEnumerator _change_scene ()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync (_scene_index);
        // Holds activation so the bar can finish; progress then stops at 0.9 until this is set
        // back to true.
        async.allowSceneActivation = false;

        while (async.progress < 0.9f) {

            // Runs until progress reaches 0.9, where loading holds while activation waits. The bar
            // moves at most 1.0 per second, so it may still be short of 0.9 when this loop ends.
            _loading_bar.fillAmount = Mathf.MoveTowards (_loading_bar.fillAmount, async.progress, Time.deltaTime);
            _loading_percentage.text = (_loading_bar.fillAmount * 100f).ToString ("F0") + " %";

            yield return null;
        }

        while (_loading_bar.fillAmount < 1f) {
            _loading_bar.fillAmount = Mathf.MoveTowards (_loading_bar.fillAmount, 1f, Time.deltaTime);
            _loading_percentage.text = (_loading_bar.fillAmount * 100f).ToString ("F0") + "%";
            yield return null;
        }

        yield return new WaitForSeconds (0.5f);

        async.allowSceneActivation = true;
    }
}
