/*
 * Connects an on-screen upper-right button to whichever player controller is in the scene. Every
 * physics step, FixedUpdate finds the object tagged Player and, by its exact clone name, caches
 * the matching controller component the first time it appears. The press and release methods use
 * the same name check to set that controller's botonArribaDer flag to true or false. The
 * controller therefore sees a held state rather than a one-off event. A press only reaches a
 * controller once FixedUpdate has run with that player present.
 */
using UnityEngine;

public class BotonArribaDer : MonoBehaviour
{
    /// <summary>
    /// Latest object tagged Player, replaced on every FixedUpdate. While no such object exists it
    /// is null, and the press and release methods do nothing.
    /// </summary>
    GameObject obj;

    /// <summary>
    /// One cached slot per player variant. In any step, only the slot matching the current player's
    /// name is filled or used.
    /// </summary>
    PlayerControllerCuadradoUnColor playerCuadradoUno;
    PlayerControllerCuadradoDosColores playerCuadradoDos;
    PlayerController playerCuadradoCuatro;
    PlayerControllerTrianguloUnColor playerTrianguloUno;
    PlayerControllerTrianguloDosColores playerTrianguloDos;
    PlayerControllerTrianguloTresColores playerTrianguloTres;

    void FixedUpdate()
    {
        // Searching on every step keeps obj current when the player is destroyed and a different
        // variant is instantiated.
        obj = GameObject.FindGameObjectWithTag("Player");

        if (obj != null)
        {
            // The names end in (Clone) because Unity appends that suffix to instantiated copies. A
            // player with any other name matches no branch, so no controller is cached for it.
            if (obj.name == "PlayerCuadradoDosColores(Clone)")
            {
                // The lookup runs only while the slot is empty. Unity's null check also treats a
                // destroyed component as null, so a replaced player of the same variant is found
                // again.
                if (playerCuadradoDos == null)
                {
                    playerCuadradoDos = FindObjectOfType<PlayerControllerCuadradoDosColores>();
                }
            }
            else if (obj.name == "PlayerCuadradoCuatroColores(Clone)")
            {
                if (playerCuadradoCuatro == null)
                {
                    playerCuadradoCuatro = FindObjectOfType<PlayerController>();
                }
            }
            else if (obj.name == "PlayerTrianguloDosColores(Clone)")
            {
                if (playerTrianguloDos == null)
                {
                    playerTrianguloDos = FindObjectOfType<PlayerControllerTrianguloDosColores>();
                }
            }
            else if (obj.name == "PlayerTrianguloTresColores(Clone)")
            {
                if (playerTrianguloTres == null)
                {
                    playerTrianguloTres = FindObjectOfType<PlayerControllerTrianguloTresColores>();
                }
            }
            else if (obj.name == "PlayerCuadradoUnColor(Clone)")
            {
                if (playerCuadradoUno == null)
                {
                    playerCuadradoUno = FindObjectOfType<PlayerControllerCuadradoUnColor>();
                }
            }
            else if (obj.name == "PlayerTrianguloUnColor(Clone)")
            {
                if (playerTrianguloUno == null)
                {
                    playerTrianguloUno = FindObjectOfType<PlayerControllerTrianguloUnColor>();
                }
            }

        }
    }

    public void botonArribaDerPresionado()
    {
        if (obj != null)
        {
            if (obj.name == "PlayerCuadradoDosColores(Clone)")
            {
                // Relies on FixedUpdate having already filled playerCuadradoDos. The flag stays
                // true until the release method runs for the same player.
                playerCuadradoDos.botonArribaDer = true;
            }
            else if (obj.name == "PlayerCuadradoCuatroColores(Clone)")
            {
                playerCuadradoCuatro.botonArribaDer = true;
            }
            else if (obj.name == "PlayerTrianguloDosColores(Clone)")
            {
                playerTrianguloDos.botonArribaDer = true;
            }
            else if (obj.name == "PlayerTrianguloTresColores(Clone)")
            {
                playerTrianguloTres.botonArribaDer = true;
            }
            else if (obj.name == "PlayerCuadradoUnColor(Clone)")
            {
                playerCuadradoUno.botonArribaDer = true;
            }
            else if (obj.name == "PlayerTrianguloUnColor(Clone)")
            {
                playerTrianguloUno.botonArribaDer = true;
            }
        }
    }

    public void botonArribaDerDesPresionado()
    {
        if (obj != null)
        {
            if (obj.name == "PlayerCuadradoDosColores(Clone)")
            {
                playerCuadradoDos.botonArribaDer = false;
            }
            else if (obj.name == "PlayerCuadradoCuatroColores(Clone)")
            {
                playerCuadradoCuatro.botonArribaDer = false;
            }
            else if (obj.name == "PlayerTrianguloDosColores(Clone)")
            {
                playerTrianguloDos.botonArribaDer = false;
            }
            else if (obj.name == "PlayerTrianguloTresColores(Clone)")
            {
                playerTrianguloTres.botonArribaDer = false;
            }
            else if (obj.name == "PlayerCuadradoUnColor(Clone)")
            {
                playerCuadradoUno.botonArribaDer = false;
            }
            else if (obj.name == "PlayerTrianguloUnColor(Clone)")
            {
                playerTrianguloUno.botonArribaDer = false;
            }
        }
    }
}
