/*
 * Runs a regular enemy. It chases the target with a NavMeshAgent, picks the head, walk or attack
 * state, plays the matching clip, and damages the player on a timer while in range. Timed effects
 * use Invoke: blood stops after 2 s, the head state ends after 1 s, and a trap releases after 5 s.
 * At zero health it plays its death clip, may award experience, and destroys itself after 2
 * seconds. Trigger hits from tagged objects deal damage, kill it outright, or trap it.
 */
using UnityEngine;

public class AIl : MonoBehaviour
{
    public Transform target;                //The enemy's target
    public float maxDistance;              //The distance at which the enemy starts attacking
    private float curDistance;              //Current distance between player and enemy
    public int die; //смотрит мертв или нет 
    private Transform myTransform;          //Current transform data of this enemy

    private UnityEngine.NavMeshAgent agent;

    public AnimationClip a_Walk;            //Animation clip for the walk animation
    public AnimationClip animsHead;
    public AnimationClip a_Attack;            //Animation clip for the attack animation
    public AnimationClip anims;

    public PlayerStats ps;
    public float MaxHp;
    public float CurHp; 

    public GameObject bloods;
    public lvl expa;
    private int a;

    public bool bloodss;
    public bool headt;

    public int headshots;
    public GameObject headshot;
    /// <summary>
    /// speeed is the agent speed that trup restores when a trap releases the enemy.
    /// </summary>
    public int speeed;
    public bool stopw;
    /// <summary>
    /// When noExp is true, death gives no experience.
    /// </summary>
    public bool noExp;
    public GameObject setka;

    public float Timer;
    private float TimerDown;
    public sposobnost ata;

    public enum MonsterStat
    {
        walkPlayer,
        attack,
        head
    }
    MonsterStat _monsterStat = MonsterStat.walkPlayer;

    void Awake()
    {
        myTransform = transform;
        // TimerDown spaces the attack damage. It is loaded in Awake, together with the agent
        // lookup.
        TimerDown = Timer;
        agent = GetComponent<UnityEngine.NavMeshAgent>();
    }


    void Update()
    {            
        // Queued once while stopw is set, so no call left from an earlier trap frees the zombie.
        if (stopw == true && !IsInvoking("trup"))
        {          
            Invoke("trup", 5f);     
        }
        // The IsInvoking guard keeps only one bloooods call pending. Without it, every frame with
        // bloodss set would queue another call.
        if (bloodss == true && !IsInvoking("bloooods"))
        {
            Invoke("bloooods", 2f);
        }
        
        if (MaxHp < CurHp)
            CurHp = MaxHp;

        // This runs on each frame until the delayed Destroy removes the object. The 2-second delay
        // lets the death clip play first.
        if (CurHp <= 0)
        {
            if (noExp == false)
            {
                Invoke("expir", 2f);
            }
            Destroy(gameObject, 2f);
            GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
            GetComponent<Animation>().CrossFade(anims.name);
            die = 1;
            CurHp = 0;
        }


        // Any non-zero die value skips chasing and attacking.
        if (die != 0)
        {
            return;
        }
        agent.SetDestination(target.position);     //Moves the enemy towards the player
        curDistance = Vector3.Distance(target.position, myTransform.position); //Gets the distance between the player and the enemy for later use

     
        if (headt == true)
        {
            _monsterStat = MonsterStat.head;
        }
        else if (curDistance >= maxDistance)
        {
            _monsterStat = MonsterStat.walkPlayer;
        }

        else if (curDistance <= maxDistance)
        {
            _monsterStat = MonsterStat.attack;

        }

        switch (_monsterStat)
        {
            case MonsterStat.walkPlayer:
                GetComponent<Animation>().CrossFade(a_Walk.name);
                break;

            case MonsterStat.attack:
                // The else-if means a countdown that overshoots below 0 is clamped on the next
                // frame, so the strike lands one frame later. Each strike takes 4 health; with
                // Timer = 1 that is about 4 health per second.
                if (TimerDown > 0)
                {
                    TimerDown -= Time.deltaTime;
                }
                else if(TimerDown < 0)
                {
                    TimerDown = 0;
                }

                if (TimerDown == 0)
                {
                    ps.CurHealth = ps.CurHealth - 4;
                    TimerDown = Timer;
                }
          
                GetComponent<Animation>().CrossFade(a_Attack.name);
                break;

            case MonsterStat.head:
                GetComponent<Animation>().CrossFade(animsHead.name);
                // headshott is queued only once. It clears headt after 1 s, and the enemy then
                // goes back to the distance-based choice.
                if (!IsInvoking("headshott"))
                    Invoke("headshott", 1f);
                break;
        }
    }
    void expir()
    {
        expa.exp++;
    }
    void trup()
    {
        setka.SetActive(false);
        gameObject.GetComponent<UnityEngine.NavMeshAgent>().speed = speeed;
        stopw = false;
    }
    void bloooods()
    {
        bloods.GetComponent<ParticleEmitter>().emit = false;
        bloodss = false;
    }
    void headshott()
    {
        headt = false;
    }
    /// <summary>
    /// Every sniper hit adds 1 to ata.headss, whatever the roll. Range(0, 2) gives a 1-in-2 chance
    /// of 60 damage, otherwise 30.
    /// </summary>
    void OnTriggerEnter(Collider myCollider)
    {
        if (myCollider.gameObject.tag == "ShellSniper")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

            bloodss = true;
            ata.headss++;
            a = Random.Range(0, 2);
            if (a == 1)
            {
                headt = true;
                a = 60; 
                
                headshot.SetActive(true);
                
            }
            else
            {
                a = 30;
                headshot.SetActive(false);
            }
            CurHp = CurHp - a;
       
        }
        if (myCollider.gameObject.tag == "ShellPistol")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

            bloodss = true;
            
            // Range(0, 3) returns 0, 1 or 2, so a pistol hit has a 1-in-3 chance of 30 damage,
            // otherwise 15.
            a = Random.Range(0, 3);
            if (a == 2)
            {
                headt = true;
                a = 30; 
                
                headshot.SetActive(true);

            }
            else
            {
                a = 15;
                
                headshot.SetActive(false);
            }
            CurHp = CurHp - a;

        }
        if (myCollider.gameObject.tag == "ShellTurel1")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

            bloodss = true;

            CurHp = CurHp - 5;

        }
        if (myCollider.gameObject.tag == "ShellTurel2")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

            bloodss = true;

            CurHp = CurHp - 20;

        }
        if (myCollider.gameObject.tag == "ShellM4")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

            bloodss = true;

            CurHp = CurHp - 20;

        }
        if (myCollider.gameObject.tag == "ShellShotgun")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

            bloodss = true;

            CurHp = CurHp - 15;

        }
        if (myCollider.gameObject.tag == "Bymba")
        {
            CurHp = CurHp - 100;

        }
        // killall sets health straight to 0, and the death block runs on the next Update.
        if (myCollider.gameObject.tag == "killall")
        {
            CurHp = 0;

        }
        // A trap sets agent speed to 0 and shows setka. Setting stopw makes Update queue trup,
        // which frees the enemy 5 seconds later.
        if (myCollider.gameObject.tag == "trapstop")
        {
            gameObject.GetComponent<UnityEngine.NavMeshAgent>().speed = 0;
            setka.SetActive(true);
            stopw = true;

        }
    }
}
