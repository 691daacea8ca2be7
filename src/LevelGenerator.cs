/*
 * Builds each level as a chain of prefab blocks for a Unity 2D game. AddLevelBlock reads the level
 * number from GameManager and the name of the object tagged Player. It then chooses among up to
 * six block lists for that player's color count and calls a generarLevelBlock_ method, which
 * clones a random entry and snaps it onto the exit of the last block. GenerateFiveBlocks runs that
 * five times, then places the leave zone, possibly the final zone, and the kill zone; these read
 * currentBlocks or the running counter bloques. Random is reseeded with the level number before
 * generation, so a given level repeats its picks. The Remove methods trim currentBlocks from the
 * oldest end and destroy the matching objects.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Used as a single scene component that Awake publishes through sharedInstance. The code only
/// reads the prefab lists below, so their contents must come from serialized data set on the
/// component.
/// </summary>
public class LevelGenerator : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; if more than one generator runs Awake, the last one to do so is the one left
    /// here.
    /// </summary>
    public static LevelGenerator sharedInstance;

    /// <summary>
    /// Anchor for the first block: when currentBlocks is empty, the new block's startPoint is
    /// aligned to this position.
    /// </summary>
    public Transform levelStartPoint;

    /// <summary>
    /// Prefab cloned by crearLeaveZone; Instantiate on a component copies its whole GameObject, not
    /// just the collider.
    /// </summary>
    public BoxCollider2D leaveZone;

    /// <summary>
    /// Prefab cloned by crearFinalZone, only when the block counter reaches the level's total.
    /// </summary>
    public BoxCollider2D finalLevel;

    /// <summary>
    /// One list per color count, tier and Estatico/Mov variant; each generarLevelBlock_ method
    /// reads exactly one of them and picks an entry uniformly. Any list a reachable branch uses
    /// must hold at least one prefab. Random.Range(0, 0) returns 0, and indexing an empty list at 0
    /// throws.
    /// </summary>
    public List<LevelBlock> listaUnColoresFacilEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaUnColoresFacilMov = new List<LevelBlock>();
    public List<LevelBlock> listaUnColoresMedioEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaUnColoresMedioMov = new List<LevelBlock>();
    public List<LevelBlock> listaUnColoresDificilEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaUnColoresDificilMov = new List<LevelBlock>();


    /// <summary>
    /// Read for players named PlayerCuadradoDosColores(Clone) or PlayerTrianguloDosColores(Clone).
    /// </summary>
    public List<LevelBlock> listaDosColoresFacilEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaDosColoresFacilMov = new List<LevelBlock>();
    public List<LevelBlock> listaDosColoresMedioEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaDosColoresMedioMov = new List<LevelBlock>();
    public List<LevelBlock> listaDosColoresDificilEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaDosColoresDificilMov = new List<LevelBlock>();


    /// <summary>
    /// Read only for the player named PlayerTrianguloTresColores(Clone).
    /// </summary>
    public List<LevelBlock> listaTresColoresFacilEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaTresColoresFacilMov = new List<LevelBlock>();
    public List<LevelBlock> listaTresColoresMedioEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaTresColoresMedioMov = new List<LevelBlock>();
    public List<LevelBlock> listaTresColoresDificilEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaTresColoresDificilMov = new List<LevelBlock>();


   
    /// <summary>
    /// Read only for the player named PlayerCuadradoCuatroColores(Clone).
    /// </summary>
    public List<LevelBlock> listaCuatroColoresFacilEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaCuatroColoresFacilMov = new List<LevelBlock>();
    public List<LevelBlock> listaCuatroColoresMedioEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaCuatroColoresMedioMov = new List<LevelBlock>();
    public List<LevelBlock> listaCuatroColoresDificilEstatico = new List<LevelBlock>();
    public List<LevelBlock> listaCuatroColoresDificilMov = new List<LevelBlock>();



    /// <summary>
    /// Live blocks in placement order: index 0 is the oldest, and the last entry is the one whose
    /// exitPoint the next block attaches to. Blocks are added only in the generarLevelBlock_
    /// methods and removed only from the front.
    /// </summary>
    public List<LevelBlock> currentBlocks = new List<LevelBlock>();
    /// <summary>
    /// Holds the number of blocks generated since Awake minus one, so after n blocks it is n - 1.
    /// Removing blocks never lowers it, which lets crearFinalZone compare it with the level's total
    /// across several batches.
    /// </summary>
    public int bloques;
    /// <summary>
    /// Tier label from decidirDificultad, set once in Start.
    /// </summary>
    private string dificultadDelNivel;
    /// <summary>
    /// For objects present when the scene loads, Awake runs before any Start, so other components
    /// can use sharedInstance from their own Start onward.
    /// </summary>
    void Awake()
    {
        sharedInstance = this;
        // Starts at -1 so the first generated block brings it to 0; crearFinalZone adds the 1 back
        // when comparing.
        bloques = -1;
    }

    // Start is called before the first frame update
    void Start()
    {

        // Seeding with the level number makes Random produce the same sequence for the same level.
        // decidirDificultad draws no random numbers, and StartGame reseeds before generating
        // anyway.
        Random.InitState(GameManager.sharedInstance.getNivelActual());
        dificultadDelNivel = decidirDificultad();

        
    }

    /// <summary>
    /// Entry point for building the first batch of a level. The reseed right before generating
    /// makes the five picks depend only on the level number and the list contents, not on other
    /// Random calls made since Start.
    /// </summary>
    public void StartGame()
    {
        Random.InitState(GameManager.sharedInstance.getNivelActual());
        GenerateFiveBlocks();
    }

    /// <summary>
    /// Adds at most one block. The branch depends first on the player object's name, then on the
    /// level number. For levels up to 63 the switch lists exactly which levels belong to each
    /// player kind and how many lists they draw from, and any level not listed adds nothing. Above
    /// 63 the two-, three- and four-color players draw from all six lists. The one-color branch has
    /// no such fallback and handles only levels 1 and 3.
    /// </summary>
    public void AddLevelBlock()
    {
        // An object tagged Player must exist. FindGameObjectWithTag returns null when none does,
        // and reading .name on null throws.
        GameObject playerActual = GameObject.FindGameObjectWithTag("Player");
        // Passed to the generator methods, which replace it locally; the new block reaches the
        // rest of the class only through currentBlocks.
        LevelBlock currentBlock = null;

        // Unity appends (Clone) to the names of instantiated objects, so these exact comparisons
        // match spawned player prefabs including that suffix.
        if (playerActual.name == "PlayerCuadradoDosColores(Clone)" || playerActual.name == "PlayerTrianguloDosColores(Clone)")
        {

            // Levels up to 63 follow the hand-written schedule below; later levels use the uniform
            // six-way pick in the else branch.
            if (GameManager.sharedInstance.getNivelActual() <= 63)
            {
                // Later case groups offer more lists. Levels 2, 4, 5, 6, 8 and 9 use only
                // FacilEstatico. Levels 12 and 13 choose between two lists, 16, 17, 20 and 21
                // among three, 24, 25, 28 and 29 among four, and 32, 33, 36 and 37 among five. The
                // listed pairs from 40 to 61 choose among all six.
                switch (GameManager.sharedInstance.getNivelActual())
                {
                    //case de solo estaticos
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                    case 8:
                    case 9:
                        generarLevelBlock_DosColores_FacilEstatico(currentBlock);
                        break;

                    //case de estaticos y moviles
                    case 12:
                    case 13:
                        // Random.Range with int arguments excludes the upper bound, so this yields
                        // 0 or 1. The % 2 leaves the value unchanged, and each list has a
                        // one-in-two chance.
                        int numRand = UnityEngine.Random.Range(0, 2);
                        Debug.Log("imprimiendo numRand -->" + numRand);
                        if (numRand % 2 == 0)
                        {
                            generarLevelBlock_DosColores_FacilEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_DosColores_FacilMov(currentBlock);
                        }
                        break;
                    case 16:
                    case 17:
                    case 20:
                    case 21:
                        // Yields 0, 1 or 2, mapped in order to FacilEstatico, FacilMov and
                        // MedioEstatico, so each has a one-in-three chance. The Debug.Log calls
                        // draw no random numbers and leave the seeded sequence undisturbed.
                        int numRand2 = UnityEngine.Random.Range(0, 3);
                        Debug.Log("imprimiendo numRand2 -->" + numRand2);
                        if (numRand2 % 3 == 0)
                        {
                            generarLevelBlock_DosColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand2 % 3 == 1)
                        {
                            generarLevelBlock_DosColores_FacilMov(currentBlock);
                        }
                        else
                        {
                            Debug.Log("creando en doscoloresmedioestatico");
                            generarLevelBlock_DosColores_MedioEstatico(currentBlock);
                        }

                        break;
                    case 24:
                    case 25:
                    case 28:
                    case 29:
                        // Four outcomes, each mapped to one list in the order Facil then Medio,
                        // Estatico before Mov. For example, a draw of 3 falls through to the else
                        // and picks MedioMov.
                        int numRand3 = UnityEngine.Random.Range(0, 4);
                        if (numRand3 % 4 == 0)
                        {
                            generarLevelBlock_DosColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand3 % 4 == 1)
                        {
                            generarLevelBlock_DosColores_FacilMov(currentBlock);
                        }
                        else if (numRand3 % 4 == 2)
                        {
                            generarLevelBlock_DosColores_MedioEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_DosColores_MedioMov(currentBlock);
                        }

                        break;
                    case 32:
                    case 33:
                    case 36:
                    case 37:
                        // Five outcomes; only a draw of 4 reaches DificilEstatico, so that list is
                        // chosen on about one pick in five.
                        int numRand4 = UnityEngine.Random.Range(0, 5);
                        if (numRand4 % 5 == 0)
                        {
                            generarLevelBlock_DosColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand4 % 5 == 1)
                        {
                            generarLevelBlock_DosColores_FacilMov(currentBlock);
                        }
                        else if (numRand4 % 5 == 2)
                        {
                            generarLevelBlock_DosColores_MedioEstatico(currentBlock);
                        }
                        else if (numRand4 % 5 == 3)
                        {
                            generarLevelBlock_DosColores_MedioMov(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_DosColores_DificilEstatico(currentBlock);
                        }
                        break;
                    case 40:
                    case 41:
                    case 44:
                    case 45:
                    case 48:
                    case 49:
                    case 52:
                    case 53:
                    case 56:
                    case 57:
                    case 60:
                    case 61:
                        // Six outcomes cover every DosColores list once, giving each a one-in-six
                        // chance.
                        int numRand5 = UnityEngine.Random.Range(0, 6);
                        if (numRand5 % 6 == 0)
                        {
                            generarLevelBlock_DosColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand5 % 6 == 1)
                        {
                            generarLevelBlock_DosColores_FacilMov(currentBlock);
                        }
                        else if (numRand5 % 6 == 2)
                        {
                            generarLevelBlock_DosColores_MedioEstatico(currentBlock);
                        }
                        else if (numRand5 % 6 == 3)
                        {
                            generarLevelBlock_DosColores_MedioMov(currentBlock);
                        }
                        else if (numRand5 % 6 == 4)
                        {
                            generarLevelBlock_DosColores_DificilEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_DosColores_DificilMov(currentBlock);
                        }

                        break;
                }


            }
            else
            {
                // Same six-way mapping as the last case group, applied to every level above 63.
                int numRand5 = UnityEngine.Random.Range(0, 6);
                if (numRand5 % 6 == 0)
                {
                    generarLevelBlock_DosColores_FacilEstatico(currentBlock);
                }
                else if (numRand5 % 6 == 1)
                {
                    generarLevelBlock_DosColores_FacilMov(currentBlock);
                }
                else if (numRand5 % 6 == 2)
                {
                    generarLevelBlock_DosColores_MedioEstatico(currentBlock);
                }
                else if (numRand5 % 6 == 3)
                {
                    generarLevelBlock_DosColores_MedioMov(currentBlock);
                }
                else if (numRand5 % 6 == 4)
                {
                    generarLevelBlock_DosColores_DificilEstatico(currentBlock);
                }
                else
                {
                    generarLevelBlock_DosColores_DificilMov(currentBlock);
                }
            }
        }
        else if (playerActual.name == "PlayerTrianguloTresColores(Clone)")
        {
            // Same structure as the two-color branch, on a different set of levels. Levels 7, 10
            // and 14 use only FacilEstatico, and each later listed pair adds one more list until
            // 50, 54, 58 and 62 use all six.
            if (GameManager.sharedInstance.getNivelActual() <= 63)
            {
                switch (GameManager.sharedInstance.getNivelActual())
                {
                    //case de solo estaticos
                    case 7:
                    case 10:
                    case 14:
                        generarLevelBlock_TresColores_FacilEstatico(currentBlock);
                        break;

                    //case de estaticos y moviles
                    case 18:
                    case 22:
                        // Levels 18 and 22: a one-in-two choice between the two TresColores Facil
                        // lists.
                        int numRand = UnityEngine.Random.Range(0, 2);
                        if (numRand % 2 == 0)
                        {
                            generarLevelBlock_TresColores_FacilEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_TresColores_FacilMov(currentBlock);
                        }
                        break;
                    case 26:
                    case 30:
                        int numRand2 = UnityEngine.Random.Range(0, 3);
                        Debug.Log("imprimiendo numRand2 -->" + numRand2);
                        if (numRand2 % 3 == 0)
                        {
                            generarLevelBlock_TresColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand2 % 3 == 1)
                        {
                            generarLevelBlock_TresColores_FacilMov(currentBlock);
                        }
                        else
                        {
                            Debug.Log("creando en doscoloresmedioestatico");
                            generarLevelBlock_TresColores_MedioEstatico(currentBlock);
                        }

                        break;
                    case 34:
                    case 38:
                        int numRand3 = UnityEngine.Random.Range(0, 4);
                        if (numRand3 % 4 == 0)
                        {
                            generarLevelBlock_TresColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand3 % 4 == 1)
                        {
                            generarLevelBlock_TresColores_FacilMov(currentBlock);
                        }
                        else if (numRand3 % 4 == 2)
                        {
                            generarLevelBlock_TresColores_MedioEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_TresColores_MedioMov(currentBlock);
                        }

                        break;
                    case 42:
                    case 46:
                        int numRand4 = UnityEngine.Random.Range(0, 5);
                        if (numRand4 % 5 == 0)
                        {
                            generarLevelBlock_TresColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand4 % 5 == 1)
                        {
                            generarLevelBlock_TresColores_FacilMov(currentBlock);
                        }
                        else if (numRand4 % 5 == 2)
                        {
                            generarLevelBlock_TresColores_MedioEstatico(currentBlock);
                        }
                        else if (numRand4 % 5 == 3)
                        {
                            generarLevelBlock_TresColores_MedioMov(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_TresColores_DificilEstatico(currentBlock);
                        }
                        break;
                    case 50:
                    case 54:
                    case 58:
                    case 62:
                        // All six TresColores lists, in the same order as the two-color mapping.
                        int numRand5 = UnityEngine.Random.Range(0, 6);
                        if (numRand5 % 6 == 0)
                        {
                            generarLevelBlock_TresColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand5 % 6 == 1)
                        {
                            generarLevelBlock_TresColores_FacilMov(currentBlock);
                        }
                        else if (numRand5 % 6 == 2)
                        {
                            generarLevelBlock_TresColores_MedioEstatico(currentBlock);
                        }
                        else if (numRand5 % 6 == 3)
                        {
                            generarLevelBlock_TresColores_MedioMov(currentBlock);
                        }
                        else if (numRand5 % 6 == 4)
                        {
                            generarLevelBlock_TresColores_DificilEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_TresColores_DificilMov(currentBlock);
                        }

                        break;
                }


            }
            else
            {
                // Levels above 63 for this player draw uniformly from all six TresColores lists.
                int numRand5 = UnityEngine.Random.Range(0, 6);
                if (numRand5 % 6 == 0)
                {
                    generarLevelBlock_TresColores_FacilEstatico(currentBlock);
                }
                else if (numRand5 % 6 == 1)
                {
                    generarLevelBlock_TresColores_FacilMov(currentBlock);
                }
                else if (numRand5 % 6 == 2)
                {
                    generarLevelBlock_TresColores_MedioEstatico(currentBlock);
                }
                else if (numRand5 % 6 == 3)
                {
                    generarLevelBlock_TresColores_MedioMov(currentBlock);
                }
                else if (numRand5 % 6 == 4)
                {
                    generarLevelBlock_TresColores_DificilEstatico(currentBlock);
                }
                else
                {
                    generarLevelBlock_TresColores_DificilMov(currentBlock);
                }
            }
        }
        else if (playerActual.name == "PlayerCuadradoCuatroColores(Clone)")
        {
            // Four-color schedule: 11, 15, 19 and 23 use only FacilEstatico; 27 and 31 use two
            // lists; 35 and 39 three; 43 and 47 four; 51 and 55 five; 59 and 63 all six.
            if (GameManager.sharedInstance.getNivelActual() <= 63)
            {
                switch (GameManager.sharedInstance.getNivelActual())
                {
                    //case de solo estaticos
                    case 11:
                    case 15:
                    case 19:
                    case 23:
                        generarLevelBlock_CuatroColores_FacilEstatico(currentBlock);
                        break;

                    //case de estaticos y moviles
                    case 27:
                    case 31:
                        int numRand = UnityEngine.Random.Range(0, 2);
                        if (numRand % 2 == 0)
                        {
                            generarLevelBlock_CuatroColores_FacilEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_CuatroColores_FacilMov(currentBlock);
                        }
                        break;
                    case 35:
                    case 39:
                        int numRand2 = UnityEngine.Random.Range(0, 3);
                        if (numRand2 % 3 == 0)
                        {
                            generarLevelBlock_CuatroColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand2 % 3 == 1)
                        {
                            generarLevelBlock_CuatroColores_FacilMov(currentBlock);
                        }
                        else
                        {
                            Debug.Log("creando en doscoloresmedioestatico");
                            generarLevelBlock_CuatroColores_MedioEstatico(currentBlock);
                        }

                        break;
                    case 43:
                    case 47:
                        int numRand3 = UnityEngine.Random.Range(0, 4);
                        Debug.Log("imprimiendo numRand2 -->" + numRand3);
                        if (numRand3 % 4 == 0)
                        {
                            generarLevelBlock_CuatroColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand3 % 4 == 1)
                        {
                            generarLevelBlock_CuatroColores_FacilMov(currentBlock);
                        }
                        else if (numRand3 % 4 == 2)
                        {
                            generarLevelBlock_CuatroColores_MedioEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_CuatroColores_MedioMov(currentBlock);
                        }

                        break;
                    case 51:
                    case 55:
                        int numRand4 = UnityEngine.Random.Range(0, 5);
                        if (numRand4 % 5 == 0)
                        {
                            generarLevelBlock_CuatroColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand4 % 5 == 1)
                        {
                            generarLevelBlock_CuatroColores_FacilMov(currentBlock);
                        }
                        else if (numRand4 % 5 == 2)
                        {
                            generarLevelBlock_CuatroColores_MedioEstatico(currentBlock);
                        }
                        else if (numRand4 % 5 == 3)
                        {
                            generarLevelBlock_CuatroColores_MedioMov(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_CuatroColores_DificilEstatico(currentBlock);
                        }
                        break;
                    case 59:
                    case 63:
                        int numRand5 = UnityEngine.Random.Range(0, 6);
                        if (numRand5 % 6 == 0)
                        {
                            generarLevelBlock_CuatroColores_FacilEstatico(currentBlock);
                        }
                        else if (numRand5 % 6 == 1)
                        {
                            generarLevelBlock_CuatroColores_FacilMov(currentBlock);
                        }
                        else if (numRand5 % 6 == 2)
                        {
                            generarLevelBlock_CuatroColores_MedioEstatico(currentBlock);
                        }
                        else if (numRand5 % 6 == 3)
                        {
                            generarLevelBlock_CuatroColores_MedioMov(currentBlock);
                        }
                        else if (numRand5 % 6 == 4)
                        {
                            generarLevelBlock_CuatroColores_DificilEstatico(currentBlock);
                        }
                        else
                        {
                            generarLevelBlock_CuatroColores_DificilMov(currentBlock);
                        }

                        break;
                }


            }
            else
            {
                // Above 63, the same uniform six-way pick over the CuatroColores lists.
                int numRand5 = UnityEngine.Random.Range(0, 6);
                if (numRand5 % 6 == 0)
                {
                    generarLevelBlock_CuatroColores_FacilEstatico(currentBlock);
                }
                else if (numRand5 % 6 == 1)
                {
                    generarLevelBlock_CuatroColores_FacilMov(currentBlock);
                }
                else if (numRand5 % 6 == 2)
                {
                    generarLevelBlock_CuatroColores_MedioEstatico(currentBlock);
                }
                else if (numRand5 % 6 == 3)
                {
                    generarLevelBlock_CuatroColores_MedioMov(currentBlock);
                }
                else if (numRand5 % 6 == 4)
                {
                    generarLevelBlock_CuatroColores_DificilEstatico(currentBlock);
                }
                else
                {
                    generarLevelBlock_CuatroColores_DificilMov(currentBlock);
                }
            }
        }
        else if (playerActual.name == "PlayerCuadradoUnColor(Clone)" || playerActual.name == "PlayerTrianguloUnColor(Clone)")
        {
            // Unlike the other branches there is no above-63 fallback. Only levels 1 and 3 add a
            // block, always from listaUnColoresFacilEstatico; every other level adds nothing for
            // this player.
            switch (GameManager.sharedInstance.getNivelActual())
            {
                case 1:
                case 3:

                    generarLevelBlock_UnColores_FacilEstatico(currentBlock);
                    break;

            }
        }
    }



    /// <summary>
    /// Clones the leave-zone prefab with no parent, at the position stored in the prefab.
    /// RemoveLeaveZone removes one again.
    /// </summary>
    public void crearLeaveZone()
    {
        Instantiate(this.leaveZone);
    }

    /// <summary>
    /// Creates the final zone only in the batch whose last block brings the running count up to the
    /// level's total, so it appears once as long as the counter hits that value exactly.
    /// </summary>
    public void crearFinalZone()
    {
        Debug.Log("INTENTANDO CREAR FINAL ZONE");
        int bloquesTotalesQueSeCrearanEnNivel = obtenerBloquesTotalesQueSeCrearanEnNivel();
        Debug.Log("bloques" + bloques);
        Debug.Log("bloques totales --->"+ bloquesTotalesQueSeCrearanEnNivel);
        // bloques + 1 is the number of blocks generated since Awake. At level 7 the total is 5;
        // after the first GenerateFiveBlocks bloques is 4, so 4 + 1 == 5 and the zone is created.
        // At level 25 the total is 10, so the first batch skips it and the second (bloques 9)
        // creates it. The test is an equality, so a count that never lands exactly on the total
        // creates nothing.
        if (bloques+1 == bloquesTotalesQueSeCrearanEnNivel)
        {
            Instantiate(this.finalLevel);
            Debug.Log("instanciando final zone");
        }
    }

    /// <summary>
    /// Rounds the level number up to the next multiple of 20 and divides by 4 to get the number of
    /// blocks for the whole level. Levels 1 to 20 give 20 / 4 = 5, levels 21 to 40 give 40 / 4 =
    /// 10, and level 41 gives 60 / 4 = 15. A level already on a multiple of 20 keeps its value, and
    /// level 0 returns 0.
    /// </summary>
    public int obtenerBloquesTotalesQueSeCrearanEnNivel()
    {

        int aux = GameManager.sharedInstance.getNivelActual();
        // Steps upward one at a time, at most 19 times for a positive level. For a negative level,
        // C#'s % gives a negative remainder, and the loop stops at the next multiple of 20 at or
        // above it, such as 0 for -3.
        while (aux % 20 != 0)
        {
            aux = aux + 1;
        }
    
        // Every multiple of 20 divides evenly by 4, so the result is exact and always a multiple
        // of 5, in step with the five AddLevelBlock calls per batch.
        return aux / 4;
    }
    /// <summary>
    /// Removes the front of currentBlocks. On an empty list the [0] access throws, so callers must
    /// check Count first, as RemoveAllTheBlocks does.
    /// </summary>
    public void RemoveOldestLevelBlock()
    {
        LevelBlock oldestBlock = currentBlocks[0];
        // Removing from the list first keeps currentBlocks consistent at once, since Unity's
        // Destroy only takes effect later in the frame.
        currentBlocks.Remove(oldestBlock);
        // Destroy gets the block's GameObject rather than the LevelBlock component, so the whole
        // block and its children go, not just the script.
        Destroy(oldestBlock.gameObject);
    }



    /// <summary>
    /// Trims the oldest blocks until two remain, keeping the two newest, including the last entry
    /// whose exitPoint the next block attaches to. With six blocks it removes four; with two or
    /// fewer it does nothing.
    /// </summary>
    public void RemoveOldestFourLevelBlock()
    {
        while (currentBlocks.Count > 2)
        {
            LevelBlock oldestBlock = currentBlocks[0];
            currentBlocks.Remove(oldestBlock);
            Destroy(oldestBlock.gameObject);
        }

    }

    /// <summary>
    /// Empties currentBlocks one block at a time. bloques is not reset, so the final-zone count
    /// keeps running after the chain is cleared.
    /// </summary>
    public void RemoveAllTheBlocks()
    {
        while (currentBlocks.Count > 0)
        {
            RemoveOldestLevelBlock();
        }
    }

    /// <summary>
    /// Generates one batch: five AddLevelBlock calls, then the zones. The order matters:
    /// crearFinalZone reads bloques after the increments, and colocarKillZone reads currentBlocks
    /// after the new blocks are in it.
    /// </summary>
    public void GenerateFiveBlocks()
    {
        // Each pass adds zero or one block, depending on the player and level branch in
        // AddLevelBlock, so a batch can add fewer than five.
        for (int i = 0; i < 5; i++)
        {
            AddLevelBlock();
        }
        // A new leave zone is added for every batch.
        crearLeaveZone();
        crearFinalZone();
        // Needs at least one entry in currentBlocks to index; it runs after generation so the new
        // blocks count.
        colocarKillZone();
    }

    /// <summary>
    /// Removes one object tagged LeaveZone. FindGameObjectWithTag returns a single match, so with
    /// several present only one goes per call.
    /// </summary>
    public void RemoveLeaveZone()
    {

        GameObject destroyLeaveZone=GameObject.FindGameObjectWithTag("LeaveZone");
        // Null when nothing carries the tag, which makes the call a no-op.
        if (destroyLeaveZone != null)
        {
            Destroy(destroyLeaveZone.gameObject);
        }

    }

    /// <summary>
    /// Same pattern as RemoveLeaveZone, for the FinalLevel tag.
    /// </summary>
    public void RemoveFinalZone()
    {
        GameObject destroyFinalZone = GameObject.FindGameObjectWithTag("FinalLevel");
        if (destroyFinalZone != null)
        {
            Debug.Log("destruyendo final zone");
            Destroy(destroyFinalZone.gameObject);
        }

    }

    /// <summary>
    /// Maps the level number to a tier label by range: 1 to 20, 21 to 40, and 41 upward. Level 0 or
    /// below matches no range and yields string.Empty.
    /// </summary>
    private string decidirDificultad()
    {
        int nivelActual = GameManager.sharedInstance.getNivelActual();
        if (nivelActual >= 1 && nivelActual <= 20)
        {
            return "BloqueFacil";
        }
        if (nivelActual >= 21 && nivelActual <= 40)
        {
            return "BloqueMedio";
        }
        if (nivelActual >= 41)
        {
            return "BloqueDificil";
        }
        return string.Empty;
    }

    /// <summary>
    /// Moves the object tagged KillZone beneath the middle block of the current chain. With five
    /// blocks the index is 5 / 2 = 2, the third block; with seven it is 3. Its x follows that
    /// block, y is fixed at -6 and z at 0.
    /// </summary>
    private void colocarKillZone()
    {
        // Expects one object tagged KillZone already in the scene; this method moves it and never
        // creates one.
        GameObject killZone=GameObject.FindGameObjectWithTag("KillZone");
        int index = currentBlocks.Count / 2;
        // Uses the block root's position, not its startPoint or exitPoint, so the x depends on
        // where each prefab's root sits relative to its shape.
        Vector3 posicionDelIndexDelBloque = currentBlocks[index].gameObject.transform.position;
        killZone.gameObject.transform.position = new Vector3(posicionDelIndexDelBloque.x, -6, 0);
    }

    /*
    POSIBLES MONOCROMATICOS
     */

    private void generarLevelBlock_UnColores_FacilEstatico(LevelBlock currentBlock)
    {
        // Picks an index from 0 to Count - 1 uniformly, using the seeded Random; the list must not
        // be empty.
        int idx = UnityEngine.Random.Range(0, listaUnColoresFacilEstatico.Count);
        // Clones the chosen prefab; the argument is replaced by the clone here, so only
        // currentBlocks keeps it.
        currentBlock = Instantiate(listaUnColoresFacilEstatico[idx]);
        // worldPositionStays false keeps the prefab's local position and applies it under this
        // generator, so startPoint.position read below reflects that parenting.
        currentBlock.transform.SetParent(this.transform, false);
        // Counted as soon as the block exists, before it is placed; every generator method
        // increments it the same way.
        bloques++;
        Vector3 point;

        // The first block of the chain goes to levelStartPoint, and each later one attaches to the
        // previous block's exitPoint.
        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        // Shifts the root so startPoint lands on point; this holds when the root sits at the world
        // origin beforehand, so that startPoint.position equals its offset from the root. For
        // example, point (10, 2) with startPoint at (-3, 1) puts the root at (13, 1) and
        // startPoint at (10, 2). Z is forced to 0.
        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        // Appended last, so the next call attaches to this block's exitPoint.
        currentBlocks.Add(currentBlock);
    }
    private void generarLevelBlock_UnColores_FacilMov(LevelBlock currentBlock)
    {
        // Draws from listaUnColoresFacilMov; otherwise the same steps and empty-list precondition
        // as the method above.
        int idx = UnityEngine.Random.Range(0, listaUnColoresFacilMov.Count);
        currentBlock = Instantiate(listaUnColoresFacilMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_UnColores_MedioEstatico(LevelBlock currentBlock)
    {
        int idx = UnityEngine.Random.Range(0, listaUnColoresMedioEstatico.Count);
        currentBlock = Instantiate(listaUnColoresMedioEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            // Placement restarts at levelStartPoint only when the chain is empty, for example
            // after RemoveAllTheBlocks.
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_UnColores_MedioMov(LevelBlock currentBlock)
    {
        int idx = UnityEngine.Random.Range(0, listaUnColoresMedioMov.Count);
        currentBlock = Instantiate(listaUnColoresMedioMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            // Reads the last list entry. After RemoveOldestFourLevelBlock this is still the newest
            // block, since trimming only removes from the front.
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_UnColores_DificilEstatico(LevelBlock currentBlock)
    {
        int idx = UnityEngine.Random.Range(0, listaUnColoresDificilEstatico.Count);
        currentBlock = Instantiate(listaUnColoresDificilEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        // Only x and y are aligned; any z offset the prefab had is dropped.
        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_UnColores_DificilMov(LevelBlock currentBlock)
    {
        // Uniform draw from listaUnColoresDificilMov, with the same non-empty precondition.
        int idx = UnityEngine.Random.Range(0, listaUnColoresDificilMov.Count);
        currentBlock = Instantiate(listaUnColoresDificilMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);
    }

    /*
        POSIBLES BICOLOR
     */
    private void generarLevelBlock_DosColores_FacilEstatico(LevelBlock currentBlock)
    {
        // Every two-color level branch can reach this method, so listaDosColoresFacilEstatico must
        // be non-empty whenever such a player is active.
        int idx = UnityEngine.Random.Range(0, listaDosColoresFacilEstatico.Count);
        currentBlock = Instantiate(listaDosColoresFacilEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);
    }
    private void generarLevelBlock_DosColores_FacilMov(LevelBlock currentBlock)
    {
        // First offered at levels 12 and 13, where a draw of 1 selects it.
        int idx = UnityEngine.Random.Range(0, listaDosColoresFacilMov.Count);
        currentBlock = Instantiate(listaDosColoresFacilMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_DosColores_MedioEstatico(LevelBlock currentBlock)
    {
        // First offered at levels 16, 17, 20 and 21, and in every later two-color case group.
        int idx = UnityEngine.Random.Range(0, listaDosColoresMedioEstatico.Count);
        currentBlock = Instantiate(listaDosColoresMedioEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_DosColores_MedioMov(LevelBlock currentBlock)
    {
        // First offered at levels 24, 25, 28 and 29.
        int idx = UnityEngine.Random.Range(0, listaDosColoresMedioMov.Count);
        currentBlock = Instantiate(listaDosColoresMedioMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_DosColores_DificilEstatico(LevelBlock currentBlock)
    {
        // First offered at levels 32, 33, 36 and 37.
        int idx = UnityEngine.Random.Range(0, listaDosColoresDificilEstatico.Count);
        currentBlock = Instantiate(listaDosColoresDificilEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_DosColores_DificilMov(LevelBlock currentBlock)
    {
        // Chosen only on a six-way draw of 5, in the listed pairs from 40 to 61 or at any level
        // above 63.
        int idx = UnityEngine.Random.Range(0, listaDosColoresDificilMov.Count);
        currentBlock = Instantiate(listaDosColoresDificilMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);
    }

    /*
        POSIBLES TRICOLOR
     */

    private void generarLevelBlock_TresColores_FacilEstatico(LevelBlock currentBlock)
    {
        // The only list used for levels 7, 10 and 14 with the three-color player.
        int idx = UnityEngine.Random.Range(0, listaTresColoresFacilEstatico.Count);
        currentBlock = Instantiate(listaTresColoresFacilEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);
    }
    private void generarLevelBlock_TresColores_FacilMov(LevelBlock currentBlock)
    {
        // First offered at levels 18 and 22.
        int idx = UnityEngine.Random.Range(0, listaTresColoresFacilMov.Count);
        currentBlock = Instantiate(listaTresColoresFacilMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_TresColores_MedioEstatico(LevelBlock currentBlock)
    {
        // First offered at levels 26 and 30.
        int idx = UnityEngine.Random.Range(0, listaTresColoresMedioEstatico.Count);
        currentBlock = Instantiate(listaTresColoresMedioEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_TresColores_MedioMov(LevelBlock currentBlock)
    {
        // First offered at levels 34 and 38.
        int idx = UnityEngine.Random.Range(0, listaTresColoresMedioMov.Count);
        currentBlock = Instantiate(listaTresColoresMedioMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_TresColores_DificilEstatico(LevelBlock currentBlock)
    {
        // First offered at levels 42 and 46.
        int idx = UnityEngine.Random.Range(0, listaTresColoresDificilEstatico.Count);
        currentBlock = Instantiate(listaTresColoresDificilEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_TresColores_DificilMov(LevelBlock currentBlock)
    {
        // Chosen only on a six-way draw of 5, at levels 50, 54, 58 and 62 or above 63.
        int idx = UnityEngine.Random.Range(0, listaTresColoresDificilMov.Count);
        currentBlock = Instantiate(listaTresColoresDificilMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);
    }


    /*
        POSIBLES CUACTRICOLOR
     */

    private void generarLevelBlock_CuatroColores_FacilEstatico(LevelBlock currentBlock)
    {
        // The only list used for levels 11, 15, 19 and 23 with the four-color player.
        int idx = UnityEngine.Random.Range(0, listaCuatroColoresFacilEstatico.Count);
        currentBlock = Instantiate(listaCuatroColoresFacilEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);
    }
    private void generarLevelBlock_CuatroColores_FacilMov(LevelBlock currentBlock)
    {
        // First offered at levels 27 and 31.
        int idx = UnityEngine.Random.Range(0, listaCuatroColoresFacilMov.Count);
        currentBlock = Instantiate(listaCuatroColoresFacilMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_CuatroColores_MedioEstatico(LevelBlock currentBlock)
    {
        // First offered at levels 35 and 39.
        int idx = UnityEngine.Random.Range(0, listaCuatroColoresMedioEstatico.Count);
        currentBlock = Instantiate(listaCuatroColoresMedioEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_CuatroColores_MedioMov(LevelBlock currentBlock)
    {
        // First offered at levels 43 and 47.
        int idx = UnityEngine.Random.Range(0, listaCuatroColoresMedioMov.Count);
        currentBlock = Instantiate(listaCuatroColoresMedioMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_CuatroColores_DificilEstatico(LevelBlock currentBlock)
    {
        // First offered at levels 51 and 55.
        int idx = UnityEngine.Random.Range(0, listaCuatroColoresDificilEstatico.Count);
        currentBlock = Instantiate(listaCuatroColoresDificilEstatico[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        currentBlocks.Add(currentBlock);

    }
    private void generarLevelBlock_CuatroColores_DificilMov(LevelBlock currentBlock)
    {
        // Chosen only on a six-way draw of 5, at levels 59 and 63 or above 63.
        int idx = UnityEngine.Random.Range(0, listaCuatroColoresDificilMov.Count);
        currentBlock = Instantiate(listaCuatroColoresDificilMov[idx]);
        currentBlock.transform.SetParent(this.transform, false);
        bloques++;
        Vector3 point;

        if (currentBlocks.Count == 0)
        {
            point = levelStartPoint.position;
        }
        else
        {
            point = currentBlocks[currentBlocks.Count - 1].exitPoint.position;
        }

        Vector3 newPosition = new Vector3(point.x - currentBlock.startPoint.position.x, point.y - currentBlock.startPoint.position.y, 0);
        currentBlock.transform.position = newPosition;
        // After this append, colocarKillZone and the next placement both see the new block as part
        // of the chain.
        currentBlocks.Add(currentBlock);
    }

}
