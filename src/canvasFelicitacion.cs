/*
 * Shows the congratulations text for the current level. On the first frame the game state is
 * felicitacion, it activates GameManager's misil and places it 5 units below the object tagged
 * fondoPantalla, at z 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class canvasFelicitacion : MonoBehaviour
{
    public Text textFelicitacion;
    bool colocado;
    // Start is called before the first frame update
    void Start()
    {
        textFelicitacion.text = "CONGRATULATIONS!!\nLEVEL " + GameManager.sharedInstance.getNivelActual() + " PASSED!!";

        colocado = false;
    }

    // Update is called once per frame
    void Update()
    {
        // colocado limits the placement to once per component lifetime, so later frames never move
        // misil back.
        if (GameManager.sharedInstance.currentGameState == GameState.felicitacion && !colocado)
        {
            Debug.Log("entrando");
            GameManager.sharedInstance.misil.SetActive(true);

            // An object with this tag must exist at that moment, because its position is read
            // straight away.
            GameObject objFondo = GameObject.FindGameObjectWithTag("fondoPantalla");
            Debug.Log(objFondo.transform.position.x + "           " + objFondo.transform.position.y + "       " + objFondo.transform.position.z);

            GameManager.sharedInstance.misil.transform.position = new Vector3(objFondo.transform.position.x, objFondo.transform.position.y - 5, 0);
            colocado = true;
        }
    }
}
