using UnityEngine;

public class DestroyByBoundary : MonoBehaviour
{
    public GameObject gameOverText;

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Ink" || other.tag == "Platform")
        {
            Destroy(other.gameObject);
        }
        if (other.tag == "Player") // If the player hits a boundary, game is over and he is destroyed
        {
            Instantiate(gameOverText);
            // Destroying the player makes GameController's inky reference null, which starts its
            // restart timer.
            Destroy(other.gameObject);
        }
    }
}
