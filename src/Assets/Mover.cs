using UnityEngine;

public class Mover : MonoBehaviour
{
    public float scrollSpeed = 5f;
    private float elapsedTime; // time elapsed since the mover started
    private Vector3 startPosition = new Vector3 (0f, 0f, 0f);

    void Start ()
    {
        elapsedTime = 0f;
        startPosition = transform.position;
    }
    
    void Update ()
    {
        elapsedTime += Time.deltaTime; // store time of game running
        float distanceTravelled = elapsedTime * scrollSpeed; // distance = elapsed time(seconds) * speed
        // Recomputed from the start position, not accumulated: speed 5 for 2 s puts it 10 units
        // left.
        transform.position = startPosition + Vector3.left * distanceTravelled;
    }
}
