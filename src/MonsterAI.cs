using UnityEngine;

/// <summary>
/// Steers by transform, not NavMesh: turns toward the target and moves straight ahead.
/// </summary>
public class MonsterAI : MonoBehaviour
{
    public Transform target;                //The enemy's target
    public int moveSpeed;                   //The enemy's move speed
    public int rotationSpeed;               //The enemy's rotation speed
    public float maxDistance;              //The distance at which the enemy starts attacking
    private float curDistance;              //Current distance between player and enemy
    public int die; //смотрит мертв или нет 
    private Transform myTransform;          //Current transform data of this enemy

    public AnimationClip a_Idle;            //Animation clip for the idle animation
    public AnimationClip a_Walk;            //Animation clip for the walk animation
    public AnimationClip a_Attack;            //Animation clip for the attack animation
    
    /// <summary>
    /// Animation playback speeds, applied once in Start; later changes have no effect.
    /// </summary>
    [Range(0.1f, 10.0f)]
    public float a_IdleSpeed = 1.0f;        //Playback speed of the idle animation
    [Range(0.1f, 10.0f)]
    public float a_WalkSpeed = 1.0f;        //Playback speed of the walk animation
    [Range(0.1f, 10.0f)]
    public float a_AttackSpeed = 1.0f;        //Playback speed of the attack animation



    public PlayerStats ps;
    
    public enum MonsterStat
    {
        idle,
        walkPlayer,
        attack
    }
    MonsterStat _monsterStat = MonsterStat.idle;

    void Awake()
    {
        myTransform = transform;

    }

    void Start()
    {

        GetComponent<Animation>()[a_Idle.name].speed = a_IdleSpeed;
        GetComponent<Animation>()[a_Walk.name].speed = a_WalkSpeed;
        GetComponent<Animation>()[a_Attack.name].speed = a_AttackSpeed;
    }

    void Update()
    {

        if (die == 1)
        {
            return;
        }
    
           

        curDistance = Vector3.Distance(target.position, myTransform.position); //Gets the distance between the player and the enemy for later use

        // The two conditions cover every distance, so the idle branch is never taken.
        if (curDistance >= maxDistance)
        {
            _monsterStat = MonsterStat.walkPlayer;

        }

        else if (curDistance <= maxDistance)
        {
            _monsterStat = MonsterStat.attack;
           
        }
       
        else
        {
            _monsterStat = MonsterStat.idle;
        }

        switch (_monsterStat)
        {
            case MonsterStat.idle:
                Debug.DrawLine(target.position, myTransform.position, Color.yellow);
                GetComponent<Animation>().CrossFade(a_Idle.name);
                break;

         
            case MonsterStat.walkPlayer:
                Debug.DrawLine(target.position, myTransform.position, Color.red);
                // The Slerp factor of rotationSpeed times frame time decides how fast it turns.
                myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
                GetComponent<Animation>().CrossFade(a_Walk.name);
                break;

            case MonsterStat.attack:
                Debug.DrawLine(target.position, myTransform.position, Color.red);
                myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
                GetComponent<Animation>().CrossFade(a_Attack.name);
                break;
        }
    }

}
