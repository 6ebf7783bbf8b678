/*
 * Runs a boss that fights in three phases. While alive, each frame it chases the target through
 * the NavMeshAgent, picks the head, walk or attack state from the headt flag and the distance, and
 * plays the matching clip. Tagged projectiles entering the trigger lower CurHp, may set headt and
 * start the blood emitter, which Update later switches off. At zero health in phase 0 or 1, a
 * Timer countdown plays the death and revive clips and then restores the boss one phase higher. In
 * phase 2 the countdown instead hides the boss and switches scene objects. Each countdown here
 * follows one pattern: subtract deltaTime, clamp below zero to 0, act on exactly 0, then reload.
 */
using UnityEngine;

public class AIIBoss9 : MonoBehaviour
{
    public Transform target;                //The enemy's target
    public float maxDistance;              //The distance at which the enemy starts attacking
    private float curDistance;              //Current distance between player and enemy
    /// <summary>
    /// While die is 1, Update returns right after the death block, so chasing, state choice and
    /// attacks all stop. Revival in phases 0 and 1 sets it back to 0.
    /// </summary>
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

    public float Timer3;
    private float TimerDown3;

    public float Timer2;
    private float TimerDown2;

    public float Timer;
    private float TimerDown;

    public lvl expa;
    private int a;

    public bool bloodss;
    public bool headt;

    public int headshots;
    public GameObject headshot;

    public bool standup;

    public AnimationClip Reincarn;
    /// <summary>
    /// faza is the boss phase: 0, 1 or 2. Only the revival step raises it, so the boss gets up
    /// twice before the phase-2 death is final.
    /// </summary>
    public int faza;
    public GameObject Bars;
    public GameObject UIoff;
    public GameObject destroycub;
    public GameObject cyl;

    public float Timer5;
    public GameObject DebugObj;
    private float TimerDown5;

    public enum MonsterStat
    {
        idle,
        walkPlayer,
        attack,
        head,
        rei
    }
    /// <summary>
    /// rei is set during the revive window while die is 1. Once the boss is alive again, the branch
    /// chain in Update replaces it every frame.
    /// </summary>
    MonsterStat _monsterStat = MonsterStat.rei;

    public GameObject monstri;
    public GameObject textq;


    void Awake()
    {
        myTransform = transform;
    }

    // Use this for initialization
    void Start()
    {
        // Each countdown starts at its inspector length. Timer5 spaces attack damage, Timer3 sets
        // how long a head hit lasts, Timer2 how long blood is shown, and Timer the length of the
        // death and revive delay.
        TimerDown5 = Timer5;

        TimerDown3 = Timer3;
        TimerDown2 = Timer2;
        TimerDown = Timer;
        agent = GetComponent<UnityEngine.NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // The blood countdown runs only while a hit has set bloodss. Later hits do not reload it,
        // so emission stops about Timer2 seconds after the first hit of a burst.
        if (bloodss == true)
        {
            if (TimerDown2 > 0)
            {
                TimerDown2 -= Time.deltaTime;
            }
            // A deltaTime step almost never lands on exactly 0. Clamping the overshoot to 0 is
            // what lets the == 0 test below fire.
            if (TimerDown2 < 0)
            {
                TimerDown2 = 0;
            }
            if (TimerDown2 == 0)
            {
                bloods.GetComponent<ParticleEmitter>().emit = false;
                TimerDown2 = Timer2;
                bloodss = false;
            }
        }

        if (MaxHp < CurHp)
            CurHp = MaxHp;

        // This block runs on every frame while CurHp is at or below 0. The CrossFade and disable
        // calls repeat until the countdown resolves.
        if (CurHp <= 0)
        {
            if (faza == 0)
            {
                GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
                GetComponent<Animation>().CrossFade(anims.name);
                die = 1;
            }

            if (faza == 1)
            {
                // Phase 1 forces speed to 3 on each dead frame, and revival then adds 1, so phase
                // 2 chases at speed 4. Phase 0 revives at its inspector speed plus 1.
                gameObject.GetComponent<UnityEngine.NavMeshAgent>().speed = 3;
                GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
                GetComponent<Animation>().CrossFade(anims.name);
                die = 1;
            }

            if (faza == 2)
            {
                die = 1;
                CurHp = 0;
                GetComponent<Animation>().CrossFade(anims.name);
                // In phase 2 the agent is left enabled, and the PlayerBarBoss2 component on Bars
                // is turned off instead.
                Bars.GetComponent<PlayerBarBoss2>().enabled = false;
            }

            if (TimerDown > 0)
            {
                TimerDown -= Time.deltaTime;
            }
            if (TimerDown < 0)
            {
                TimerDown = 0;
            }

            // The revive clip plays in the last 2 seconds of the countdown, and only in phases 0
            // and 1. For example, with Timer = 5 the death clip shows for about 3 s, then Reincarn
            // for 2 s.
            if (TimerDown > 0 && TimerDown < 2)
            {
                if (faza == 1 || faza == 0)
                {
                    _monsterStat = MonsterStat.rei;
                    GetComponent<Animation>().CrossFade(Reincarn.name);
                }
            }

            if (TimerDown == 0)
            {
                // The phase-2 test comes before the revival block. In the reverse order, reviving
                // from phase 1 would raise faza to 2, and the final death would run in that same
                // frame.
                if (faza == 2)
                {
                    // Final death: this shuts down the boss, its UI and its helpers, enables
                    // DebugLvl9 and destroycub, and adds one point of experience.
                    Destroy(textq);
                    monstri.SetActive(false);
                    DebugObj.GetComponent<DebugLvl9>().enabled = true;

                    UIoff.SetActive(false);
                    gameObject.GetComponent<boss2>().enabled = false;
                    cyl.SetActive(false);
                    destroycub.SetActive(true);
                    expa.exp++;
                    gameObject.SetActive(false);
                    die = 1;
                }
                if (faza == 0 || faza == 1)
                {
                    // Revival re-enables the agent, adds 1 to its speed and advances the phase. It
                    // refills health and reloads Timer so the next death waits the full time
                    // again.
                    standup = false;
                    GetComponent<UnityEngine.NavMeshAgent>().enabled = true;
                    gameObject.GetComponent<UnityEngine.NavMeshAgent>().speed = gameObject.GetComponent<UnityEngine.NavMeshAgent>().speed + 1;
                    _monsterStat = MonsterStat.walkPlayer;
                    faza++;
                    die = 0;
                    CurHp = MaxHp;
                    TimerDown = Timer;
                }

            }
        }


        // A dead or reviving boss stops here, so it neither paths nor attacks.
        if (die == 1)
        {
            return;
        }

        agent.SetDestination(target.position);     //Moves the enemy towards the player
        curDistance = Vector3.Distance(target.position, myTransform.position); //Gets the distance between the player and the enemy for later use


        // A head hit outranks distance. The head case clears headt once TimerDown3 runs out. At
        // exactly maxDistance the walk branch wins, because >= is tested first.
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
            case MonsterStat.rei:
                GetComponent<Animation>().CrossFade(Reincarn.name);
                break;
            case MonsterStat.walkPlayer:
                Debug.DrawLine(target.position, myTransform.position, Color.red);
                GetComponent<Animation>().CrossFade(a_Walk.name);
                break;
            case MonsterStat.attack:
                // The attack countdown only runs in the attack state. Walking keeps its value, so
                // coming back into range resumes it rather than restarting it. Each time it runs
                // out, the player loses 1 health.
                if (TimerDown5 > 0)
                {
                    TimerDown5 -= Time.deltaTime;
                }

                if (TimerDown5 < 0)
                {
                    TimerDown5 = 0;
                }

                if (TimerDown5 == 0)
                {
                    ps.CurHealth--;
                    TimerDown5 = Timer5;
                }

                Debug.DrawLine(target.position, myTransform.position, Color.red);
                GetComponent<Animation>().CrossFade(a_Attack.name);
                break;

            case MonsterStat.head:
                {
                    GetComponent<Animation>().CrossFade(animsHead.name);



                    // The head state lasts Timer3 seconds. Clearing headt then returns the boss to
                    // the distance-based choice on the next frame.
                    if (TimerDown3 > 0)
                    {
                        TimerDown3 -= Time.deltaTime;
                    }
                    if (TimerDown3 < 0)
                    {
                        TimerDown3 = 0;
                    }
                    if (TimerDown3 == 0)
                    {
                        headt = false;
                        TimerDown3 = Timer3;
                    }

                    break;
                }


        }







    }

    /// <summary>
    /// Each tag deals fixed damage. Sniper and pistol also roll for a head hit, which sets headt
    /// and shows the headshot object.
    /// </summary>
    void OnTriggerEnter(Collider myCollider)
    {
        if (myCollider.gameObject.tag == "ShellSniper")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

            bloodss = true;
            // Random.Range(0, 2) returns 0 or 1, so a sniper hit has a 1-in-2 chance of 45 damage,
            // otherwise 20. The variable a holds the roll first and then the damage.
            a = Random.Range(0, 2);
            if (a == 1)
            {
                headt = true; 
                a = 45;  

                headshot.SetActive(true);
      
            }
            else
            {
                a = 20;
                headshot.SetActive(false);
            }
            CurHp = CurHp - a; 

        }
        // Turret and Bymba hits only lower health. They start no blood and no head hit.
        if (myCollider.gameObject.tag == "ShellTurel1")
        {
            CurHp = CurHp - 8;
         
        }
        if (myCollider.gameObject.tag == "ShellPistol")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

          
            bloodss = true;
            // Random.Range(0, 3) returns 0, 1 or 2, so a pistol hit has a 1-in-3 chance of 22
            // damage, otherwise 10.
            a = Random.Range(0, 3);
            if (a == 2)
            {
                headt = true;
                a = 22; 

                headshot.SetActive(true);
      

            }
            else
            {
                a = 10;
                headshot.SetActive(false);
            }
            CurHp = CurHp - a;

        }
        if (myCollider.gameObject.tag == "ShellM4")
        {
            bloods.GetComponent<ParticleEmitter>().emit = true;

            bloodss = true;

            CurHp = CurHp - 5;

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
    }
}
