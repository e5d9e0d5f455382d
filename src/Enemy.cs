/*
 * Controls an armed enemy that patrols waypoints like the civilians, then hunts and shoots at the
 * player once alerted. Entering a WalkPoint trigger starts the pause-and-advance coroutine.
 * AlertEnemy fires one shot and sets FollowPlayer, after which Update either holds position and
 * plays Fire within 120 units or chases the player at speed 4. FireBullet spawns a bullet and aims
 * it at the object tagged Hit with a random offset. EnemyHit stops the patrol, reports the loss to
 * the GamePlay object found in Start and hides the enemy's child sprite.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

public class Enemy : MonoBehaviour
{
    public Transform OwnFirePoint;
    public GameObject Bullet;
    private Animator EnemyAnim;
    public Transform[] WalkingPoint;
    private NavMeshAgent navAgent;
    private int currentwalkpoint;
    private GamePlay game;
    private Transform Player;
    private bool FollowPlayer;
    public AudioClip EnemyDie;
    public AudioClip Shoot;

    void Awake()
    {
        navAgent = GetComponent<NavMeshAgent>();
        // Heads for the first waypoint at once, so WalkingPoint must not be empty.
        navAgent.SetDestination(WalkingPoint[currentwalkpoint].position);

        Player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    // Start is called before the first frame update
    void Start()
    {
        EnemyAnim = GetComponent<Animator>();
        // Looked up once so that EnemyHit can report the death through enemyLeft.
        game = FindObjectOfType<GamePlay>();
    }

    // Update is called once per frame
    void Update()
    {
        if (FollowPlayer)
        {
            EnemyAnim.SetBool("Walk",false);
            EnemyAnim.SetBool("Fire", true);
            // Within 120 units the enemy stops with speed 0 and fires; farther away it runs to the
            // player's current position, which is refreshed every frame.
            if (Vector3.Distance(gameObject.transform.position,Player.position) < 120f)
            {
                if (!EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire"))
                {
                    navAgent.speed = 0;
                    EnemyAnim.SetBool("Fire", true);
                }
            }
            else
            {
                if (!EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
                {
                    EnemyAnim.SetBool("Fire", false);
                    navAgent.speed = 4f;
                    // A waypoint pause may have left the agent disabled, so it is switched back on
                    // before it is given a destination.
                    if (!navAgent.enabled)
                    {
                        navAgent.enabled = true;
                    }
                }
                navAgent.destination = Player.position;
            }
        }
    }
    
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("WalkPoint"))
        {
            Debug.Log("in walk1");
            if (!EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire") || !EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
            {
                StartCoroutine("StopAndMoveToNextPoint");
            }
        }
    }
    
    

    IEnumerator StopAndMoveToNextPoint()
    {
        if (!FollowPlayer)
        {
            // Same wrap as the civilian: when the index reaches Length, the next trip starts again
            // at point 0.
            currentwalkpoint++;
            EnemyAnim.SetBool("Idle", true);
            if(currentwalkpoint==WalkingPoint.Length)
            {
                Debug.Log("InFinalPoint");
                currentwalkpoint = 0;
            }
            navAgent.enabled = false;
            yield return new WaitForSeconds(3f);
            EnemyAnim.SetBool("Idle", false);
            navAgent.enabled = true;
            navAgent.SetDestination(WalkingPoint[currentwalkpoint].position);
        }
        yield break;
    }

    public void EnemyHit()
    {
        StopCoroutine("StopAndMoveToNextPoint");
        Debug.Log("enemyhit");
        FollowPlayer = false;
        EnemyAnim.enabled = false;
        GetComponent<AudioSource>().volume = 1;
        GetComponent<AudioSource>().PlayOneShot(EnemyDie);
        game.enemyLeft();
        navAgent.enabled = false;
        GetComponentInChildren<SpriteRenderer>().enabled = false;
    }

    public void AlertEnemy()
    {
        Debug.Log("Alert Enemy");
        navAgent.enabled = true;
        transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);
        FireBullet();
        // Set last, so Update starts the chase-and-fire logic from the next frame.
        FollowPlayer = true;
    }

    public void FireBullet()
    {
        Debug.Log("Called");
        transform.LookAt(GameObject.FindGameObjectWithTag("Player").transform.position);
        float rand = Random.value;
        GameObject b=Instantiate(Bullet, OwnFirePoint.transform.position, OwnFirePoint.transform.rotation);
        // rand lies between 0 and 1: below 0.5 the bullet aims straight at Hit, about half of all
        // shots; from 0.5 to 0.65 the aim is offset by +1 on x and z; the remaining 35 percent are
        // offset by -2 on x and z.
        if (rand < 0.5)
        {
            GameObject FirePos_Hit=GameObject.FindGameObjectWithTag("Hit");
            transform.LookAt(FirePos_Hit.transform.position);
            Debug.Log("got_hit");
            b.transform.LookAt(FirePos_Hit.transform.position);
            
        }
        else if(rand<0.65)
        {
            GameObject FirePos_Hit = GameObject.FindGameObjectWithTag("Hit");
            Debug.Log("got_hit");
            transform.LookAt(FirePos_Hit.transform.position);
            b.transform.LookAt(new Vector3(FirePos_Hit.transform.position.x + 1, FirePos_Hit.transform.position.y, FirePos_Hit.transform.position.z + 1));
        
        }
        else {
            GameObject FirePos_Hit = GameObject.FindGameObjectWithTag("Hit");
            transform.LookAt(FirePos_Hit.transform.position);
            b.transform.LookAt(new Vector3(FirePos_Hit.transform.position.x - 2, FirePos_Hit.transform.position.y, FirePos_Hit.transform.position.z - 2));
        }
        


        // Shots play at half volume, while the death sound in EnemyHit plays at full volume.
        GetComponent<AudioSource>().volume = 0.5f;
        GetComponent<AudioSource>().PlayOneShot(Shoot);
    }

    public void PlayerDied()
    {
        FollowPlayer = false;
        if (EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Fire") || EnemyAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
        {
            EnemyAnim.SetBool("Fire", false);
            EnemyAnim.SetBool("Run", false);
            EnemyAnim.SetBool("Idle",true);
            Debug.Log("Player is dying");
        }
    }

}
