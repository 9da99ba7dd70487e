using UnityEngine;

public class Mover : MonoBehaviour
{
    public float scrollSpeed = 5f;
    private float startTime; // time elapsed since the mover started
    private Vector3 startPosition = new Vector3 (0f, 0f, 0f);

    void Start ()
    {
        startTime = 0f;
        startPosition = transform.position;
    }
    
    void Update ()
    {
        startTime += Time.deltaTime; // store time of game running
        float distanceTravelled = startTime * scrollSpeed; // distance = elasped time(seconds) * speed
        transform.position = startPosition + Vector3.left * distanceTravelled;
    }
}
