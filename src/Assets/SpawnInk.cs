/*
 * On Start, instantiates one randomly picked inkSplashes prefab at each inkSpawns position.
 */
using UnityEngine;

public class SpawnInk : MonoBehaviour
{
    public Transform[] inkSpawns;
    public GameObject[] inkSplashes;

	void Start ()
    {
        Spawn();	
	}
	
	void Spawn ()
    {
        for (int i = 0; i < inkSpawns.Length; i++)
        {
            // Integer Random.Range excludes its maximum, so the index stays within inkSplashes.
            Instantiate(inkSplashes[Random.Range(0, inkSplashes.Length)], inkSpawns[i].position, Quaternion.identity);
        }
    }
}
