/*
 * Keeps the in-game lives and progress texts up to date. Awake publishes the instance as
 * sharedInstance so other code can call actualizarCanvasInGame after lives change. While the state
 * is ingame, Update rewrites the progress text using the level number captured in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class canvasInGame : MonoBehaviour
{
    public Text textoVidas;
    public Text textoProgreso;

    GameObject objPlayer;

    public static canvasInGame sharedInstance;

    int auxLevel;

    void Awake()
    {
        sharedInstance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        textoVidas.text = "LIVES:  " + GameManager.sharedInstance.getVidas().ToString();
        textoProgreso.text = calcularProgreso() + "%";
        auxLevel = GameManager.sharedInstance.getNivelActual();
    }

    // Update is called once per frame
    void Update()
    {
        if (GameManager.sharedInstance.currentGameState == GameState.ingame)
        {
            textoProgreso.text = "Level " + auxLevel + "\n" + calcularProgreso() + "%";
        }
    }

    public void actualizarCanvasInGame()
    {
        textoVidas.text = "LIVES:  " + GameManager.sharedInstance.getVidas();
    }

    private int calcularProgreso()
    {
        int totalBloques = LevelGenerator.sharedInstance.obtenerBloquesTotalesQueSeCrearanEnNivel();
        // Example with 3 blocks: 0.441 + 2 × 20.876 + 11 = 53.193, and adding 17 gives 70.193. A
        // player at x 18 gives 100 × 35 / 70.193 ≈ 49.9, truncated to 49 and clamped to the range
        // 0 to 100.
        float distTotal = 0.441f + (totalBloques - 1) * 20.876f + 11;

        float distTotalSinTomarEnCuentaDistMeta = distTotal + 17;

        // The first call only locates the player and returns 0, so Start shows 0%.
        if (objPlayer == null)
        {
            objPlayer = GameObject.FindGameObjectWithTag("Player");
        }
        else
        {
            float posX = objPlayer.transform.position.x + 17;

            float posReal = 100 * posX / distTotalSinTomarEnCuentaDistMeta;

            int porcentaje = (int)posReal;

            if (porcentaje < 0)
            {
                porcentaje = 0;
            }
            else if (porcentaje > 100)
            {
                porcentaje = 100;
            }

            return porcentaje;
        }

        return 0;
    }
}
