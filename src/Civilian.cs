/*
 * Drives a civilian that walks a loop of waypoints on a NavMeshAgent, flees to a set point when
 * alerted, and dies from accumulated damage. Entering a waypoint trigger starts a coroutine that
 * pauses for three seconds and then heads for the next point. AlertEnemy plays a run-start
 * animation, then Anim1 sends the agent to Running at a higher speed, and reaching the Running
 * trigger restores walking speed and the patrol. The flag field gates alerts so the civilian flees
 * only once per trip, and EnemyHit clears it before the body is hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class Civilian : MonoBehaviour
{
    private Animator CivilianAnim;
    public Transform[] WalkingPoint;
    private NavMeshAgent navAgent;
    private int currentwalkpoint;
    private Transform Player;
    private bool FollowPlayer;
    public AudioClip EnemyDie;
    public AudioClip Shoot;
    public float Health;
    public GameObject Blood;
    public Transform Running;
    /// <summary>
    /// True while the civilian may be alerted; AlertEnemy and EnemyHit clear it, and reaching the
    /// Running trigger sets it again.
    /// </summary>
    public bool flag = true;

    void Awake()
    {
        navAgent = GetComponent<NavMeshAgent>();
        // Starts the patrol toward WalkingPoint[0], so the array must hold at least one point or
        // this throws.
        navAgent.SetDestination(WalkingPoint[currentwalkpoint].position);

        Player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    // Start is called before the first frame update
    void Start()
    {
        CivilianAnim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("WalkPoint"))
        {
            Debug.Log("in walk1");
            // Waypoint pauses are skipped while the Fire or Run state is playing, so a fleeing
            // civilian is not halted by waypoints it passes.
            if (!CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire") && !CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
            {
                StartCoroutine("StopAndMoveToNextPoint");
            }
        }
        else if (other.CompareTag("Running"))
        {
            Debug.Log("in walk1");
            if (!CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire") || !CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
            {
                flag = true;
                // Returns to walking speed after the speed of 4 set in Anim1.
                navAgent.speed=2f;
                CivilianAnim.SetBool("RunT", false);
                StartCoroutine("StopAndMoveToNextPoint");
            }
        }
    }

    IEnumerator StopAndMoveToNextPoint()
    {
        if (!FollowPlayer)
        {
            currentwalkpoint++;
            CivilianAnim.SetBool("Idle", true);
            // Wraps the index: with three points, leaving index 2 makes it 3, which equals Length,
            // so the next target is point 0.
            if (currentwalkpoint == WalkingPoint.Length)
            {
                Debug.Log("InFinalPoint");
                currentwalkpoint = 0;
            }
            // The agent stays off during the three-second idle so the civilian stands still.
            navAgent.enabled = false;
            yield return new WaitForSeconds(3f);
            CivilianAnim.SetBool("Idle", false);
            navAgent.enabled = true;
            navAgent.SetDestination(WalkingPoint[currentwalkpoint].position);
        }
        yield break;
    }

    public void DamageTake(float Damage)
    {
        Health -= Damage;
        // Any hit that brings Health to zero or below kills; a Health of 10 reaches 0 after hits
        // of 4 and 6.
        if (Health <= 0)
        {
            EnemyHit();
        }
    }

    public void EnemyHit()
    {
        // Stops a pending pause or flight from re-enabling the agent on the dead body, and a later
        // alert from starting one.
        StopCoroutine("StopAndMoveToNextPoint");
        StopCoroutine("Anim1");
        flag = false;
        Debug.Log("enemyhit");
        FollowPlayer = false;
        CivilianAnim.enabled = false;
        GetComponent<AudioSource>().volume = 1;
        GetComponent<AudioSource>().PlayOneShot(EnemyDie);
        navAgent.enabled = false;
        Blood.SetActive(true);
        // Timer hides the whole object six seconds later, so the death sound and the blood stay
        // visible until then.
        StartCoroutine("Timer");
    }

    public void AlertEnemy()
    {
        if (flag)
        {
            flag = false;
            Debug.Log("Alert Enemy");
            CivilianAnim.SetBool("Run", true);
            navAgent.enabled = false;
            // Anim1 waits one second so the run-start animation plays before the agent moves.
            StartCoroutine("Anim1");
        }
        
    }

    public void PlayerDied()
    {
        FollowPlayer = false;
        // Only a character in Fire or Run is switched back to Idle; any other animation is left as
        // it is.
        if (CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire") || CivilianAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
        {
            CivilianAnim.SetBool("Fire", false);
            CivilianAnim.SetBool("Run", false);
            CivilianAnim.SetBool("Idle", true);
            Debug.Log("Player is dying");
        }
    }

    IEnumerator Timer()
    {
        yield return new WaitForSeconds(6f);
        gameObject.SetActive(false);
    }

    IEnumerator Anim1()
    {
        yield return new WaitForSeconds(1);
        CivilianAnim.SetBool("Run", false);
        CivilianAnim.SetBool("RunT", true);
        navAgent.enabled = true;
        navAgent.SetDestination(Running.position);
        navAgent.speed = 4f;

    }

}
