/*
 * Wanders the object between points. At start it collects every active transform under path and
 * heads for a random one. Whenever it comes within 5 units of its target, it picks another random
 * one, possibly the same.
 */
using UnityEngine;
using UnityEngine.UI;
public class Pathfollower : MonoBehaviour
{
    public Transform path;
    public Transform[] pathpoint;
    public Transform SpawnPoint;
    public Transform player;
    public bool gamePlayStatus;
    public bool istrue;
    public Image health;

    public int speed = 7;
    public AudioClip scream;
    public AudioSource audio;



    // Use this for initialization
    void Start()
    {
        getChildpoints();
        UpdateTarget();

    }


    void Update()
    {
        Move();
        float distance = Vector3.Distance(transform.position, SpawnPoint.position);
        if (distance < 5.0f)
        {
            UpdateTarget();
        }

    }
    void getChildpoints()
    {
        int i = 0;
        // GetComponentsInChildren includes path itself, which is no target.
        Transform[] allpoint = path.GetComponentsInChildren<Transform>();
        pathpoint = new Transform[allpoint.Length - 1];
        foreach (Transform point in allpoint)
        {
            if (point == path) continue;
            pathpoint[i] = point;
            i++;

        }
    }
    void Move()
    {
        transform.LookAt(SpawnPoint);
        // MoveTowards never overshoots the target. speed is in units per second, so speed 7 at 60
        // frames per second moves about 0.12 units per frame.
        this.transform.position = Vector3.MoveTowards(this.transform.position, SpawnPoint.position, speed * Time.deltaTime);

    }
    void UpdateTarget()
    {
        // Random.Range with ints excludes the upper bound, so any index from 0 to Length-1 can be
        // chosen; path needs at least one child point.
        SpawnPoint = pathpoint[Random.Range(0, pathpoint.Length)];

    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "power")
        {
            Debug.Log("hhhhhhhhhhh");
        }
    }

}
