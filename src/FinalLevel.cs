/*
 * Marks the end of a level: it sits 11 units right of the last generated block, saves the next
 * level number and starts the congratulation when the player enters.
 */
using UnityEngine;

public class FinalLevel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Needs LevelGenerator.currentBlocks to hold at least one block when Start runs.
        transform.position = new Vector3(LevelGenerator.sharedInstance.currentBlocks[LevelGenerator.sharedInstance.currentBlocks.Count - 1].transform.position.x + 11, transform.position.y, transform.position.z);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // For example, at level 3 the key nivelActual becomes 4.
            PlayerPrefs.SetInt("nivelActual", GameManager.sharedInstance.getNivelActual() + 1);
            GameManager.sharedInstance.Felicitacion();
        }
    }
}
