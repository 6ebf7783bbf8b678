using UnityEngine;

/// <summary>
/// Fires _thePrefab from the object named respawn on each left click.
/// </summary>
public class arbalet : MonoBehaviour {

    public Transform _thePrefab;
    public int forceSpeed = 10000;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()

    {
        if (Input.GetMouseButtonDown(0))
        {
            //Создаем объект префаба
            Transform cloneShell;
            // GameObject.Find runs on every shot; a missing respawn object throws here.
            cloneShell = (Transform)Instantiate(_thePrefab, GameObject.Find("respawn").transform.position, Quaternion.identity);
            // The force is along this object's forward, not the spawn point's, and the prefab
            // needs a Rigidbody.
            cloneShell.GetComponent<Rigidbody>().AddForce(transform.forward * forceSpeed);
        }

    }
}
