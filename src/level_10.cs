using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class level_10 : MonoBehaviour
{
	public GameObject Explosion_1, Explosion_2, Explosion_3;
	public GameObject fire1, fire2;
	public GameObject building_1, building_2;
	public AudioSource auds;
	public GameObject cam;
	bool blasted;
    // Start is called before the first frame update
    void Start()
    {
    	// Only the intact building is shown until blast swaps these states.
    	Explosion_1.SetActive(false);
    	Explosion_2.SetActive(false);
    	Explosion_3.SetActive(false);
    	fire1.SetActive(false);
    	fire2.SetActive(false);
    	building_1.SetActive(true);
    	building_2.SetActive(false);
    	cam.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

     void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player" && !blasted) {
        	// The coroutine is started by name, so this string must match the method name. The
        	// building blows up once.
        	blasted = true;
        	StartCoroutine("blast");
        }
    }
    /// <summary>
    /// The swap comes 11 seconds after the sound starts, so with blast1's 4 seconds the level is
    /// recorded complete 15 seconds after the trigger.
    /// </summary>
    IEnumerator blast() {
    	auds.Play();
        yield return new WaitForSeconds(11);
        Explosion_1.SetActive(true);
        Explosion_2.SetActive(true);
        Explosion_3.SetActive(true);
        fire1.SetActive(true);
        fire2.SetActive(true);
        building_1.SetActive(false);
        building_2.SetActive(true);
        StartCoroutine("blast1");
    }
     IEnumerator blast1() {
    	cam.SetActive(true);
        yield return new WaitForSeconds(4);
        cam.SetActive(false);
        PlayerPrefs.SetString("level_failed_complete", "complete");
    }
}
