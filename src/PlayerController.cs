using UnityEngine;

/// <summary>
/// Drives one player shape from four touch-button flags: it walks or jumps only while grounded and
/// settled, and on contact it either rides an animated floor or costs a life and restarts the
/// level.
/// </summary>
public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Physics body used for jump impulses and the at-rest check; fetched once in Awake.
    /// </summary>
    Rigidbody2D rigidBody;
    /// <summary>
    /// Position and rotation captured in Awake so haPerdido can put the shape back exactly where
    /// the scene placed it.
    /// </summary>
    Vector3 posInicial;
    public LayerMask groundLayer;
    /// <summary>
    /// The last instance to run Awake wins, so only one of these controllers should be live at a
    /// time.
    /// </summary>
    public static PlayerController sharedInstance;

    Quaternion newRot;

    /// <summary>
    /// Defaults are set in Awake; only the vertical jump and the spin have setters, so horizontal
    /// jump and walk speed stay fixed.
    /// </summary>
    float jumpForceHorizontal, jumpForceVertical, velocidadHorizontal,fuerzaDeRotacion;
    /// <summary>
    /// True from a jump or a reset until playerQuieto sees the body at rest; while true, no input
    /// is acted on.
    /// </summary>
    bool enTransicion;
    public AudioClip deadSound;

    /// <summary>
    /// Set from outside by the touch buttons; read every physics step, so a held button repeats the
    /// move each step.
    /// </summary>
    public bool botonDer, botonIzq, botonArribaIzq, botonArribaDer;

    void Awake()
    {
        posInicial = this.transform.position;
        newRot = this.transform.rotation;
        jumpForceHorizontal = 5.0f;
        jumpForceVertical = 12.0f;
        velocidadHorizontal = 0.1f;
        // Negative torque spins clockwise in Unity 2D, so a right jump turns clockwise and a left
        // jump, which negates it, turns anticlockwise.
        fuerzaDeRotacion = -2.0f;
        this.rigidBody = this.GetComponent<Rigidbody2D>();
        PlayerController.sharedInstance = this;
        // Starts locked so no input counts until the shape first lands and settles.
        this.enTransicion = true;
    }

    private void FixedUpdate()
    {
        if (GameManager.sharedInstance.currentGameState == GameState.ingame) {

            // Requiring both ground and !enTransicion stops a second jump being stacked on the
            // first before the shape has settled.
            if (this.tocandoElSuelo() && !enTransicion)
            { //si esta tocanto el suelo permito movimiento

                //esto se hace para que se pueda comprobar una de las teclas de la diagonal y sea diagonal y no me coga
                //la primera tecla si dejase moverme en diagonal sin esto sería un sin parar
                if (!botonIzq && botonDer && (botonArribaIzq || botonArribaDer))
                {
                    this.saltarDerecha();
                }
                else if (botonIzq && !botonDer && (botonArribaIzq || botonArribaDer))
                {
                    this.saltarIzquierda();
                }
                else if (!botonDer && !botonIzq && (botonArribaIzq || botonArribaDer))
                {
                    this.saltarHaciaArriba();
                }
                else if (botonDer)
                { // solo botonDerecha pulsado
                    // Moves the transform directly, not the body, so walking ignores friction and
                    // shifts 0.1 units per physics step.
                    this.moverDerecha();
                }
                else if (botonIzq)
                { // solo botonIzquierda pulsado
                    this.moverIzquierda();
                }

            }


        }//FIN SI ESTA EN EL ESTAODO INGAME
    }


    /// <summary>
    /// Only place that clears enTransicion, so input comes back only once a collision callback sees
    /// the shape stopped.
    /// </summary>
    bool playerQuieto()
    {
        // Linear velocity must be exactly zero, but spin may be anywhere within ±1 degree per
        // second.
        if (rigidBody.velocity == Vector2.zero && rigidBody.angularVelocity >=-1.0f && rigidBody.angularVelocity <=1.0f)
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
    /// Three downward rays of length 1, at the centre and 3 units either side, so a shape resting
    /// on one edge still counts as grounded.
    /// </summary>
    bool tocandoElSuelo()
    {
        if (Physics2D.Raycast(this.transform.position, Vector2.down, 1.0f, groundLayer) || Physics2D.Raycast(new Vector3(this.transform.position.x-3,this.transform.position.y,this.transform.position.z), Vector2.down, 1.0f, groundLayer) || Physics2D.Raycast(new Vector3(this.transform.position.x + 3, this.transform.position.y, this.transform.position.z), Vector2.down, 1.0f, groundLayer) )
        {
            //comprueba si hay un suelo por debajo del personaje y si es asi le dejo que se mueva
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
        rigidBody.AddForce(new Vector2(jumpForceHorizontal, jumpForceVertical), ForceMode2D.Impulse);
        rigidBody.AddTorque(fuerzaDeRotacion, ForceMode2D.Impulse);
    }

    void saltarIzquierda()
    {
        enTransicion = true;
        rigidBody.AddForce(new Vector2(-jumpForceHorizontal, jumpForceVertical), ForceMode2D.Impulse);
        rigidBody.AddTorque(-fuerzaDeRotacion, ForceMode2D.Impulse);
    }

    void saltarHaciaArriba()
    {
        enTransicion = true;
        rigidBody.AddForce(new Vector2(0.0f, jumpForceVertical), ForceMode2D.Impulse);
    }


    /// <summary>
    /// Walking leaves enTransicion alone, so the shape can keep walking while grounded.
    /// </summary>
    void moverDerecha()
    {
        this.transform.position = new Vector3(this.transform.position.x + this.velocidadHorizontal, this.transform.position.y, this.transform.position.z);
    }


    void moverIzquierda()
    {
        this.transform.position = new Vector3(this.transform.position.x -this.velocidadHorizontal, this.transform.position.y, this.transform.position.z);
    }

    /// <summary>
    /// Zeroes motion before restoring position and rotation so no leftover speed carries over into
    /// the restart.
    /// </summary>
    public void haPerdido()
    {
        this.rigidBody.velocity = Vector2.zero;
        this.rigidBody.angularVelocity = 0.0f;
        this.transform.position = posInicial;
        this.transform.rotation = newRot;
        // Relocks input until the shape settles again after the reset.
        this.enTransicion = true;
    }


    /// <summary>
    /// Checked every step of contact; only acts once the shape is grounded and at rest, so a
    /// mid-bounce contact neither parents nor kills it.
    /// </summary>
    private void OnCollisionStay2D(Collision2D collision)
    {
        if (this.tocandoElSuelo() && this.playerQuieto() && GameManager.sharedInstance.currentGameState == GameState.ingame) {
            // Null on floors without an Animator; those floors are accepted but the shape is not
            // parented to them.
            Animator animatorGOAUX = collision.gameObject.GetComponent<Animator>();
   
            // eulerAngles.z is always 0 to 360, so each floor colour accepts one 20-degree window,
            // e.g. green needs 260 to 280.
            if (collision.gameObject.tag == "SueloVerde" && (transform.eulerAngles.z >= 260.0f && transform.eulerAngles.z <= 280.0f))
            {
                //comprueba siesta correcto el angulo para el suelo
                //porque el suelo si no es animado no tiene el componente  en el GO
                if (animatorGOAUX != null)
                {
                    // Parenting to the animated floor makes the shape ride along with it until
                    // contact ends.
                    this.transform.SetParent(collision.transform);    
                }
            }
            else if (collision.gameObject.tag == "SueloRojo" && ((transform.eulerAngles.z >= -10.0f && transform.eulerAngles.z <= 10.0f)  || (transform.eulerAngles.z >= 350.0f && transform.eulerAngles.z <= 362.0f)))
            {//comprueba si el suelo es correcto el angulo para el suelo
                //porque el suelo si no es animado no tiene el componente  en el GO
                if (animatorGOAUX != null)
                {
                    this.transform.SetParent(collision.transform);
                }
            }
            else if (collision.gameObject.tag == "SueloAmarillo" && (transform.eulerAngles.z >= 80.0f && transform.eulerAngles.z <= 100))
            {//comprueba si el suelo es correcto el angulo para el suelo
                //porque el suelo si no es animado no tiene el componente  en el GO
                if (animatorGOAUX != null)
                {
                    this.transform.SetParent(collision.transform);
                }
            }
            else if(collision.gameObject.tag == "SueloAzul" && (transform.eulerAngles.z >= 170.0f && transform.eulerAngles.z <= 190))
            {//comprueba si el suelo es correcto el angulo para el suelo
                //porque el suelo si no es animado no tiene el componente  en el GO
                if (animatorGOAUX != null)
                {
                    this.transform.SetParent(collision.transform);
                }
            }
            else
            {

                // Any other floor tag, or a right floor at the wrong angle, counts as a failed
                // landing.
                GetComponent<AudioSource>().PlayOneShot(this.deadSound);


                Debug.Log("ESCRIBIENDO DESDE EL HA PERDIDO---");
                LevelGenerator.sharedInstance.RemoveLeaveZone();
                LevelGenerator.sharedInstance.RemoveFinalZone();
                // bloques is set to -1 right before the blocks are removed and the level is
                // rebuilt.
                LevelGenerator.sharedInstance.bloques = -1;
                LevelGenerator.sharedInstance.RemoveAllTheBlocks();
                LevelGenerator.sharedInstance.StartGame();
                // Runs after StartGame so the shape is put back once the new level has been
                // started.
                haPerdido();
                GameManager.sharedInstance.setVidas(GameManager.sharedInstance.getVidas() - 1);
                // Lives are written back to PlayerPrefs so the count persists between sessions.
                PlayerPrefs.SetInt("vidas", GameManager.sharedInstance.getVidas());
                canvasInGame.sharedInstance.actualizarCanvasInGame();

            }
            
        }
        // si es un suelo pues se queda al hijo del suelo y puede andar
        
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        // Leaving any collider unparents, so touching a second object while riding a floor and
        // then leaving it also drops the ride.
        this.transform.parent = null;
    }


    public void setJumpForceVertical(float jumpForceVertical)
    {
        this.jumpForceVertical = jumpForceVertical;
    }


    public void setFuerzaDeRotacion(float fuerzaDeRotacion)
    {
        this.fuerzaDeRotacion = fuerzaDeRotacion;
    }

}
