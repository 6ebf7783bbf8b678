/*
 * Runs on any trigger entry, with no tag check. It adds 2 cartridges to the M4, 1 to the pistol, 1
 * to the shotgun and 4 to the sniper, sets pod.guiammo to 1, and deactivates itself.
 */
using UnityEngine;

public class ammoitem : MonoBehaviour
{

    public m4s test1;
    public pistols test2;
    public shotguns test3;
    public snipers test4;
    public guipodobr pod;
    void OnTriggerEnter(Collider other)
    {
        test1.CurCatrige= test1.CurCatrige + 2;
        test2.CurCatrige++;
        test3.CurCatrige++;
        test4.CurCatrige = test4.CurCatrige + 4;
        gameObject.SetActive(false);
        pod.guiammo = 1;
    }
}
