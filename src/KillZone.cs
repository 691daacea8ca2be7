/*
 * Costs the player one from vidas when an object tagged Player enters this trigger while the state
 * is ingame. It saves the new count, refreshes the in-game canvas, plays the death sound and calls
 * haPerdido on the controller matching the object's name. It then clears LevelGenerator's zones
 * and blocks and calls LevelGenerator's StartGame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KillZone : MonoBehaviour
{

	private void OnTriggerEnter2D(Collider2D collision)
	{
		// Entries during the menu, game-over or other states cost nothing.
		if (collision.tag == "Player" && GameManager.sharedInstance.currentGameState == GameState.ingame)
		{

            GameManager.sharedInstance.setVidas(GameManager.sharedInstance.getVidas() - 1);

            // Saved right away, so a scene reload keeps the lowered count; for example, 1 becomes
            // 0, and GameManager's Update then switches to game over.
            PlayerPrefs.SetInt("vidas", GameManager.sharedInstance.getVidas());

            canvasInGame.sharedInstance.actualizarCanvasInGame();

            // Only "(Clone)" names are matched; an unmatched name skips the sound and haPerdido,
            // but the level reset below still runs.
            if (collision.name == "PlayerCuadradoDosColores(Clone)")
            {

                PlayerControllerCuadradoDosColores.sharedInstance.GetComponent<AudioSource>().PlayOneShot(PlayerControllerCuadradoDosColores.sharedInstance.deadSound, 0.5f);

                PlayerControllerCuadradoDosColores.sharedInstance.haPerdido();

            }
            else if (collision.name == "PlayerCuadradoCuatroColores(Clone)")
            {

                PlayerController.sharedInstance.GetComponent<AudioSource>().PlayOneShot(PlayerController.sharedInstance.deadSound, 0.5f);

                PlayerController.sharedInstance.haPerdido();

            }
            else if (collision.name == "PlayerTrianguloDosColores(Clone)")
            {

                PlayerControllerTrianguloDosColores.sharedInstance.GetComponent<AudioSource>().PlayOneShot(PlayerControllerTrianguloDosColores.sharedInstance.deadSound, 0.5f);

                PlayerControllerTrianguloDosColores.sharedInstance.haPerdido();

            }
            else if (collision.name == "PlayerTrianguloTresColores(Clone)")
            {

                PlayerControllerTrianguloTresColores.sharedInstance.GetComponent<AudioSource>().PlayOneShot(PlayerControllerTrianguloTresColores.sharedInstance.deadSound, 0.5f);

                PlayerControllerTrianguloTresColores.sharedInstance.haPerdido();

            }
            else if (collision.name == "PlayerCuadradoUnColor(Clone)")
            {

                PlayerControllerCuadradoUnColor.sharedInstance.GetComponent<AudioSource>().PlayOneShot(PlayerControllerCuadradoUnColor.sharedInstance.deadSound, 0.5f);

                PlayerControllerCuadradoUnColor.sharedInstance.haPerdido();

            }
            else if (collision.name == "PlayerTrianguloUnColor(Clone)")
            {

                PlayerControllerTrianguloUnColor.sharedInstance.GetComponent<AudioSource>().PlayOneShot(PlayerControllerTrianguloUnColor.sharedInstance.deadSound, 0.5f);

                PlayerControllerTrianguloUnColor.sharedInstance.haPerdido();

            }



            Debug.Log("ESCRIBIENDO DESDE EL KILL");


            // The reset runs for every counted death, including the one that brings vidas to 0.
            LevelGenerator.sharedInstance.RemoveLeaveZone();
            LevelGenerator.sharedInstance.RemoveFinalZone();
            LevelGenerator.sharedInstance.bloques = -1;
            LevelGenerator.sharedInstance.RemoveAllTheBlocks();


            LevelGenerator.sharedInstance.StartGame();



		}

       



	}


}
