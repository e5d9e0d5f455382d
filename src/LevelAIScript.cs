/*
 * Runs the scripted event for the current level. Start reads the saved level number, adds one, and
 * for levels above three schedules the matching LevelN method by name with Invoke; it also
 * schedules the warning banner. Each LevelN method looks up scene objects by name ("Paths Run",
 * "Characters", "Enemy GunN") and switches path children on or off, sets animator parameters and
 * rewrites the banner text. Several events schedule follow-up steps that later read Gun.ShotResult
 * or Gun.InnocentShot to decide whether the runners move on or the level fails. Failure is handed
 * to the GameStat component on "Weltarex Script", and OnMuzzle1 and OffMuzzle1 keep rescheduling
 * each other to flash enemy muzzles.
 */
using UnityEngine;
using BansheeGz.BGSpline.Components;


public class LevelAIScript : MonoBehaviour 
{

	/// <summary>
	/// Static handle to this component. It is assigned in Start, so it stays null, or holds an
	/// earlier instance, until this Start has run.
	/// </summary>
	public static LevelAIScript instance;
	/// <summary>
	/// Banner object. Its child 0's child 1 holds the Text that events overwrite, and Fail switches
	/// on child 0's child 2. Nothing in this file assigns it, so it must be linked before any event
	/// or Warn runs.
	/// </summary>
	public GameObject WarningImage;
	/// <summary>
	/// Start overwrites any assigned value with the object tagged "PlayerCube". Level5 and Level9
	/// turn the criminals to face its position, so that tag must exist in levels that use those
	/// events.
	/// </summary>
	public GameObject Player;
	/// <summary>
	/// Hidden by Level5, Level6 and Level9_2 so the player cannot fire once a failing sequence has
	/// begun.
	/// </summary>
	public GameObject FireButton;
	/// <summary>
	/// Static, so its value is shared by all instances and persists across them. Start resets it to
	/// false on every level load.
	/// </summary>
	public static bool FireButtonOnFlag;
	// Use this for initialization
	void Start ()
	{
		// Other components reach this script through the static instance, which is why it is set
		// before any event is scheduled.
		instance = this;

		// The saved "level_num" plus one gives the LevelN suffix. If the key is missing it reads
		// as 0, which gives level 1. For example, a stored 4 gives lvl 5 and schedules "Level5".
		int lvl = PlayerPrefs.GetInt("level_num")+1;
		Player = GameObject.FindGameObjectWithTag("PlayerCube");

		// Levels 1 to 3 get no scheduled event from Start. Their Level1 to Level3 methods run only
		// if something else calls them.
		if(lvl>3)
		{
			// The method name is built at runtime, so each LevelN method must keep exactly that
			// name and take no parameters. The 0.01 s delay runs the event just after Start rather
			// than inside it.
			Invoke("Level"+lvl.ToString(),0.01f);
		}
		// Warn is scheduled for every level, including those that get no event.
		Invoke("Warn", 0.5f);
		FireButtonOnFlag = false;
	}

	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// Sets the "panic_trig" trigger on the first child of "Characters". Level2 and Level3 have the
	/// same body.
	/// </summary>
	public void Level1()
	{
		GameObject Characters = GameObject.Find("Characters");
		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetTrigger("panic_trig");
	}

	public void Level2()
	{
		GameObject Characters = GameObject.Find("Characters");
		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetTrigger("panic_trig");
	}

	public void Level3()
	{
		GameObject Characters = GameObject.Find("Characters");
		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetTrigger("panic_trig");
	}

	/// <summary>
	/// Enables every child of "Paths Run" and sets Run on every character. The bound
	/// i&lt;=childCount-1 is the same as i&lt;childCount, so zero children means no iterations.
	/// Every character child needs an Animator, or GetComponent returns null and the call throws.
	/// </summary>
	void Level4()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}

		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}
	}

	void Level5()
	{
		if(Gun.InnocentShot==0)
		{
			// This fails the level 2 s after the player is spotted, whatever happens next. It runs
			// only when Gun.InnocentShot is 0 at the moment the event starts.
			Invoke("Fail",2f);
			FireButton.SetActive(false);
			// The loop index pairs each criminal with the objects "Enemy Gun{i+1}" and "Gun
			// Pos{i+1}". For example, the third criminal found (i=2) snaps Enemy Gun3 to the
			// position and rotation of Gun Pos3. A matching Gun Pos must exist whenever its Enemy
			// Gun does.
			GameObject[] Criminals = GameObject.FindGameObjectsWithTag("Criminal");
			for(int i=0; i<Criminals.Length; i++)
			{
				Criminals[i].transform.LookAt(Player.transform.position);
				Criminals[i].GetComponent<Animator>().SetBool("Shoot", true);
				if(GameObject.Find("Enemy Gun"+(i+1).ToString())!=null)
				{
					GameObject.Find("Enemy Gun"+(i+1).ToString()).transform.position = GameObject.Find("Gun Pos"+(i+1).ToString()).transform.position;
					GameObject.Find("Enemy Gun"+(i+1).ToString()).transform.eulerAngles = GameObject.Find("Gun Pos"+(i+1).ToString()).transform.eulerAngles;
				}
			}
			// Starts the muzzle-flash cycle, which then repeats through OffMuzzle1.
			Invoke("OnMuzzle1", 1f);
			WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "You are Spotted";
			WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
		}
	}

	/// <summary>
	/// Unlike Level5, this hides the fire button and schedules Level6_2 whatever the shot state.
	/// </summary>
	void Level6()
	{
		if(Gun.ShotResult==0)
		{
			// Fail2 checks Gun.InnocentShot, not ShotResult. Scheduling it depends on ShotResult
			// being 0 now, and failing depends on InnocentShot being 0 after 0.1 s.
			Invoke("Fail2",0.1f);
		}

		FireButton.SetActive(false);

		Invoke("Level6_2", 1f);

		GameObject Characters = GameObject.Find("Characters");

		if(Gun.ShotResult==0)
		{
			// Character 1's fourth child is switched on together with its Die animation.
			Characters.transform.GetChild(1).GetChild(3).gameObject.SetActive(true);
			Characters.transform.GetChild(1).gameObject.GetComponent<Animator>().SetBool("Die", true);

			WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Lady is Killed";
			WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
		}
	}

	/// <summary>
	/// Runs 1 s after Level6. It enables the bullet sound if that object is found, then kills
	/// character 0 and enables its fourth child.
	/// </summary>
	void Level6_2()
	{
		// GameObject converts to bool, so this tests whether the lookup found an active object.
		if(GameObject.Find("Sound Of Bullet"))
		{
			GameObject.Find("Sound Of Bullet").GetComponent<AudioSource>().enabled = true;
		}
		GameObject Characters = GameObject.Find("Characters");
		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Die", true);
		Characters.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
	}

	/// <summary>
	/// Character 0 switches from Run to Nervous, and path 0 is switched off so that it stops
	/// following the path.
	/// </summary>
	void Level7()
	{
		GameObject Characters = GameObject.Find("Characters");
		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Run", false);
		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Nervous", true);
			GameObject Paths = GameObject.Find("Paths Run");
			Paths.transform.GetChild(0).gameObject.SetActive(false);
		// Character 0 stops on a disabled path for four seconds. It only sets off again if
		// Gun.ShotResult is still 0 at that time.
		Invoke("Level7_2", 4f);
	}

	/// <summary>
	/// Undoes Level7's pause: Nervous goes off, Run comes back on and path 0 is re-enabled, so
	/// character 0 follows the path again.
	/// </summary>
	void Level7_2()
	{
		if(Gun.ShotResult == 0)
		{
			GameObject Characters = GameObject.Find("Characters");
				Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Nervous", false);
			Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Run", true);
			GameObject Paths = GameObject.Find("Paths Run");
			Paths.transform.GetChild(0).gameObject.SetActive(true);
		}
	}

	void Level8()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}

		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}
	}

	void Level9()
	{
		// This is scheduled outside the InnocentShot check, so the check at five seconds runs even
		// when the player was not spotted.
		Invoke("Level9_2", 5f);
		if(Gun.InnocentShot==0)
		{
			GameObject[] Criminals = GameObject.FindGameObjectsWithTag("Criminal");
			for(int i=0; i<Criminals.Length; i++)
			{
				Criminals[i].transform.LookAt(Player.transform.position);
				Criminals[i].GetComponent<Animator>().SetBool("Shoot", true);
				// Only Enemy Gun2 and Enemy Gun3 are placed, by fixed name. This happens inside
				// the criminal loop, so the same placement is repeated once per criminal.
				if(GameObject.Find("Enemy Gun3"))
				{
					GameObject.Find("Enemy Gun3").transform.position = GameObject.Find("Gun Pos3").transform.position;
					GameObject.Find("Enemy Gun3").transform.eulerAngles = GameObject.Find("Gun Pos3").transform.eulerAngles;
				}
				if(GameObject.Find("Enemy Gun2"))
				{
					GameObject.Find("Enemy Gun2").transform.position = GameObject.Find("Gun Pos2").transform.position;
					GameObject.Find("Enemy Gun2").transform.eulerAngles = GameObject.Find("Gun Pos2").transform.eulerAngles;
				}
			}
			Invoke("OnMuzzle1", 1f);
			WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "You are Spotted";
			WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
		}
	}

	void Level9_2()
	{
		// The level fails unless Gun.ShotResult has reached exactly 4 within five seconds.
		if(Gun.ShotResult !=4)
		{ 
			// The 0.5 s delay gives the fire button, hidden on the next line, time to disappear
			// before Fail shows the failure state.
			Invoke("Fail",0.5f);	
			FireButton.SetActive(false);
		}
	}

	void Level10()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}

		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}

	}

	/// <summary>
	/// Raises the speed of the linear cursor changer on path 0 to 15. No path is activated here, so
	/// this only matters if path 0 is already running.
	/// </summary>
	void Level11()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		Paths.transform.GetChild(0).gameObject.GetComponent<BGCcCursorChangeLinear>().Speed = 15.0f;
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level12()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}

		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			// The Animator component is enabled first, since the Run parameter on a disabled
			// Animator would not play.
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().enabled = true;
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}

		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}


	/// <summary>
	/// Cursor positions (DistanceRatio) of paths 0, 1 and 2, saved by Level13 and written back by
	/// Level13_3.
	/// </summary>
	float Dis1, Dis2, Dis3;
	/// <summary>
	/// Freezes the runners: every path is switched off and characters 0 to 3 go Nervous. This needs
	/// at least four character children and at least three path children with a BGCcCursor, or
	/// GetChild throws.
	/// </summary>
	void Level13()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(false);
		}
		for(int i=0; i<=3; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Nervous", true);
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Rifle Run", false);
		}
		// Saved here because Level13_2 moves all three cursors to 1 before Level13_3 puts them
		// back.
		Dis1 = Paths.transform.GetChild(0).gameObject.GetComponent<BGCcCursor>().DistanceRatio;
		Dis2 = Paths.transform.GetChild(1).gameObject.GetComponent<BGCcCursor>().DistanceRatio;
		Dis3 = Paths.transform.GetChild(2).gameObject.GetComponent<BGCcCursor>().DistanceRatio;

		Invoke("Level13_2", 5f);

		// Both fail cubes are switched on only when the "Fail Cubes" object is found.
		if(GameObject.Find("Fail Cubes"))
		{
			GameObject.Find("Fail Cubes").transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("Fail Cubes").transform.GetChild(1).gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Moves the three cursors to the end of their curves (ratio 1) with PingPong overflow. The
	/// linear changer then turns around during the 0.1 s before Level13_3 restores the saved
	/// positions.
	/// </summary>
	void Level13_2()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		Paths.transform.GetChild(0).gameObject.GetComponent<BGCcCursor>().DistanceRatio = 1f;
		Paths.transform.GetChild(1).gameObject.GetComponent<BGCcCursor>().DistanceRatio = 1f;
		Paths.transform.GetChild(2).gameObject.GetComponent<BGCcCursor>().DistanceRatio = 1f;
		Paths.transform.GetChild(0).gameObject.GetComponent<BGCcCursorChangeLinear>().OverflowControl = BGCcCursorChangeLinear.OverflowControlEnum.PingPong;
		Paths.transform.GetChild(1).gameObject.GetComponent<BGCcCursorChangeLinear>().OverflowControl = BGCcCursorChangeLinear.OverflowControlEnum.PingPong;
		Paths.transform.GetChild(2).gameObject.GetComponent<BGCcCursorChangeLinear>().OverflowControl = BGCcCursorChangeLinear.OverflowControlEnum.PingPong;

		// Level13_3 is scheduled whatever the shot result, so the cursor positions and settings
		// are restored even when the paths stay off.
		Invoke("Level13_3", 0.1f);
		// The runners resume, now reversed, only when Gun.ShotResult is not 4 at the five-second
		// mark. Otherwise every path stays disabled.
		if(Gun.ShotResult != 4)
		{
			for(int i=0; i<=Paths.transform.childCount-1; i++)
			{
				Paths.transform.GetChild(i).gameObject.SetActive(true);
			}
			for(int i=0; i<=Characters.transform.childCount-1; i++)
			{
				Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Nervous", false);
				Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Rifle Run", true);
			}
		}
	}
	/// <summary>
	/// Puts each cursor back where Level13 saved it. Its object is turned 180 degrees about Y to
	/// face the reversed direction, and overflow is set to Stop so the runner halts at the curve's
	/// end instead of bouncing again.
	/// </summary>
	void Level13_3()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		Paths.transform.GetChild(0).gameObject.GetComponent<BGCcCursor>().DistanceRatio = Dis1;
		Paths.transform.GetChild(1).gameObject.GetComponent<BGCcCursor>().DistanceRatio = Dis2;
		Paths.transform.GetChild(2).gameObject.GetComponent<BGCcCursor>().DistanceRatio = Dis3;
		Paths.transform.GetChild(0).gameObject.GetComponent<BGCcCursorObjectRotate>().OffsetAngle = new Vector3(0,180,0);
		Paths.transform.GetChild(1).gameObject.GetComponent<BGCcCursorObjectRotate>().OffsetAngle = new Vector3(0,180,0);
		Paths.transform.GetChild(2).gameObject.GetComponent<BGCcCursorObjectRotate>().OffsetAngle = new Vector3(0,180,0);
		Paths.transform.GetChild(0).gameObject.GetComponent<BGCcCursorChangeLinear>().OverflowControl = BGCcCursorChangeLinear.OverflowControlEnum.Stop;
		Paths.transform.GetChild(1).gameObject.GetComponent<BGCcCursorChangeLinear>().OverflowControl = BGCcCursorChangeLinear.OverflowControlEnum.Stop;
		Paths.transform.GetChild(2).gameObject.GetComponent<BGCcCursorChangeLinear>().OverflowControl = BGCcCursorChangeLinear.OverflowControlEnum.Stop;
	}

	/// <summary>
	/// Path 0 and character 0 are skipped in both loops. Character 0 plays "Laptop Close" first,
	/// and Level14_2 decides 1.5 s later whether it moves.
	/// </summary>
	void Level14()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=1; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}

		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Laptop Close", true);

		Invoke("Level14_2", 1.50f);
		for(int i=1; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}
	}

	void Level14_2()
	{
		// GameObject.Find returns only active objects, so this lookup, and the "Hacker Hand" one,
		// must find the objects still active, or the call throws.
		GameObject.Find("Laptop").SetActive(false);
		GameObject.Find("Hacker Hand").transform.GetChild(0).gameObject.SetActive(true);
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Run", true);

		 // Path 0 was skipped in Level14, so character 0 moves along it only when Gun.ShotResult is
		 // not 1 after the laptop closes.
		 if(Gun.ShotResult !=1)
		{
			Paths.transform.GetChild(0).gameObject.SetActive(true);
		}
	}

	void Level15()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");

		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}

	}

	void Level16()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}
	}

	/// <summary>
	/// Only rewrites the banner. No path or character changes.
	/// </summary>
	void Level17()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is going away";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	/// <summary>
	/// Every path is enabled, but character 0 is set Nervous instead of Run, so only characters 1
	/// and up get Run.
	/// </summary>
	void Level18()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}
		Characters.transform.GetChild(0).GetComponent<Animator>().SetBool("Nervous", true);
		for(int i=1; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}

		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	/// <summary>
	/// Path 0 is switched off and character 0 goes Nervous, while paths and characters from index 1
	/// start running.
	/// </summary>
	void Level19()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");

		Paths.transform.GetChild(0).gameObject.SetActive(false);
		Characters.transform.GetChild(0).GetComponent<Animator>().SetBool("Nervous", true);
		for(int i=1; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}
		for(int i=1; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}

		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level20()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}

		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is going away";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level21()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");

	}

	/// <summary>
	/// Path 0 stays as it is while every character, including character 0, gets Run.
	/// </summary>
	void Level22()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=1; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level23()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}
	}

	void Level24()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level25()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level26()
	{
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level27()
	{
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	/// <summary>
	/// The animation for this event is done by the Level28Work component on "Level_28", which must
	/// be found active.
	/// </summary>
	void Level28()
	{
		GameObject.Find("Level_28").GetComponent<Level28Work>().DoAnimation();
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "You Are Spotted";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level29()
	{
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level30()
	{
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Target is aware of your Presence";
		WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().color = Color.red;
	}

	void Level32()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");

		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}

		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}
	}

	void Level33()
	{
		GameObject Paths = GameObject.Find("Paths Run");
		GameObject Characters = GameObject.Find("Characters");
		for(int i=0; i<=Paths.transform.childCount-1; i++)
		{
			Paths.transform.GetChild(i).gameObject.SetActive(true);
		}
		for(int i=0; i<=Characters.transform.childCount-1; i++)
		{
			Characters.transform.GetChild(i).gameObject.GetComponent<Animator>().SetBool("Run", true);
		}
	}

	/// <summary>
	/// This compares the raw saved value, so a stored 1 (lvl 2 in Start) never shows the banner.
	/// When "user" is 0 the banner text is replaced with encouragement.
	/// </summary>
	void Warn()
	{
		if(PlayerPrefs.GetInt("level_num")!=1)
		{
			WarningImage.SetActive(true);
			if(PlayerPrefs.GetInt("user")==0 && PlayerPrefs.GetInt("level_num")!=1)
			{
				WarningImage.transform.GetChild(0).GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "You can do it, try again";
			}
		}
	}
	/// <summary>
	/// Scheduled by Level6. The level fails through GameStat.FailFun2 only if no innocent has been
	/// shot by the time this runs.
	/// </summary>
	void Fail2()
	{	
		if(Gun.InnocentShot==0)
		{
			GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun2();
		}
	}

	/// <summary>
	/// Shows the banner's failure child (child 0's child 2) and hands the failure to
	/// GameStat.FailFun3. Both Level5 and Level9_2 call this.
	/// </summary>
	void Fail()                                                                      
	{
			WarningImage.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
			GameObject.Find("Weltarex Script").GetComponent<GameStat>().FailFun3();
	}

	/// <summary>
	/// Flashes the single object "Enemy Gun" for 0.25 s through OffMuzzle. Unlike OnMuzzle1, this
	/// does not repeat.
	/// </summary>
	void OnMuzzle()
	{
		GameObject.Find("Enemy Gun").transform.GetChild(0).gameObject.SetActive(true);
		Invoke("OffMuzzle",0.25f);
	}
	void OffMuzzle()
	{
		GameObject.Find("Enemy Gun").transform.GetChild(0).gameObject.SetActive(false);
	}

	/// <summary>
	/// OffMuzzle1 schedules this again, so once started the flash repeats every 1.15 s, 0.15 s on
	/// and 1 s off. Nothing in this file cancels it. Each gun is checked before use, so any of the
	/// three may be absent.
	/// </summary>
	void OnMuzzle1()
	{
		if(GameObject.Find("Enemy Gun1"))
		{
			GameObject.Find("Enemy Gun1").transform.GetChild(0).gameObject.SetActive(true);
		}
		if(GameObject.Find("Enemy Gun2"))
		{
			GameObject.Find("Enemy Gun2").transform.GetChild(0).gameObject.SetActive(true);
		}
		if(GameObject.Find("Enemy Gun3"))
		{
			GameObject.Find("Enemy Gun3").transform.GetChild(0).gameObject.SetActive(true);
		}
		Invoke("OffMuzzle1",0.15f);
	}
	void OffMuzzle1()
	{
		if(GameObject.Find("Enemy Gun1"))
		{
			GameObject.Find("Enemy Gun1").transform.GetChild(0).gameObject.SetActive(false);
		}
		if(GameObject.Find("Enemy Gun2"))
		{
			GameObject.Find("Enemy Gun2").transform.GetChild(0).gameObject.SetActive(false);
		}
		if(GameObject.Find("Enemy Gun3"))
		{
			GameObject.Find("Enemy Gun3").transform.GetChild(0).gameObject.SetActive(false);
		}
		Invoke("OnMuzzle1",1f);
	}

	/// <summary>
	/// Same death sequence as the end of Level6_2 (Die on character 0 and its fourth child
	/// enabled), but without the bullet sound.
	/// </summary>
	void NewFun1()
	{
		GameObject Characters = GameObject.Find("Characters");
		Characters.transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("Die", true);
		Characters.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
	}
}
