/*
 * A turret that locks onto the nearest zombie and keeps it until the zombie is destroyed. Without
 * a target it stops firing, and SortTargets scans every zombie-tagged object. With a target in
 * range, it fires and turns turretHead toward it. A target out of range is kept, not swapped for a
 * closer one.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;


public class turrelupdate : MonoBehaviour
{
    public GameObject[] targets;
    public GameObject curTarget;  
    public Transform turretHead;
    public RaycastHit Hit;

    public pistolsturrel q1;

    public float attackMaximumDistance = 50.0f, rotationSpeed = 1.5f;

    void Update()
    {
       
        // A destroyed zombie compares as null, which sends the turret back into the search branch.
        if (curTarget != null) 
        {
            
            float curTargetDistance = Vector3.Distance(turretHead.position, curTarget.transform.position);

           
            

            if (curTargetDistance < attackMaximumDistance) 
            {
               
                q1.atack = true; 
                // The head turns by a fraction of rotationSpeed × deltaTime per frame, so it eases
                // toward the target.
                turretHead.rotation = Quaternion.Slerp(turretHead.rotation, Quaternion.LookRotation(curTarget.transform.position - turretHead.position), rotationSpeed * Time.deltaTime);
            }
            else 
            {
                q1.atack = false;
            }
        }
        else
        {
            q1.atack = false;
            curTarget = SortTargets();
        }
    }

    public GameObject SortTargets() {
        float curTargetDistance = 0;
        GameObject sortTarget = null;

        List<GameObject> attackOrderList = GameObject.FindGameObjectsWithTag("zombie").ToList();

        foreach(GameObject target in attackOrderList) 
        {
           
            Debug.Log(Vector3.Distance(target.transform.position, turretHead.position)); 
            // A curTargetDistance of 0 means no zombie has been chosen yet, so the first zombie is
            // always taken. After that, only a strictly closer one replaces it: distances 12, 8,
            // 15 give 8.
            if (Vector3.Distance(target.transform.position, turretHead.position) < curTargetDistance || curTargetDistance == 0)
            {
                curTargetDistance = Vector3.Distance(target.transform.position, turretHead.position);
                sortTarget = target;
            }
        }
        // This returns null when no zombies exist, and Update searches again on the next frame.
        return sortTarget;
    }
}
