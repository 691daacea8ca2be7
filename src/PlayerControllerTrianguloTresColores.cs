/*
 * Moves a triangle player from touch-button flags and judges each resting landing by its rotation
 * against the floor's colour tag. FixedUpdate acts only during ingame, while grounded and with
 * enTransicion clear. Jumps set that flag, and only playerQuieto clears it, once OnCollisionStay2D
 * finds the body grounded and still, so each jump must settle before the next input. Landing at
 * the matching angle on a red, blue or green floor survives and rides animated floors; any other
 * resting contact resets the level, returns the player to its start and spends a life.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerControllerTrianguloTresColores: MonoBehaviour
{
    private Rigidbody2D rigidBody;
    /// <summary>
    /// Spawn pose captured in Awake; haPerdido restores it after each loss.
    /// </summary>
    private Vector3 posInicial;

    public LayerMask groundLayer;

    public static PlayerControllerTrianguloTresColores sharedInstance;

    Quaternion newRot;

    /// <summary>
    /// Awake overwrites the inspector values of jumpForceVertical and fuerzaDeRotacion; per-level
    /// values must come through the setters afterwards.
    /// </summary>
    float jumpForceHorizontal;
    public float jumpForceVertical;
    float velocidadHorizontal;
    public float fuerzaDeRotacion;

    /// <summary>
    /// True from spawn, from every jump and from each loss until the body rests on ground, blocking
    /// all input meanwhile.
    /// </summary>
    private bool enTransicion;


    //inputs tactiles
    public bool botonDer;
    public bool botonIzq;
    public bool botonArribaIzq;
    public bool botonArribaDer;

    public AudioClip deadSound;


    private void Awake()
    {
        posInicial = transform.position;
        newRot = transform.rotation;

        // Defaults: a right jump is an impulse of (5, 12) with torque -2, and a walk step moves
        // 0.1 units per physics step.
        jumpForceHorizontal = 5.0f;
        jumpForceVertical = 12.0f;
        velocidadHorizontal = 0.1f;
        fuerzaDeRotacion = -2.0f;

        rigidBody = GetComponent<Rigidbody2D>();
        // The last instance to wake is the one reachable statically.
        sharedInstance = this;
        enTransicion = true;
    }

    void FixedUpdate()
    {

        //Los triangulos son siempre considerados para el algoritmo
        if (GameManager.sharedInstance.currentGameState == GameState.ingame &&
                tocandoElSuelo() &&
                !enTransicion)
        {
            
            
           // Only the left and right flags pick the direction; either up flag turns a walk into a
           // jump that way.
           if (!botonIzq && botonDer)
           {
                if (botonArribaIzq || botonArribaDer)
                {
                    saltarDerecha();
                } else
                {
                    moverDerecha();
                }
                
            }
            else if (botonIzq && !botonDer)
            {
                if (botonArribaIzq || botonArribaDer)
                {
                    saltarIzquierda();
                }
                else
                {
                    moverIzquierda();
                }
            }
            else if (!botonDer && !botonIzq)
            {
                if (botonArribaIzq || botonArribaDer )
                {
                    saltarHaciaArriba();
                }
            }
            else
            {
                // Both left and right held together walk right.
                moverDerecha();
            }

        }
    }


    /// <summary>
    /// Has a side effect: when it reports rest, it also clears enTransicion, and this is the only
    /// place input is unlocked.
    /// </summary>
    bool playerQuieto()
    {
        // Rest means zero linear velocity under Vector2 equality and a spin between -1 and 1
        // degrees per second.
        if (rigidBody.velocity == Vector2.zero
            && rigidBody.angularVelocity >= -1.0f
            && rigidBody.angularVelocity <= 1.0f)
        {
            enTransicion = false;
            return true;
        }
        else
        {
            return false;
        }
    }




    /// <summary>
    /// Casts three 0.7-unit rays down against groundLayer, from the centre and 0.8 units to each
    /// side; any hit counts as grounded. For x = 3, the rays start at 2.2, 3 and 3.8.
    /// </summary>
    bool tocandoElSuelo()
    {

        bool caja1 = Physics2D.Raycast(transform.position, Vector2.down, 0.7f, groundLayer);
        bool caja2 = Physics2D.Raycast(new Vector3(transform.position.x - 0.8f, transform.position.y,
            transform.position.z), Vector2.down, 0.7f, groundLayer);
        bool caja3 = Physics2D.Raycast(new Vector3(transform.position.x + 0.8f, transform.position.y,
            transform.position.z), Vector2.down, 0.7f, groundLayer);

        if (caja1 || caja2 || caja3)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

   
    void saltarDerecha()
    {
        enTransicion = true;
        // Impulse plus torque: the body tips while flying, and the landing angle then decides
        // survival.
        rigidBody.AddForce(new Vector2(jumpForceHorizontal, jumpForceVertical), ForceMode2D.Impulse);
        rigidBody.AddTorque(fuerzaDeRotacion, ForceMode2D.Impulse);
    }

    /// <summary>
    /// Mirror of saltarDerecha, with horizontal impulse and torque both negated.
    /// </summary>
    void saltarIzquierda()
    {
        enTransicion = true;
        rigidBody.AddForce(new Vector2(-jumpForceHorizontal, jumpForceVertical), ForceMode2D.Impulse);
        rigidBody.AddTorque(-fuerzaDeRotacion, ForceMode2D.Impulse);
    }

    /// <summary>
    /// A straight jump adds no torque, so the rotation is kept.
    /// </summary>
    void saltarHaciaArriba()
    {
        enTransicion = true;
        rigidBody.AddForce(new Vector2(0.0f, jumpForceVertical), ForceMode2D.Impulse);
    }

    /// <summary>
    /// Moves the transform directly, bypassing physics, once per physics step while the flags hold.
    /// </summary>
    void moverDerecha()
    {
        transform.position = new Vector3(transform.position.x + velocidadHorizontal, transform.position.y, transform.position.z);
    }
    void moverIzquierda()
    {
        transform.position = new Vector3(transform.position.x - velocidadHorizontal, transform.position.y, transform.position.z);
    }



    /// <summary>
    /// Zeroes motion and restores the spawn pose. Setting enTransicion locks input until the body
    /// rests again.
    /// </summary>
    public void haPerdido()
    {
        rigidBody.velocity = Vector2.zero;
        rigidBody.angularVelocity = 0.0f;
        transform.position = posInicial;
        transform.rotation = newRot;
        enTransicion = true;

    }


    void OnCollisionStay2D(Collision2D collision)
    {
        // Short-circuit order matters: playerQuieto, and so the unlock, runs only when grounded,
        // and it runs before the state check, so it can unlock outside ingame too.
        if (tocandoElSuelo() && playerQuieto() && GameManager.sharedInstance.currentGameState == GameState.ingame)
        {
            // Only floors with an Animator get the player parented, so it rides their motion.
            Animator groundAnimator = collision.gameObject.GetComponent<Animator>();


            //caso de que toque suelo ROJO
            if (collision.gameObject.tag == "SueloRojo")
            {
                // eulerAngles.z is given in 0 to 360, so red accepts about 357 through 10 degrees,
                // a nearly upright triangle.
                if ((transform.eulerAngles.z >= -10.0f && transform.eulerAngles.z <= 10.0f)
                    || (transform.eulerAngles.z >= 357.0f && transform.eulerAngles.z <= 362.0f))
                {
                    if (groundAnimator != null)
                        transform.SetParent(collision.transform);
                }
                else
                {
                    // Loss sequence: it resets the level through LevelGenerator, returns the
                    // player, then spends a life. The saved vidas value is read after setVidas, so
                    // it stores the reduced count.
                    GetComponent<AudioSource>().PlayOneShot(deadSound);
                    LevelGenerator.sharedInstance.RemoveLeaveZone();
                    LevelGenerator.sharedInstance.RemoveFinalZone();
                    LevelGenerator.sharedInstance.bloques = -1;
                    LevelGenerator.sharedInstance.RemoveAllTheBlocks();
                    LevelGenerator.sharedInstance.StartGame();
                    haPerdido();
                    GameManager.sharedInstance.setVidas(GameManager.sharedInstance.getVidas() - 1);
                    PlayerPrefs.SetInt("vidas", GameManager.sharedInstance.getVidas());
                    canvasInGame.sharedInstance.actualizarCanvasInGame();
                }
            }

            //caso de que toque suelo AZUL
            else if (collision.gameObject.tag == "SueloAzul")
            {
                // Blue accepts only the 240 to 246 degree band.
                if (transform.eulerAngles.z >= 240.0f && transform.eulerAngles.z <= 246.0f)
                {
                    if (groundAnimator != null)
                        transform.SetParent(collision.transform);
                }
                else
                {
                    GetComponent<AudioSource>().PlayOneShot(deadSound);
                    LevelGenerator.sharedInstance.RemoveLeaveZone();
                    LevelGenerator.sharedInstance.RemoveFinalZone();
                    LevelGenerator.sharedInstance.bloques = -1;
                    LevelGenerator.sharedInstance.RemoveAllTheBlocks();
                    LevelGenerator.sharedInstance.StartGame();
                    haPerdido();
                    GameManager.sharedInstance.setVidas(GameManager.sharedInstance.getVidas() - 1);
                    PlayerPrefs.SetInt("vidas", GameManager.sharedInstance.getVidas());
                    canvasInGame.sharedInstance.actualizarCanvasInGame();
                }
            }

            //caso de que toque suelo VERDE
            else if (collision.gameObject.tag == "SueloVerde")
            {
                // Green accepts only the 113 to 119 degree band.
                if (transform.eulerAngles.z >= 113.0f && transform.eulerAngles.z <= 119.0f)
                {
                    if (groundAnimator != null)
                        transform.SetParent(collision.transform);
                }
                else
                {
                    GetComponent<AudioSource>().PlayOneShot(deadSound);
                    LevelGenerator.sharedInstance.RemoveLeaveZone();
                    LevelGenerator.sharedInstance.RemoveFinalZone();
                    LevelGenerator.sharedInstance.bloques = -1;
                    LevelGenerator.sharedInstance.RemoveAllTheBlocks();
                    LevelGenerator.sharedInstance.StartGame();
                    haPerdido();
                    GameManager.sharedInstance.setVidas(GameManager.sharedInstance.getVidas() - 1);
                    PlayerPrefs.SetInt("vidas", GameManager.sharedInstance.getVidas());
                    canvasInGame.sharedInstance.actualizarCanvasInGame();
                }
            }
            else
            {
                // Resting on any tag other than the three floor colours is always a loss.
                GetComponent<AudioSource>().PlayOneShot(deadSound);
                LevelGenerator.sharedInstance.RemoveLeaveZone();
                LevelGenerator.sharedInstance.RemoveFinalZone();
                LevelGenerator.sharedInstance.bloques = -1;
                LevelGenerator.sharedInstance.RemoveAllTheBlocks();
                LevelGenerator.sharedInstance.StartGame();
                haPerdido();
                GameManager.sharedInstance.setVidas(GameManager.sharedInstance.getVidas() - 1);
                PlayerPrefs.SetInt("vidas", GameManager.sharedInstance.getVidas());
                canvasInGame.sharedInstance.actualizarCanvasInGame();
            }

        }
    }

    /// <summary>
    /// Leaving any collider drops the parent, which also ends riding an animated floor.
    /// </summary>
    void OnCollisionExit2D(Collision2D collision)
    {
        transform.parent = null;
    }


    //Metodo para poder construir las diferentes físicas para cada nivel
    public void setJumpForceVertical(float jumpForceVertical)
    {
        this.jumpForceVertical = jumpForceVertical;
    }
    public void setFuerzaDeRotacion(float fuerzaDeRotacion)
    {
        this.fuerzaDeRotacion = fuerzaDeRotacion;
    }



}
