/*
 * Aims a turret at an object carrying TargetTagName and turns q1.atack on or off by range. With no
 * target, it stops firing and looks one up by tag; if none exists, it does nothing this frame.
 * Otherwise it slerps toward the target and fires only within attackRange.
 */
using UnityEngine;

public class turrels : MonoBehaviour
{
    private Transform myTransform;

  
    public pistolsturrel q1;

    public string TargetTagName;
    public Transform target;
    public float shootAngleDistance;
    public float attackRange;
    public bool otdih;

    void Awake()
    {
        myTransform = transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Unity compares a destroyed object as equal to null, so a killed target also triggers a
        // new lookup.
        if (target == null)
        {
            q1.atack = false;
            if (GameObject.FindWithTag(TargetTagName))
            {
                target = GameObject.FindWithTag(TargetTagName).transform;
            }
            else
            {
                return;
            }
        }

        // dir holds the target's position. The next line turns it into a direction from this
        // turret.
        Vector3 dir = target.position;
        Quaternion rotation = Quaternion.LookRotation(dir - transform.position, Vector3.up);
        // Each frame the turret covers a fraction of 2 × deltaTime of the remaining turn, so it
        // eases in and never snaps.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.0f);

        Debug.DrawLine(myTransform.position, target.position, Color.red);

        Debug.Log(Vector3.Distance(myTransform.position, target.position)); // растояние для атаки
       

       
            if (Vector3.Distance(myTransform.position, target.position) > attackRange)
            {
                q1.atack = false;
            }
            else
            {
                // Within range, target is replaced by whatever FindWithTag returns now, which can
                // be a different object with the same tag.
                target = GameObject.FindWithTag(TargetTagName).transform;
                q1.atack = true;
            }
        
        }
}
