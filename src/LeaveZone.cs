/*
 * Placed 11 units past the x of the second-to-last block in currentBlocks, so at least two blocks
 * must exist when it starts. When the player enters, it removes the leave zone, removes the oldest
 * four blocks, and generates five new ones.
 */
using UnityEngine;

public class LeaveZone : MonoBehaviour {

	// Use this for initialization
	void Start () {

		transform.position = new Vector3(LevelGenerator.sharedInstance.currentBlocks[LevelGenerator.sharedInstance.currentBlocks.Count - 2].transform.position.x + 11, transform.position.y, transform.position.z);

	}

	private void OnTriggerEnter2D(Collider2D collision)
	{

		if (collision.tag == "Player")
		{

			Debug.Log ("he colisionado con la leavezone");

            LevelGenerator.sharedInstance.RemoveLeaveZone();
            LevelGenerator.sharedInstance.RemoveOldestFourLevelBlock();
            LevelGenerator.sharedInstance.GenerateFiveBlocks();

		}

	}

}
