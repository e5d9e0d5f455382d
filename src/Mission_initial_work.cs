/*
 * Turns a level's scene objects on or off as a group: disableNewGameObject deactivates every entry
 * of objects_of_levels and disables each human's Animator, and enableNewGameObject reverses both.
 * The initial_behaviours pair only forwards to these, and instance is assigned in Start.
 */
using UnityEngine;

public class mission_initial_work : MonoBehaviour
{
	public static mission_initial_work instance;
	public GameObject[] objects_of_levels;
	public GameObject[] humans;
    [Header("<-----exceptional cases----->")]
    public GameObject tyrelvl17_1;
    public GameObject tyrelvl17_2;
    void Start()
	{
		instance = this;
	}


	
	public void disableNewGameObject()
	{
		for (int i = 0; i < objects_of_levels.Length; i++) {
			objects_of_levels[i].SetActive(false);
		}
		for (int i = 0; i < humans.Length; i++) {
			humans[i].GetComponent<Animator>().enabled = false;
		}
        // The two tyres are touched only when the saved level_num1 is 16; GetInt returns 0 for a
        // missing key, so they are left alone then.
        if (PlayerPrefs.GetInt("level_num1") == 16)
        {
            tyrelvl17_1.GetComponent<RotateTyre>().enabled = false;
            tyrelvl17_2.GetComponent<RotateTyre>().enabled = false;
        }
	}
	
	public void enableNewGameObject()
	{
		for (int i = 0; i < objects_of_levels.Length; i++) {
			objects_of_levels[i].SetActive(true);
		}
		for (int i = 0; i < humans.Length; i++) {
			humans[i].GetComponent<Animator>().enabled = true;
		}
        if (PlayerPrefs.GetInt("level_num1") == 16)
        {
            tyrelvl17_1.GetComponent<RotateTyre>().enabled = true;
            tyrelvl17_2.GetComponent<RotateTyre>().enabled = true;
        }
		
	}

	
	public void initial_behaviours()
	{
		disableNewGameObject();

	}
	public void initial_behaviours_redo()
	{
		enableNewGameObject();
	}
}
