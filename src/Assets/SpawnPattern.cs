/*
 * On Start, sometimes instantiates one randomly chosen SpawnPatterns prefab, offset from this
 * object's Rigidbody2D position.
 */
using UnityEngine;

public class SpawnPattern : MonoBehaviour
{
    public GameObject[] SpawnPatterns;

	void Start ()
    {
        Spawn();
	}
	
	void Spawn ()
    {
        // Integer Random.Range(0, 3) returns 0, 1 or 2, so only 0 spawns.
        int chance = Random.Range(0, 3); // One in three chance for a pattern to spawn
        if (chance == 0)
        {
            GameObject pattern = SpawnPatterns[Random.Range(0, SpawnPatterns.Length)];
            Rigidbody2D rb2d = GetComponent<Rigidbody2D>();
            Vector2 position = rb2d.position + new Vector2(2f, 2f);
            Instantiate(pattern, position, Quaternion.identity);
        }
    }
}
