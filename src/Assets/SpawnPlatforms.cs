using UnityEngine;

public class SpawnPlatforms : MonoBehaviour
{
    public GameObject inky;
    public GameObject originPosition;
    public GameObject[] platforms;

    public static int maxPlatforms = 5;

    private float spawnTime;
    private float spawnDelay = 1f;

    public float verticalMin = -6f;
    public float verticalMax = 6f;

    public bool spawnAllowed = true;

    void Start()
    {
        // spawnTime is never assigned, so the first spawn is immediate, then one every spawnDelay
        // second.
        InvokeRepeating("Spawn", spawnTime, spawnDelay);
    }

    void Spawn()
    {
        if (inky == null) // Do not spawn if Inky has died
            return;

        GameObject platform = platforms[Random.Range(0, platforms.Length)];

        Vector2 spawnPosition = originPosition.transform.position;
        // Float Random.Range can return either end, so by default y spans -6 to 6.
        spawnPosition.y = Random.Range(verticalMin, verticalMax); // Set Y a random value to randomize spawned platform position

        Instantiate(platform, spawnPosition, Quaternion.identity);
    }
}
