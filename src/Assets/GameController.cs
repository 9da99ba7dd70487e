using UnityEngine;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour 
{
    public GameObject inky;
    public GameObject firstPlatform;
    public SpawnPlatforms platformSpawner; // Reference to spawner script
    public float restartDelay = 5f;
    private float restartTimer; // Represents the amount of time passed since inky destroyed

	void Update () 
    {
        if (inky == null)
        {
            // A destroyed Unity object compares equal to null, so this counts only after inky is
            // gone.
            restartTimer += Time.deltaTime;
            if (restartTimer >= restartDelay)
            {
                SceneManager.LoadScene("DashScene");
            }
        }
	}
}
