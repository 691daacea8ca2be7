/*
 * Routes an on-screen left button to whatever player controller is present. FixedUpdate looks up
 * the object tagged Player on each physics step and, using its exact clone name, stores the
 * matching controller the first time that variant appears. botonIzqPresionado and
 * botonIzqDesPresionado check the same name again and set botonIzq to true or false on the stored
 * controller. The controller thereby receives a held state that lasts from press to release.
 * Button input reaches a controller only after FixedUpdate has seen that player.
 */
using UnityEngine;

public class BotonIzq : MonoBehaviour
{
    bool estaPresionado;
    /// <summary>
    /// Holds the object tagged Player found on the last FixedUpdate. If it is null, the button
    /// methods change nothing.
    /// </summary>
    GameObject obj;

    /// <summary>
    /// One cache per player variant. At any moment only the slot named by the current player is
    /// touched.
    /// </summary>
    PlayerControllerCuadradoUnColor playerCuadradoUno;
    PlayerControllerCuadradoDosColores playerCuadradoDos;
    PlayerController playerCuadradoCuatro;
    PlayerControllerTrianguloUnColor playerTrianguloUno;
    PlayerControllerTrianguloDosColores playerTrianguloDos;
    PlayerControllerTrianguloTresColores playerTrianguloTres;

    // Start is called before the first frame update
    void Start()
    {
        estaPresionado = false;
    }

    void FixedUpdate()
    {
        // Looking up the player every step lets obj track a player that is destroyed and
        // re-instantiated as another variant.
        obj = GameObject.FindGameObjectWithTag("Player");

        if (obj != null)
        {
            // Matching relies on the (Clone) suffix Unity adds to instantiated objects. Names
            // without it match no branch.
            if (obj.name == "PlayerCuadradoDosColores(Clone)")
            {
                // The type search runs only while this slot is empty. Since Unity compares
                // destroyed components equal to null, a replacement player of the same variant is
                // found again.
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

    public void botonIzqPresionado()
    {
        if (obj != null)
        {
            if (obj.name == "PlayerCuadradoDosColores(Clone)")
            {
                // Assumes FixedUpdate has already stored playerCuadradoDos. botonIzq stays true
                // until botonIzqDesPresionado clears it.
                playerCuadradoDos.botonIzq = true;
            }
            else if (obj.name == "PlayerCuadradoCuatroColores(Clone)")
            {
                playerCuadradoCuatro.botonIzq = true;
            }
            else if (obj.name == "PlayerTrianguloDosColores(Clone)")
            {
                playerTrianguloDos.botonIzq = true;
            }
            else if (obj.name == "PlayerTrianguloTresColores(Clone)")
            {
                playerTrianguloTres.botonIzq = true;
            }
            else if (obj.name == "PlayerCuadradoUnColor(Clone)")
            {
                playerCuadradoUno.botonIzq = true;
            }
            else if (obj.name == "PlayerTrianguloUnColor(Clone)")
            {
                playerTrianguloUno.botonIzq = true;
            }
        }
    }

    public void botonIzqDesPresionado()
    {
        if (obj != null)
        {
            if (obj.name == "PlayerCuadradoDosColores(Clone)")
            {
                playerCuadradoDos.botonIzq = false;
            }
            else if (obj.name == "PlayerCuadradoCuatroColores(Clone)")
            {
                playerCuadradoCuatro.botonIzq = false;
            }
            else if (obj.name == "PlayerTrianguloDosColores(Clone)")
            {
                playerTrianguloDos.botonIzq = false;
            }
            else if (obj.name == "PlayerTrianguloTresColores(Clone)")
            {
                playerTrianguloTres.botonIzq = false;
            }
            else if (obj.name == "PlayerCuadradoUnColor(Clone)")
            {
                playerCuadradoUno.botonIzq = false;
            }
            else if (obj.name == "PlayerTrianguloUnColor(Clone)")
            {
                playerTrianguloUno.botonIzq = false;
            }
        }
    }
}
