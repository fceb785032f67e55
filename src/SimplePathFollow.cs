/*
 * Moves the object toward a randomly chosen child of path and, once within 5 units of it, picks a
 * new random child; this is the same wander loop as Pathfollower without its health and audio
 * fields.
 */
using UnityEngine;

public class SimplePathFollow : MonoBehaviour
{
    public Transform path;
    public Transform[] pathpoint;
    public Transform SpawnPoint;
    public int speed = 7;
    // Use this for initialization
    void Start()
    {
        getChildpoints();
        UpdateTarget();

    }

    // Update is called once per frame
    void Update()
    {
        Move();
        // Measured after this frame's Move; on entering the 5-unit radius a new target is drawn
        // before the object reaches the point.
        float distance = Vector3.Distance(this.transform.position, SpawnPoint.position);
        if (distance < 5.0f)
        {
            UpdateTarget();
        }

    }
    void getChildpoints()
    {
        int i = 0;
        // The list includes the path transform itself, which is no target.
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
        this.transform.position = Vector3.MoveTowards(this.transform.position, SpawnPoint.position, speed * Time.deltaTime);

    }
    void UpdateTarget()
    {
        SpawnPoint = pathpoint[Random.Range(0, pathpoint.Length)];

    }
}
