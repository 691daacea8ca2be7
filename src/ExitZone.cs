/*
 * Watches 2D trigger entries and checks whether the entering collider is tagged Player.
 */
using UnityEngine;

public class ExitZone : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
        }
    }
}
