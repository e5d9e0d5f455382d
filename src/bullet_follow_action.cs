/*
 * Drives one fired bullet and the camera that follows it. Start swaps in the gun, muzzle effect
 * and bullet visuals, turns off the "GunView" camera and points the bullet at muzzle, and Update
 * then eases the bullet toward muzzle using unscaled time. One second after Start, a repeating
 * step (MyFun1) slides BulletCamera in while DeadFlag is true and pulls it back once a trigger hit
 * clears that flag. OnTriggerEnter takes health from "floor" and "Criminal" objects and stops the
 * bullet on a floor hit or on the last counted enemy. When the bullet gets within 0.5 of muzzle,
 * the saved level number picks a DoThisN method by name, and that method uses Gun.ShotResult and
 * InnocentName to open paths and start character animations in the scene.
 */
using UnityEngine;

public class bullet_follow_action : MonoBehaviour
{

	/// <summary>
	/// Lerp rate read by Update. Start replaces the inspector value with 0.01. MyFun1 then adds
	/// 0.01 per tick while the rate is at most 0.75, and Update sets it to 3.0 on every frame in
	/// which dis is under 20. So the bullet starts slow, speeds up gently, then closes in quickly
	/// near the end.
	/// </summary>
	public float smoothSpeed = 1.0f;

	/// <summary>
	/// Point the bullet flies toward and faces. If it is left empty in the inspector, Start fills
	/// it with the first object tagged "love". If no such object exists, the field stays null and
	/// Start fails at LookAt.
	/// </summary>
	public GameObject muzzle;

	/// <summary>
	/// Written each frame by a 5-unit raycast along the bullet's forward axis. That axis was set
	/// once by LookAt in Start.
	/// </summary>
	RaycastHit hit;

	/// <summary>
	/// Distance from the bullet to muzzle, refreshed only while a is 0. After a hit sets a to 1, it
	/// keeps its last value, and the arrival check and the speed check in Update go on reading that
	/// frozen number.
	/// </summary>
	float dis;
	/// <summary>
	/// Motion switch. The default 0 lets Update measure and move the bullet. OnTriggerEnter sets 1
	/// on a floor hit or on the last counted Criminal, which freezes the bullet where it is.
	/// </summary>
	public int a;

	/// <summary>
	/// One-shot guard for arrival. Start sets it true, and the first frame with dis below 0.5
	/// clears it, so child 3 is shown and a level method is scheduled only once per bullet.
	/// </summary>
	public bool flag;

	/// <summary>
	/// Holds one child per gun. Start activates the child whose index is the saved "gun"
	/// preference, then detaches the holder so that it stays put instead of following its old
	/// parent.
	/// </summary>
	public GameObject GunToBeShownOnFire;
	public GameObject BulletToBeShown;
	public GameObject BulletCamera;
	/// <summary>
	/// One entry per gun, indexed by the same saved "gun" preference as the gun holder's children.
	/// A saved index at or past the array length makes Start throw IndexOutOfRangeException.
	/// </summary>
	public GameObject[] MuzzleTobeShownOnFire;
	/// <summary>
	/// Scratch copies of BulletCamera's local position. Every camera tick overwrites all three from
	/// the current position before it writes the new one, so values left over from the previous
	/// tick are never used.
	/// </summary>
	public float DummyX;
	public float DummyY;
	public float DummyZ;
	public float DummyX2;
	public float DummyY2;
	public float DummyZ2;



	//For targeted innocent select anim
	string InnocentName;

	//FOR when bullet hits innocent
	public bool DeadFlag;
	//for clot
	public GameObject Clot;

	public Texture2D Decal; 	

	public Color decalcolor;
	private float DecalSize = 2f;
	// Use this for initialization
	void Start ()
	{
		// A muzzle set in the inspector takes priority. The tag search runs only when the field is
		// empty.
		if (muzzle == null) {
			// FindGameObjectWithTag returns the first active match. With several objects tagged
			// "love", which one is picked is not fixed by this code.
			muzzle = GameObject.FindGameObjectWithTag ("love");
		}
		// Gun names the innocent its shot hit before it sends this bullet.
		InnocentName = Gun.InnocentName;
		// Both flags begin true on every spawn, so arrival can fire once and the camera starts in
		// its approach branch until a hit clears DeadFlag.
		flag = true;
		DeadFlag = true;
		// Aims the bullet once. Later movement only lerps its position and never turns it again,
		// so the raycast in Update keeps this first direction.
		transform.LookAt (muzzle.transform.position);

		// The saved gun index is 0 when nothing was stored. An index at or above the holder's
		// child count makes GetChild throw before the rest of Start runs.
		GunToBeShownOnFire.transform.GetChild (PlayerPrefs.GetInt ("gun", 0)).gameObject.SetActive(true);
		//This will unparent it from the gun on fire
		GunToBeShownOnFire.transform.parent = null;
		// Uses the same saved index as the gun child above, so the muzzle effect shown belongs to
		// the gun that was activated.
		MuzzleTobeShownOnFire [PlayerPrefs.GetInt ("gun", 0)].SetActive (true);
		// Makes the bullet model visible. The bullet moves from the very next Update whether or
		// not this object has any visible parts.
		BulletToBeShown.SetActive (true);
		// Very slow start. At 60 frames per second the Lerp share is about 0.0167 × 0.01 ≈ 0.00017
		// of the remaining gap per frame, which barely moves the bullet until MyFun1 ramps the
		// rate or dis falls under 20.
		smoothSpeed = 0.01f;
		// GameObject.Find only sees active objects. "GunView" must be active and carry a Camera,
		// or this line throws and the Invoke below is never scheduled.
		GameObject.Find ("GunView").GetComponent<Camera> ().enabled = false;

		//After 1 sec the bullet camera starts moving
		Invoke ("GunParentNull", 1f);
	}

	// Update is called once per frame
	void Update ()
	{
		//code for not changing position after first assignment 
		if (a==0) 
		{
			// Measured before this frame's move, so dis is the gap at the start of the frame and
			// trails the true position by one step. The arrival check below therefore fires one
			// frame after the bullet actually crosses 0.5.
			dis= Vector3.Distance(transform.position,muzzle.transform.position);
		}
		if (a==0) 
		{
			// Each frame covers a fixed share of the remaining gap, unscaledDeltaTime ×
			// smoothSpeed, so the bullet keeps moving at the same pace even when Time.timeScale
			// changes. With smoothSpeed 3 at 60 frames per second the share is 0.05: a 20-unit gap
			// becomes 19 after one frame and about 0.5 after roughly 72 frames. Lerp clamps the
			// share at 1, so a frame longer than a third of a second puts the bullet straight on
			// muzzle.
			transform.position = Vector3.Lerp( transform.position, muzzle.transform.position, Time.unscaledDeltaTime * smoothSpeed);
		}
			
			//for checking surface is solid or not
			Physics.Raycast (transform.position, transform.forward, out hit,5.0f);
	
		// Uses dis even when a is 1. A bullet stopped by a hit can still trigger arrival, but only
		// if its frozen distance was already under 0.5.
		if (dis<0.5f)
		{
			if (flag)
			{
				// Arrival shows the bullet's fourth child. The bullet needs at least four children
				// or GetChild throws.
				gameObject.transform.GetChild(3).gameObject.SetActive(true);
				//TO INVOKE ANIMATIONS
				flag=false;
				
				// Level numbers are stored zero-based. A saved 0, which is also the result when
				// nothing is stored, leads to DoThis1, and a saved 10 leads to DoThis11.
				int level_num1 = PlayerPrefs.GetInt ("level_num1") + 1;
				// Invoke finds the method by its name string, so renaming a DoThis method or
				// changing the "DoThis" prefix breaks this link without a compile error. The 0.01
				// s delay runs on scaled time.
				Invoke ("DoThis"+level_num1, 0.01f);
			}
		}
		// Checked every frame, so smoothSpeed is set back to 3 on each frame within 20 units, and
		// MyFun1's ramp no longer applies because 3 is above its 0.75 limit.
		if (dis <20.0f) 
		{
			// After a hit, dis stays frozen, so a stopped bullet that was within 20 units keeps
			// this rate even though it no longer moves.
			smoothSpeed = 3.0f;
		}
	}

	#region Gun on fire effects
	/// <summary>
	/// Reacts to the bullet's trigger hits. Each branch disables the other object's collider so the
	/// same object cannot trigger again, then subtracts from its DamageManager.hp. An object that
	/// carries the tag but has no DamageManager makes the subtraction throw. A floor hit always
	/// stops the bullet, while a Criminal hit stops it only when the enemy count shows one left.
	/// </summary>
	void OnTriggerEnter (Collider col)
	{
		//for floor
		if (col.gameObject.tag == "floor") {
			// Setting a to 1 stops both the distance update and the movement in Update from the
			// next frame on.
			a=1;
			// Audio on the "Weltarex Script" object returns one second of scaled time after a floor
			// hit. Only the floor branch schedules this.
			Invoke ("CameraOff", 1f);
			// Hides the bullet's visible parts: child 0 and its first child lose their
			// MeshRenderer, and its second child and child 1 are deactivated. This needs child 0
			// to have at least two children and each of the first two objects to carry a
			// MeshRenderer.
			gameObject.transform.GetChild (0).gameObject.GetComponent<MeshRenderer> ().enabled = false;
			gameObject.transform.GetChild (0).GetChild (0).gameObject.GetComponent<MeshRenderer> ().enabled = false;
			gameObject.transform.GetChild (0).GetChild (1).gameObject.SetActive (false);
			gameObject.transform.GetChild (1).gameObject.SetActive (false);
			// Silences the AudioSource on child 0. The bullet's own AudioSource is not touched in
			// this branch, unlike the Criminal branch below.
			gameObject.transform.GetChild (0).gameObject.GetComponent<AudioSource> ().enabled = false;
			// Turning off the floor's collider after the first contact means one bullet takes the
			// 100 below from that floor only once.
			col.enabled = false;
			// A floor hit costs 100 health. The read and the write both look up DamageManager, so
			// the object must carry one.
			col.gameObject.GetComponent<DamageManager> ().hp = col.gameObject.GetComponent<DamageManager> ().hp - 100;
			// Clearing DeadFlag sends MyFun1 into its pull-back branch on its next tick, 0.02 s
			// later at most.
			DeadFlag = false;
		}
		//for criminal
		if (col.gameObject.tag == "Criminal") {

			// TotalEnemies is read before this hit's damage is applied, so a value of 1 means this
			// Criminal is the only one still counted. The lookup needs an active object named
			// "Weltarex Script" that carries an EnemyCounter, or it throws.
			if (GameObject.Find ("Weltarex Script").GetComponent<EnemyCounter> ().TotalEnemies == 1) {
				// Only the final enemy stops the bullet. With more enemies left, a stays 0 and the
				// bullet keeps flying toward muzzle after this hit, and DeadFlag stays true so the
				// camera keeps closing in.
				a=1;
				gameObject.transform.GetChild (0).gameObject.GetComponent<MeshRenderer> ().enabled = false;
				gameObject.transform.GetChild (0).GetChild (0).gameObject.GetComponent<MeshRenderer> ().enabled = false;
				// Unlike the floor branch, the second child of child 0 stays active and only its
				// MeshRenderer is turned off, so here that child must carry a MeshRenderer.
				gameObject.transform.GetChild (0).GetChild (1).gameObject.GetComponent<MeshRenderer> ().enabled = false;
				gameObject.transform.GetChild (1).gameObject.SetActive (false);
				gameObject.transform.GetChild (0).gameObject.GetComponent<AudioSource> ().enabled = false;
				// Clearing DeadFlag here as well switches the camera to its pull-back motion after
				// the last enemy is hit.
				DeadFlag = false;
			}

			// Runs on every Criminal hit, last or not, and mutes the AudioSource on the bullet
			// itself rather than on child 0.
			gameObject.GetComponent<AudioSource> ().enabled = false;
			// Disabling the enemy's collider keeps this bullet from hitting the same Criminal
			// twice while it keeps flying.
			col.enabled = false;
			// A Criminal hit costs 201 health, against 100 for a floor hit.
			col.gameObject.GetComponent<DamageManager> ().hp = col.gameObject.GetComponent<DamageManager> ().hp - 201;

		}
	}

	//re-enables the scene manager's audio after the bullet lands
	void CameraOff ()
	{
		// The object named "Weltarex Script" must be active with an AudioSource, or Find returns
		// null and this throws.
		GameObject.Find ("Weltarex Script").GetComponent<AudioSource> ().enabled = true;

		}
	#endregion


	#region DoThis Levels
	/// <summary>
	/// Level 1 reaction, scheduled on arrival. A shot result of 1 opens path 1 and starts character
	/// 1. A result of 2 opens path 0 and starts character 0, so in both cases the path index
	/// matches the character index. It needs active "Paths Run" and "Characters" objects with at
	/// least two children each, and each character needs an Animator.
	/// </summary>
	void DoThis1 ()
	{



		// GameObject.Find returns null for an inactive or absent object. The SetActive calls below
		// would then throw, so "Paths Run" must be active when this runs.
		GameObject paths = GameObject.Find ("Paths Run");
		// Only values 1 and 2 of Gun.ShotResult lead to any action in these level methods. Any other
		// value leaves the level untouched.
		if (Gun.ShotResult == 1) {
			paths.transform.GetChild (1).gameObject.SetActive (true);
		}

		if (Gun.ShotResult == 2) {
			paths.transform.GetChild (0).gameObject.SetActive (true);
		}

		// "Characters" is looked up after the paths. If it is missing, the path change above has
		// already happened before the throw.
		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			// A character is started in two steps, enabling its Animator and then setting the
			// "Run" bool. The level methods below repeat this same pair for every character they
			// start.
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
		if (Gun.ShotResult == 2) {
			Currents.transform.GetChild (0).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (0).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

	}

	void DoThis2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
	}

	/// <summary>
	/// Level 3 reaction, run on arrival. The character loop comes before the path loop, and neither
	/// depends on the other's results.
	/// </summary>
	void DoThis3 ()
	{
		GameObject Currents = GameObject.Find ("Characters");

		// Starting at 1 leaves child 0 of "Characters" untouched. "i <= childCount-1" is the same
		// as "i < childCount", and with no children neither loop runs. This level reacts whatever
		// the value of Gun.ShotResult.
		for (int i = 1; i <= Currents.transform.childCount-1; i++) {
			Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		// Paths use the same index range as the characters. With five children under each, indices
		// 1 to 4 of both are switched on.
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 1; i <=paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Level 4 acts only on a shot result of 1, starting every path and every character from index
	/// 1 up. Any other result leaves the scene unchanged.
	/// </summary>
	void DoThis4 ()
	{

		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			// Example: with three path children the loop opens 1 and 2 and leaves 0 off, and with
			// only one child it opens nothing.
			for (int i = 1; i <= paths.transform.childCount-1  ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			for (int i = 1; i <= Currents.transform.childCount-1 ; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}
	}

	/// <summary>
	/// Level 5, result 1 only. Paths from index 1 up are opened, but only character 1 is started,
	/// so "Characters" needs at least two children.
	/// </summary>
	void DoThis5 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1 ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}

	/// <summary>
	/// Level 6 does exactly what level 4 does: on result 1, every path and every character from
	/// index 1 up starts.
	/// </summary>
	void DoThis6 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1 ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			for (int i = 1; i <= Currents.transform.childCount-1 ; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}
	}

	/// <summary>
	/// Level 7, result 1 only. Paths start at index 1 but characters start at 0, so every character
	/// runs while path 0 stays off.
	/// </summary>
	void DoThis7 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1 ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			for (int i = 0; i <= Currents.transform.childCount-1 ; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}
	}

	/// <summary>
	/// Level 8 does exactly what levels 4 and 6 do: on result 1, paths and characters from index 1
	/// up start.
	/// </summary>
	void DoThis8 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1 ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			for (int i = 1; i <= Currents.transform.childCount-1 ; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}
	}

	/// <summary>
	/// Level 10, reached from a saved level number of 9, repeats level 1 step for step. Result 1
	/// pairs path 1 with character 1, and result 2 pairs path 0 with character 0.
	/// </summary>
	void DoThis10 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");

		if (Gun.ShotResult == 1) {
			paths.transform.GetChild (1).gameObject.SetActive (true);
		}

		if (Gun.ShotResult == 2) {
			paths.transform.GetChild (0).gameObject.SetActive (true);
		}

		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
		if (Gun.ShotResult == 2) {
			Currents.transform.GetChild (0).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (0).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}	

	}

	/// <summary>
	/// Level 11 has two outcomes. Result 1 shows the first child of "Limo Car", opens every path
	/// except the last and starts characters 0 to 3. Result 2 hands off half a second later to
	/// DoThis11_2, which chooses the runners by InnocentName.
	/// </summary>
	void DoThis11 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		if (Gun.ShotResult == 1) {
			
			// "Limo Car" must be active for Find to see it, and it must have at least one child.
			GameObject.Find ("Limo Car").transform.GetChild (0).gameObject.SetActive (true);
			// The childCount-2 bound stops one short of the last path. With six paths, indices 0
			// to 4 open and 5 stays off.
			for (int i = 0; i <=  paths.transform.childCount-2; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			// A fixed range of four characters, 0 to 3, whatever "Characters" holds. Fewer than
			// four children makes GetChild throw partway through, after the earlier characters
			// have already started.
			for (int i = 0; i <= 3; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}

		//For Target Hint
		if (Gun.ShotResult == 2) {
			// The delay runs on scaled time. InnocentName was copied in Start, so a later change
			// to Gun.InnocentName does not affect what DoThis11_2 sees.
			Invoke ("DoThis11_2", 0.5f);
		}

	}
	/// <summary>
	/// Starts every character except the one the shot hit and opens the matching paths. Each branch
	/// leaves exactly one path off: 0 for "Grey", 1 for "Old", 2 for "Female", 3 for "Sweeper",
	/// while path 4 opens in all four branches. If the name matches none of the four, nothing
	/// changes.
	/// </summary>
	void DoThis11_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");

		// These are separate ifs rather than else-ifs, but they compare against distinct names, so
		// at most one branch runs.
		if (InnocentName == "Grey") {
			//grey
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);
			//oldman
			GameObject.Find ("Old").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Old").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Female").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Female").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Sweeper").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Sweeper").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		// If "Old" was hit, path 1 stays off and "Grey", "Female" and "Sweeper" run.
		if (InnocentName == "Old") {
			//oldman
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);

			GameObject.Find ("Grey").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Grey").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Female").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Female").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Sweeper").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Sweeper").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		// If "Female" was hit, path 2 stays off and "Grey", "Old" and "Sweeper" run.
		if (InnocentName == "Female") {
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);

			GameObject.Find ("Grey").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Grey").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Old").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Old").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Sweeper").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Sweeper").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		// If "Sweeper" was hit, path 3 stays off and the other three run. Path 4 is the only one
		// opened in every case.
		if (InnocentName == "Sweeper") {
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);

			GameObject.Find ("Grey").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Grey").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Old").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Old").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Female").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Female").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
	}

	/// <summary>
	/// Level 12. Result 1 opens every path and starts every character, both from index 0. Result 2
	/// defers to DoThis12_2 after half a second.
	/// </summary>
	void DoThis12 ()
	{

		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		if (Gun.ShotResult == 1) {
			// Unlike most levels, both loops here start at 0, so path 0 and character 0 are
			// included.
			for (int i = 0; i <= paths.transform.childCount-1  ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			for (int i = 0; i <= Currents.transform.childCount-1  ; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}

		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis12_2", 0.5f);
		}
	}
	/// <summary>
	/// Six-character version of DoThis11_2. Each branch opens five of paths 0 to 5 and starts the
	/// other five named characters. The path left off is 0 for "Civilian boy", 1 for "Civilian Man
	/// 1", 2 for "Beared", 3 for "Old man", 4 for "White Shirt Shorts" and 5 for "Blue Shirt
	/// Shorts", so "Paths Run" needs at least six children.
	/// </summary>
	void DoThis12_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");

		// If "Civilian boy" was hit, paths 1 to 5 open and the remaining five characters run.
		if (InnocentName == "Civilian boy") {
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);
			paths.transform.GetChild (5).gameObject.SetActive (true);

			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		// If "Civilian Man 1" was hit, path 1 is the one left off.
		if (InnocentName == "Civilian Man 1") {
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);
			paths.transform.GetChild (5).gameObject.SetActive (true);

			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		// If "Beared" was hit, path 2 is left off. The name is compared exactly as spelled, so the
		// scene object must use this same spelling.
		if (InnocentName == "Beared") {
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);
			paths.transform.GetChild (5).gameObject.SetActive (true);

			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
		// If "Old man" was hit, path 3 is left off.
		if (InnocentName == "Old man") {
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);
			paths.transform.GetChild (5).gameObject.SetActive (true);

			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
		// If "White Shirt Shorts" was hit, path 4 is left off and "Blue Shirt Shorts" still runs.
		if (InnocentName == "White Shirt Shorts") {
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);
			paths.transform.GetChild (5).gameObject.SetActive (true);

			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().SetBool ("Run", true);


			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Blue Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		// If "Blue Shirt Shorts" was hit, paths 0 to 4 open and the last path stays off.
		if (InnocentName == "Blue Shirt Shorts") {
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);
			paths.transform.GetChild (4).gameObject.SetActive (true);

			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian boy").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian Man 1").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Old man").gameObject.GetComponent<Animator> ().SetBool ("Run", true);


			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("White Shirt Shorts").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

	}

	/// <summary>
	/// Level 13 reacts only to a shot result of 2. With result 1 or any other value, arrival
	/// changes nothing in this level.
	/// </summary>
	void DoThis13 ()
	{
		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis13_2", 0.5f);
		}
	}

	/// <summary>
	/// Opens every path first, whoever was hit, then starts the three characters other than
	/// InnocentName among "Civilian_Mother", "Beared", "Blue Shirt2" and "Female With Coat". A name
	/// outside these four still opens the paths but starts no one.
	/// </summary>
	void DoThis13_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		// The bound childCount-1 with <= covers every child, from 0 through the last.
		for (int i = 0; i <= paths.transform.childCount-1  ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}

		// Each branch starts three characters by name, so all four must be active in the scene
		// even though only three are touched.
		if (InnocentName == "Civilian_Mother") {
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Blue Shirt2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Blue Shirt2").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Female With Coat").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Female With Coat").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		if (InnocentName == "Beared") {
			GameObject.Find ("Civilian_Mother").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian_Mother").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Blue Shirt2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Blue Shirt2").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Female With Coat").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Female With Coat").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		if (InnocentName == "Blue Shirt2") {
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Civilian_Mother").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian_Mother").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Female With Coat").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Female With Coat").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		if (InnocentName == "Female With Coat") {
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Beared").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Blue Shirt2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Blue Shirt2").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Civilian_Mother").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Civilian_Mother").gameObject.GetComponent<Animator> ().SetBool ("Run", true);	
		}
	}

	/// <summary>
	/// Level 14. Result 1 opens paths and starts characters from index 1 up. Result 2 schedules
	/// DoThis14_2 half a second later.
	/// </summary>
	void DoThis14 ()
	{

		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1  ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			for (int i = 1; i <= Currents.transform.childCount-1 ; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}
		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis14_2", 0.5f);
		}
	}
	/// <summary>
	/// Opens every path, then starts "Hacker" together with the four of "1Ch" to "5Ch" that
	/// InnocentName does not name. "Hacker" appears in every branch but is never compared against
	/// InnocentName, so if "Hacker" is the name, only the paths open.
	/// </summary>
	void DoThis14_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}

		// If "1Ch" was hit, "Hacker" and "2Ch" to "5Ch" run.
		if (InnocentName == "1Ch") {
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		// If "2Ch" was hit, the other four numbered characters and "Hacker" run.
		if (InnocentName == "2Ch") {
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		// If "3Ch" was hit, the same set runs with "3Ch" left out.
		if (InnocentName == "3Ch") {
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		// If "4Ch" was hit, "4Ch" is left out.
		if (InnocentName == "4Ch") {
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		// If "5Ch" was hit, "Hacker" and "1Ch" to "4Ch" run.
		if (InnocentName == "5Ch") {
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Hacker").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}

	/// <summary>
	/// Level 15 has the same shape as level 14. Result 1 starts paths and characters from index 1,
	/// and result 2 defers to DoThis15_2.
	/// </summary>
	void DoThis15 ()
	{

		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1  ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			for (int i = 1; i <= Currents.transform.childCount-1  ; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}
		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis15_2", 0.5f);
		}
	}
	/// <summary>
	/// Same as DoThis14_2 with "Real" in place of "Hacker": all paths open, then "Real" and the
	/// four numbered characters other than the hit one run.
	/// </summary>
	void DoThis15_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}

		// All five branches here start "Real" first, so a missing "Real" object stops every branch
		// before any numbered character runs.
		if (InnocentName == "1Ch") {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
		if (InnocentName == "2Ch") {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		if (InnocentName == "3Ch") {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		if (InnocentName == "4Ch") {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		if (InnocentName == "5Ch") {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}

	/// <summary>
	/// Level 16, result 1. It opens paths 1 and 2, sets "Run" on characters 1 and 2 and "Nervous"
	/// on characters 3 and 4. "Characters" therefore needs at least five children, and each
	/// Animator needs a controller with the bool it is given. Result 2 schedules DoThis16_2.
	/// </summary>
	void DoThis16 ()
	{

		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		if (Gun.ShotResult == 1) {
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().enabled = true;
			// Characters 3 and 4 get "Nervous" instead of "Run", and no path is opened for them.
			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
			Currents.transform.GetChild (4).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (4).gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);


		}

		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis16_2", 0.5f);
		}
	}

	/// <summary>
	/// Opens every path, then reacts to the hit name. For "1Ch" or "2Ch", "Real" and the other
	/// numbered character run while "Cop1" and "Cop2" turn "Nervous". For a hit on a cop, "Real",
	/// "1Ch" and "2Ch" run and the other cop turns "Nervous".
	/// </summary>
	void DoThis16_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject fathers = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		if (InnocentName == "1Ch") {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Cop1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Cop1").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("Cop2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Cop2").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
		}
		if (InnocentName == "2Ch") {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Cop1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Cop1").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("Cop2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Cop2").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

		}
		if (InnocentName == "Cop1") {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Cop2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Cop2").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

		}
		// If "Cop2" was hit, "Cop1" is the only character set to "Nervous".
		if (InnocentName == "Cop2" ) {
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Cop1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Cop1").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);
		}


	}

	/// <summary>
	/// Level 17 reacts only to result 2, through DoThis17_2 half a second later.
	/// </summary>
	void DoThis17 ()
	{
		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis17_2", 0.5f);
		}
	}

	/// <summary>
	/// Opens every path and starts the three of "1Ch" to "4Ch" other than the hit one. Any other
	/// name opens the paths only.
	/// </summary>
	void DoThis17_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject fathers = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		if (InnocentName == "1Ch") {

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "2Ch") {
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		if (InnocentName == "3Ch") {
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
		if (InnocentName == "4Ch") {
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}


	}

	/// <summary>
	/// Level 18, result 1. It opens every path from index 0, starts characters 1, 2, 4 and 5 with
	/// "Run" and gives character 3 "Rub". Character 0 is left as it was, and "Characters" needs at
	/// least six children.
	/// </summary>
	void DoThis18 ()
	{

		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		if (Gun.ShotResult == 1) {
			for (int i = 0; i <= paths.transform.childCount-1  ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}

			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().enabled = true;
			// Character 3 gets the "Rub" bool rather than "Run", so its controller needs that
			// parameter.
			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().SetBool ("Rub", true);


			Currents.transform.GetChild (4).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (4).gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			Currents.transform.GetChild (5).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (5).gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}


		//For Target Hint
		if (Gun.ShotResult == 2) {
			// Result 2 goes to DoThis18_2 after half a second. Result 1 and result 2 cannot both
			// apply, so at most one of the two reactions runs per arrival.
			Invoke ("DoThis18_2", 0.5f);
		}	
	}

	/// <summary>
	/// Opens every path, sets "Nervous" on "Real Target" and starts the four of "1Ch" to "5Ch"
	/// other than the hit one.
	/// </summary>
	void DoThis18_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		// If "1Ch" was hit, "2Ch" to "5Ch" run. The branches below follow the same rule for the
		// other four names.
		if (InnocentName == "1Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "2Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "3Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		if (InnocentName == "4Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "5Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

	}

	/// <summary>
	/// Same as level 18 except that paths start at index 1, so path 0 stays off. Characters 1, 2, 4
	/// and 5 run and character 3 gets "Rub".
	/// </summary>
	void DoThis19 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1  ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}

			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().SetBool ("Rub", true);


			Currents.transform.GetChild (4).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (4).gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			Currents.transform.GetChild (5).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (5).gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis19_2", 0.5f);
		}	
	}

	/// <summary>
	/// Same as DoThis18_2 except that the path loop starts at 1, so path 0 stays off in every
	/// branch.
	/// </summary>
	void DoThis19_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 1; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		if (InnocentName == "1Ch") {
			// "Real Target" turns "Nervous" in each of the five branches, while the numbered
			// characters get "Run".
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		if (InnocentName == "2Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "3Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		if (InnocentName == "4Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("5Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "5Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

	}

	/// <summary>
	/// Level 20. Result 1 schedules BikeFall half a second later, opens paths 0 to 3, starts
	/// characters 0, 1 and 3 and gives character 2 "Rub". Result 2 defers to DoThis20_2.
	/// </summary>
	void DoThis20 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			// BikeFall is scheduled first but runs later, so the runners below are already moving
			// when the bike tween starts.
			Invoke ("BikeFall", 0.5f);
			paths.transform.GetChild (0).gameObject.SetActive (true);
			paths.transform.GetChild (1).gameObject.SetActive (true);
			paths.transform.GetChild (2).gameObject.SetActive (true);
			paths.transform.GetChild (3).gameObject.SetActive (true);

			Currents.transform.GetChild (0).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (0).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().enabled = true;
			// Here character 2, not character 3 as in levels 18, 19 and 22, receives "Rub".
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().SetBool ("Rub", true);
			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis20_2", 0.5f);
		}
	}
	/// <summary>
	/// Enables the TweenRotation on "SportBike". The object must be active and carry that
	/// component, or the call throws.
	/// </summary>
	void BikeFall ()
	{
		GameObject.Find ("SportBike").GetComponent<TweenRotation> ().enabled = true;
	}
	/// <summary>
	/// Opens paths from index 1 up and starts the three of "1Ch" to "4Ch" other than the hit one.
	/// Path 0 stays off.
	/// </summary>
	void DoThis20_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 1; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		if (InnocentName == "1Ch") {
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "2Ch") {
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "3Ch") {
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "4Ch") {
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}
	void DoThis21 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");

	}

	/// <summary>
	/// Level 22, result 1. It opens paths from index 1, starts characters 1, 2 and 4 and gives
	/// character 3 "Rub". Only five "Characters" children are needed, since index 5 is not used
	/// here.
	/// </summary>
	void DoThis22 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");
		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1 ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}

			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (1).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (2).gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (3).gameObject.GetComponent<Animator> ().SetBool ("Rub", true);


			Currents.transform.GetChild (4).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (4).gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}


		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis22_2", 0.5f);
		}	
	}

	/// <summary>
	/// Opens every path from 0, then starts the three of "1Ch" to "4Ch" other than the hit one.
	/// </summary>
	void DoThis22_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		if (InnocentName == "1Ch") {
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "2Ch") {
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "3Ch") {
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "4Ch") {
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}

	/// <summary>
	/// Level 23 has the same shape as level 14. Result 1 starts paths and characters from index 1,
	/// and result 2 goes to DoThis23_2.
	/// </summary>
	void DoThis23 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		if (Gun.ShotResult == 1) {
			for (int i = 1; i <= paths.transform.childCount-1  ; i++) {
				paths.transform.GetChild (i).gameObject.SetActive (true);
			}
			for (int i = 1; i <= Currents.transform.childCount-1  ; i++) {
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
				Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
			}
		}
		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis23_2", 0.5f);
		}
	}
	/// <summary>
	/// Opens every path, then "Real Target" and the three of "1Ch" to "4Ch" besides the hit one all
	/// run. Unlike DoThis18_2, the target is given "Run" rather than "Nervous".
	/// </summary>
	void DoThis23_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}

		if (InnocentName == "1Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		if (InnocentName == "2Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "3Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("4Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "4Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}

	void DoThis24 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");

	}

	/// <summary>
	/// Level 25 reacts only to result 2, through DoThis25_2 half a second later. Result 1 changes
	/// nothing here.
	/// </summary>
	void DoThis25 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis25_2", 0.5f);
		}
	}

	/// <summary>
	/// Opens every path, sets "Nervous" on "Real Target" and starts the two of "1Ch" to "3Ch" that
	/// were not hit.
	/// </summary>
	void DoThis25_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		if (InnocentName == "1Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		if (InnocentName == "2Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}

		if (InnocentName == "3Ch") {
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target").gameObject.GetComponent<Animator> ().SetBool ("Nervous", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}

	/// <summary>
	/// Level 26 also reacts only to result 2, through DoThis26_2.
	/// </summary>
	void DoThis26 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		//For Target Hint
		if (Gun.ShotResult == 2) {
			Invoke ("DoThis26_2", 0.5f);
		}
	}

	/// <summary>
	/// Opens every path, starts both "Real Target1" and "Real Target2" and runs the two of "1Ch" to
	/// "3Ch" that were not hit. Both targets must exist and be active, or each branch throws at its
	/// first Find.
	/// </summary>
	void DoThis26_2 ()
	{
		GameObject paths = GameObject.Find ("Paths Run");
		for (int i = 0; i <= paths.transform.childCount-1 ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}

		if (InnocentName == "1Ch") {
			GameObject.Find ("Real Target1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target1").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Real Target2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target2").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
		if (InnocentName == "2Ch") {
			GameObject.Find ("Real Target1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target1").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Real Target2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target2").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("3Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}

		if (InnocentName == "3Ch") {
			GameObject.Find ("Real Target1").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target1").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("Real Target2").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Real Target2").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("2Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().enabled = true;
			GameObject.Find ("1Ch").gameObject.GetComponent<Animator> ().SetBool ("Run", true);

		}
	}

	/// <summary>
	/// Levels 32, 33 and 35 share this same body and react on arrival. The counts come from the
	/// scene objects, so the same code fits levels with different numbers of runners.
	/// </summary>
	void DoThis32 ()
	{


		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		// These levels react whatever the value of Gun.ShotResult. Paths start at 1 while the characters
		// start at 0, so every character runs and path 0 stays off.
		for (int i = 1; i <= paths.transform.childCount-1  ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		// Example: with four characters and four paths, characters 0 to 3 all run while only paths
		// 1 to 3 open.
		for (int i = 0; i <= Currents.transform.childCount-1  ; i++) {
			Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}

	/// <summary>
	/// Same body as DoThis32.
	/// </summary>
	void DoThis33 ()
	{


		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		for (int i = 1; i <= paths.transform.childCount-1  ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		for (int i = 0; i <= Currents.transform.childCount-1  ; i++) {
			Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}

	/// <summary>
	/// Same body as DoThis32.
	/// </summary>
	void DoThis35 ()
	{


		GameObject paths = GameObject.Find ("Paths Run");
		GameObject Currents = GameObject.Find ("Characters");

		for (int i = 1; i <= paths.transform.childCount-1  ; i++) {
			paths.transform.GetChild (i).gameObject.SetActive (true);
		}
		for (int i = 0; i <= Currents.transform.childCount-1  ; i++) {
			Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().enabled = true;
			Currents.transform.GetChild (i).gameObject.GetComponent<Animator> ().SetBool ("Run", true);
		}
	}
	#endregion

	#region camera change according to level 
	/// <summary>
	/// Invoked from Start one second later in scaled time. It starts the camera loop through MyFun,
	/// after the first second in which only the bullet moves.
	/// </summary>
	void GunParentNull ()
	{
		MyFun ();
	}

	void MyFun ()
	{
		// The first tick comes after 0.001 s, then one every 0.02 s of scaled time, about 50 ticks
		// per second at normal speed. Nothing in this class cancels the repeat, so the camera
		// keeps stepping for as long as this object lives.
		InvokeRepeating ("MyFun1", 0.001f, 0.02f);
	}

	/// <summary>
	/// One camera step. While DeadFlag is true, it ramps smoothSpeed and slides BulletCamera upward
	/// in x and z toward -0.28 and -1.18. Once a hit clears DeadFlag, it slides the camera out
	/// toward x = 2.21 and z = -11.69 instead. Each axis moves only while it is on the near side of
	/// its limit, so it ends about one step past that limit and stays there, and y is never
	/// changed.
	/// </summary>
	void MyFun1 ()
	{
		if (DeadFlag) {
			// Starting from 0.01, about 75 ticks (roughly 1.5 s) lift smoothSpeed past 0.75, after
			// which this stops. Update's value of 3 near the target also ends the ramp, since 3 is
			// above the limit.
			if (smoothSpeed <= 0.75f) {
				smoothSpeed = smoothSpeed + 0.01f;
			}
			// The position is read fresh each tick, so anything else that moves BulletCamera is
			// taken into account on the next step.
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= -0.28f) {
				DummyX = DummyX + 0.0025f;
			}
			//Distance from camera with bullets hit
			if (DummyZ <= -1.18f) {
				DummyZ = DummyZ + 0.01f;
			}
			// Writing localPosition moves the camera relative to its parent rather than in world
			// space, so the steps above are in the parent's units.
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);
		} else {
			// No smoothSpeed ramp in this branch. After a hit only the camera moves, and the
			// bullet is frozen whenever a was set to 1.
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= 2.21f) {
				DummyX = DummyX + 0.005f;
			}
			//Distance from camera with bullets hit
			if (DummyZ >= -11.69f) {
				DummyZ = DummyZ - 0.05f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);	
		}
	}

	/// <summary>
	/// Same steps and limits as MyFun1, taken one tick at a time with the same DeadFlag split.
	/// </summary>
	void MyFun2 ()
	{
		if (DeadFlag) {
			if (smoothSpeed <= 0.75f) {
				smoothSpeed = smoothSpeed + 0.01f;
			}
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= -0.28f) {
				DummyX = DummyX + 0.0025f;
			}
			//Distance from camera with bullets hit
			if (DummyZ <= -1.18f) {
				DummyZ = DummyZ + 0.01f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);
		} else {
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= 2.21f) {
				DummyX = DummyX + 0.005f;
			}
			//Distance from camera with bullets hit
			if (DummyZ >= -11.69f) {
				DummyZ = DummyZ - 0.05f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);	
		}
	}

	/// <summary>
	/// Same steps and limits as MyFun1.
	/// </summary>
	void MyFun3 ()
	{
		if (DeadFlag) {
			if (smoothSpeed <= 0.75f) {
				smoothSpeed = smoothSpeed + 0.01f;
			}
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= -0.28f) {
				DummyX = DummyX + 0.0025f;
			}
			//Distance from camera with bullets hit
			if (DummyZ <= -1.18f) {
				DummyZ = DummyZ + 0.01f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);
		} else {
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= 2.21f) {
				DummyX = DummyX + 0.005f;
			}
			//Distance from camera with bullets hit
			if (DummyZ >= -11.69f) {
				DummyZ = DummyZ - 0.05f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);	
		}
	}

	/// <summary>
	/// Same steps and limits as MyFun1.
	/// </summary>
	void MyFun4 ()
	{
		if (DeadFlag) {
			if (smoothSpeed <= 0.75f) {
				smoothSpeed = smoothSpeed + 0.01f;
			}
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= -0.28f) {
				DummyX = DummyX + 0.0025f;
			}
			//Distance from camera with bullets hit
			if (DummyZ <= -1.18f) {
				DummyZ = DummyZ + 0.01f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);
		} else {
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= 2.21f) {
				DummyX = DummyX + 0.005f;
			}
			//Distance from camera with bullets hit
			if (DummyZ >= -11.69f) {
				DummyZ = DummyZ - 0.05f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);	
		}
	}

	/// <summary>
	/// Same steps and limits as MyFun1.
	/// </summary>
	void MyFun5 ()
	{
		if (DeadFlag) {
			if (smoothSpeed <= 0.75f) {
				smoothSpeed = smoothSpeed + 0.01f;
			}
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= -0.28f) {
				DummyX = DummyX + 0.0025f;
			}
			//Distance from camera with bullets hit
			if (DummyZ <= -1.18f) {
				DummyZ = DummyZ + 0.01f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);
		} else {
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= 2.21f) {
				DummyX = DummyX + 0.005f;
			}
			//Distance from camera with bullets hit
			if (DummyZ >= -11.69f) {
				DummyZ = DummyZ - 0.05f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);	
		}
	}

	/// <summary>
	/// Same steps and limits as MyFun1.
	/// </summary>
	void MyFun6 ()
	{
		if (DeadFlag) {
			if (smoothSpeed <= 0.75f) {
				smoothSpeed = smoothSpeed + 0.01f;
			}
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= -0.28f) {
				DummyX = DummyX + 0.0025f;
			}
			//Distance from camera with bullets hit
			if (DummyZ <= -1.18f) {
				DummyZ = DummyZ + 0.01f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);
		} else {
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= 2.21f) {
				DummyX = DummyX + 0.005f;
			}
			//Distance from camera with bullets hit
			if (DummyZ >= -11.69f) {
				DummyZ = DummyZ - 0.05f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);	
		}
	}

	/// <summary>
	/// Same steps and limits as MyFun1.
	/// </summary>
	void MyFun7 ()
	{
		if (DeadFlag) {
			if (smoothSpeed <= 0.75f) {
				smoothSpeed = smoothSpeed + 0.01f;
			}
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= -0.28f) {
				DummyX = DummyX + 0.0025f;
			}
			//Distance from camera with bullets hit
			if (DummyZ <= -1.18f) {
				DummyZ = DummyZ + 0.01f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);
		} else {
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= 2.21f) {
				DummyX = DummyX + 0.005f;
			}
			//Distance from camera with bullets hit
			if (DummyZ >= -11.69f) {
				DummyZ = DummyZ - 0.05f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);	
		}
	}

	/// <summary>
	/// Same steps and limits as MyFun1.
	/// </summary>
	void MyFun8 ()
	{
		if (DeadFlag) {
			if (smoothSpeed <= 0.75f) {
				smoothSpeed = smoothSpeed + 0.01f;
			}
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= -0.28f) {
				DummyX = DummyX + 0.0025f;
			}
			//Distance from camera with bullets hit
			if (DummyZ <= -1.18f) {
				DummyZ = DummyZ + 0.01f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);
		} else {
			DummyX = BulletCamera.transform.localPosition.x;
			DummyY = BulletCamera.transform.localPosition.y;
			DummyZ = BulletCamera.transform.localPosition.z;
			//Uper part of machine gun
			if (DummyX <= 2.21f) {
				DummyX = DummyX + 0.005f;
			}
			//Distance from camera with bullets hit
			if (DummyZ >= -11.69f) {
				DummyZ = DummyZ - 0.05f;
			}
			BulletCamera.transform.localPosition = new Vector3 (DummyX, DummyY, DummyZ);	
		}
	}

	#endregion

	/// <summary>
	/// Puts Clot under the first object tagged "Ragdoll". With no such object,
	/// FindGameObjectWithTag returns null and this throws. Setting Transform.parent keeps Clot's
	/// world position, so it starts following the ragdoll from where it already is.
	/// </summary>
	void Set_Clot ()
	{
		Clot.transform.parent = GameObject.FindGameObjectWithTag ("Ragdoll").transform;
	}
}
