/*
 * Drives an enemy that patrols a loop of NavMesh waypoints, pausing three seconds at each, until
 * AlertEnemy switches it to chasing and shooting. Awake sends it to the first waypoint, and
 * touching a collider tagged WalkPoint starts a pause coroutine that advances the index and wraps
 * it to zero. While FollowPlayer is set, Update turns on firing, halts within 120 units of the
 * Terrorist-tagged object and otherwise runs toward it. FireBullet spawns a bullet aimed near the
 * Hit-tagged object. EnemyHit and PlayerDied end the chase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;


public class Enemy_2 : MonoBehaviour {

	public Transform OwnFirePoint;

	public GameObject Bullet;

	Animator EnemyAnim;

	public Transform[] WalkingPoint;

	NavMeshAgent navAgent;

	/// <summary>
	/// Index into WalkingPoint; it starts at 0, so WalkingPoint must have at least one entry before
	/// Awake runs.
	/// </summary>
	int currentwalkpoint ;

	GamePlay game;

	Transform Player;

	bool FollowPlayer;

	public AudioClip EnemyDie;

	public AudioClip Shoot;
	// Use this for initialization
	void Awake () {
		navAgent = GetComponent<NavMeshAgent> ();
		navAgent.SetDestination (WalkingPoint [currentwalkpoint].position);
		//find player on awake not in start
		Player = GameObject.FindGameObjectWithTag ("Terrorist").transform;

	}

	void Start () {
	
		EnemyAnim = GetComponent<Animator> ();
		// Used only by EnemyHit to report this enemy's death.
		game = FindObjectOfType<GamePlay>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (FollowPlayer) {
			
			EnemyAnim.SetBool ("Walk", false);
			EnemyAnim.SetBool ("Fire", true);
			// Inside 120 units the agent stays enabled, but speed 0 holds it in place while the
			// Fire state plays.
			if (Vector3.Distance (gameObject.transform.position, Player.position) < 120f) {
				//Stop Walking
				//Player is in range
				if (!EnemyAnim.GetCurrentAnimatorStateInfo (0).IsName ("Fire")) {
					
					navAgent.speed = 0;

					EnemyAnim.SetBool ("Fire", true);
				}




			} else {
				// The speed and Fire reset run only when the Run state is not already playing, so
				// the animator is not re-triggered every frame.
				if (!EnemyAnim.GetCurrentAnimatorStateInfo (0).IsName ("Run")) {
					EnemyAnim.SetBool ("Fire", false);
					navAgent.speed = 4;
					if (!navAgent.enabled) {
						navAgent.enabled = true;
					}
				}
				// Reassigned every frame so the chase tracks the target as it moves.
				navAgent.destination = Player.position;
				//Start Moving to player


			}


		}
	}



	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("WalkPoint")) {
			Debug.Log ("in walk1");
			if (!EnemyAnim.GetCurrentAnimatorStateInfo (0).IsName ("Fire") || !EnemyAnim.GetCurrentAnimatorStateInfo (0).IsName("Run")) {
				StartCoroutine ("StopAndMoveToNextPoint");


			} 
		}

	}



	IEnumerator StopAndMoveToNextPoint()
	{
		if (!FollowPlayer) {

			// The index advances before the pause. With 3 waypoints, leaving index 2 gives 3,
			// which equals Length, so it wraps to 0.
			currentwalkpoint++;
			EnemyAnim.SetBool ("Idle", true);
			//StopMove
			if (currentwalkpoint == WalkingPoint.Length) {
				//Go To start Point again
				Debug.Log ("InFinalPoint");
				currentwalkpoint = 0;
			}
			// Disabling the agent stops movement for the pause. It is re-enabled before
			// SetDestination so the new route can be set.
			navAgent.enabled = false;	
			//wait for some time
			yield return new WaitForSeconds (3f);
			EnemyAnim.SetBool ("Idle", false);
			//MoveToNext Point if not following player
			navAgent.enabled = true;
			navAgent.SetDestination (WalkingPoint [currentwalkpoint].position);
		}	
		yield break;
	}






	public void EnemyHit()
	{
		// The coroutine was started by its string name, and StopCoroutine with the same string
		// stops it, so a pending pause cannot restart movement.
		StopCoroutine ("StopAndMoveToNextPoint");
		Debug.Log ("enemyhit");
		FollowPlayer = false;
		// Switching off the Animator freezes the current pose instead of playing another state.
		EnemyAnim.enabled = false;
		GetComponent<AudioSource>().volume = 1f;
		GetComponent<AudioSource>().PlayOneShot (EnemyDie);
	
		game.enemyLeft ();
		navAgent.enabled = false;
		GetComponentInChildren<SpriteRenderer> ().enabled = false;



	}

	public void AlertEnemy()
	{
		Debug.Log ("Alert Enemy");
		navAgent.enabled = true;
		transform.LookAt (GameObject.FindGameObjectWithTag ("Player").transform.position);
		FollowPlayer = true;
	
	}

	public void FireBullet()
	{
		Debug.Log ("Called");
		transform.LookAt (GameObject.FindGameObjectWithTag ("Player").transform.position);
		// Outcomes: below 0.5 (50%) the bullet aims straight at the target. From 0.5 to 0.65 (15%)
		// it aims 1 unit off in x and z. At 0.65 and above (35%) it aims 2 units off the other
		// way.
		float chance = Random.value;
		GameObject Bullet1 = Instantiate (Bullet,OwnFirePoint.transform.position,OwnFirePoint.transform.rotation);
		if (chance < 0.5f) {
			GameObject player = GameObject.FindGameObjectWithTag ("Hit");
			transform.LookAt( player.transform.position );
			Debug.Log ("got_hit");
			Bullet1.transform.LookAt (player.transform.position);
		} else if (chance >= 0.5f && chance< 0.65f ) {
			GameObject player = GameObject.FindGameObjectWithTag ("Hit");			Debug.Log ("got_hit");
			transform.LookAt( player.transform.position );
			Bullet1.transform.LookAt (new Vector3(player.transform.position.x + 1, player.transform.position.y, player.transform.position.z + 1));

		 }
		 else if (chance >= 0.65f ) {
			GameObject player = GameObject.FindGameObjectWithTag ("Hit");
			transform.LookAt( player.transform.position );
			Bullet1.transform.LookAt (new Vector3(player.transform.position.x - 2, player.transform.position.y, player.transform.position.z - 2));

		}
		// Shots play at half the volume used for the death sound.
		GetComponent<AudioSource>().volume = 0.5f;
		GetComponent<AudioSource>().PlayOneShot (Shoot);




	}

	public void PlayerDied()
	{
		FollowPlayer = false;
		// The animator flags are reset only if the enemy is currently in the Fire or Run state.
		if (EnemyAnim.GetCurrentAnimatorStateInfo (0).IsName ("Fire") || EnemyAnim.GetCurrentAnimatorStateInfo (0).IsName ("Run")   ) {
			EnemyAnim.SetBool ("Fire", false);
			EnemyAnim.SetBool ("Run", false);
			EnemyAnim.SetBool ("Idle", true);
			Debug.Log ("Player is dying");
		}

	}
}
