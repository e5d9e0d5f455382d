/*
 * Start schedules SetFlag after one second and FailFunction after TimeToFailLevel seconds. Once
 * flag is set, Update waits for EnemyCounter.instance.TotalEnemies to reach 2 and then plays
 * DoAnimation a second later. That call makes the remaining characters nervous, sends Ch1 and Ch2
 * running and activates PathFor1Ch.
 */
using UnityEngine;

public class Level21Work : MonoBehaviour
{
	public GameObject Fat;

	public GameObject Black;
	public GameObject Blue;
	public GameObject Ch1;
	public GameObject Ch2;
	public GameObject PathForFat;
	public GameObject PathForBlack;
	public GameObject PathForBlue;
	public GameObject PathFor1Ch;
	/// <summary>
	/// Stays false for the first second, so the enemy count is not checked before then; Update
	/// clears it after the first match so DoAnimation is scheduled once.
	/// </summary>
	public bool flag;
	public float TimeToFailLevel;
	// Use this for initialization
	void Start ()
	{
		Invoke ("SetFlag", 1f);
		Invoke ("FailFunction", TimeToFailLevel);
	}

	// Update is called once per frame
	void Update ()
	{
		if (flag && EnemyCounter.instance.TotalEnemies == 2) {
			flag = false;
			Invoke ("DoAnimation", 1f);
		}

	}

	void SetFlag ()
	{
		flag = true;
	}

	void FailFunction ()
	{
		// Fails only if all three enemies are still counted and Gun.ShotResult is zero when the
		// timer ends.
		if (EnemyCounter.instance.TotalEnemies == 3 && Gun.ShotResult == 0) {
			Black.GetComponent<Animator> ().SetBool ("Phone Talking", true);
			GameObject.Find ("Weltarex Script").GetComponent<GameStat> ().FailFun2 ();
		}
	}


	void DoAnimation ()
	{
		// A destroyed or unassigned Fat, Black or Blue tests false here through Unity's object
		// comparison; if more than one is gone, several blocks run and set the same bools again.
		if (!Fat) {
			
			if (Black) {
				Black.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			if (Blue) {
				Blue.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			Ch1.GetComponent<Animator> ().SetBool ("Run", true);
			Ch2.GetComponent<Animator> ().SetBool ("Run", true);
			PathFor1Ch.SetActive (true);
		
		}
		if (!Black) {
			if (Fat) {
				Fat.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			if (Blue) {
				Blue.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			Ch1.GetComponent<Animator> ().SetBool ("Run", true);
			Ch2.GetComponent<Animator> ().SetBool ("Run", true);
			PathFor1Ch.SetActive (true);
		}
		if (!Blue) {
			if (Fat) {
				
				Fat.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			if (Black) {
				Black.GetComponent<Animator> ().SetBool ("Nervous", true);
			}
			Ch1.GetComponent<Animator> ().SetBool ("Run", true);
			Ch2.GetComponent<Animator> ().SetBool ("Run", true);
			PathFor1Ch.SetActive (true);
		}
	}
}
