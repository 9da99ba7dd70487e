/*
 * On a Player-tagged trigger entry, plays its sound, adds scoreValue to the static
 * ScoreManager.score and destroys itself.
 */
using UnityEngine;

public class CollectInk : MonoBehaviour
{
    private AudioSource takeInkAudioSource;
    public int scoreValue = 1;

    void Awake()
    {
        takeInkAudioSource = GetComponent<AudioSource>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            takeInkAudioSource.Play();
            ScoreManager.score += scoreValue;
            // The delay keeps the object, and its AudioSource, alive long enough for the sound to
            // start.
            Destroy(gameObject, 0.1f);
        }
    }
}
