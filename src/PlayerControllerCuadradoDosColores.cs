using UnityEngine;

/// <summary>
/// Square shape with two coloured sides: red and blue floors each accept three angles; the rays are
/// shorter and closer together than in PlayerController.
/// </summary>
public class PlayerControllerCuadradoDosColores : MonoBehaviour
{
    Rigidbody2D rigidBody;
    Vector3 posInicial;
    public LayerMask groundLayer;
    public static PlayerControllerCuadradoDosColores sharedInstance;

    Quaternion newRot;

    float jumpForceHorizontal;
    /// <summary>
    /// Public, so the Inspector can show it, but Awake overwrites any Inspector value with 12.
    /// </summary>
    public float jumpForceVertical;
    float velocidadHorizontal;
    public float fuerzaDeRotacion;
    bool enTransicion;
    public bool botonDer, botonIzq, botonArribaIzq, botonArribaDer;

    public AudioClip deadSound;

    void Awake()
    {
        posInicial = this.transform.position;
        newRot = this.transform.rotation;
        jumpForceHorizontal = 5.0f;
        jumpForceVertical = 12.0f;
        velocidadHorizontal = 0.1f;
        fuerzaDeRotacion = -2.0f;
        this.rigidBody = this.GetComponent<Rigidbody2D>();
        PlayerControllerCuadradoDosColores.sharedInstance = this;
        this.enTransicion = true;
    }



    /// <summary>
    /// Empty; input is handled only in FixedUpdate.
    /// </summary>
    private void Update()
    {

    }

    private void FixedUpdate()
    {
        // Logs every physics step.
        Debug.Log("IMPRIMIENDO DESDE EL FIEX UPDATE --> BOTON DER-->" + this.botonDer);
        if (GameManager.sharedInstance.currentGameState == GameState.ingame)
        {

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
                    this.moverDerecha();
                }
                else if (botonIzq)
                { // solo botonIzquierda pulsado
                    this.moverIzquierda();
                }

            }


        }//FIN SI ESTA EN EL ESTAODO INGAME
    }//FIN


    bool playerQuieto()
    {
        // Exact zero velocity with spin within ±1 degree per second; only this clears the input
        // lock.
        if (rigidBody.velocity == Vector2.zero && rigidBody.angularVelocity >= -1.0f && rigidBody.angularVelocity <= 1.0f)
        {
            enTransicion = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    bool tocandoElSuelo()
    {
        // Rays of length 0.7 at the centre and 0.8 units to each side, matched to this smaller
        // shape.
        if (Physics2D.Raycast(this.transform.position, Vector2.down, 0.7f, groundLayer) || Physics2D.Raycast(new Vector3(this.transform.position.x - 0.8f, this.transform.position.y, this.transform.position.z), Vector2.down, 0.7f, groundLayer) || Physics2D.Raycast(new Vector3(this.transform.position.x + 0.8f, this.transform.position.y, this.transform.position.z), Vector2.down, 0.7f, groundLayer))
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


    void moverDerecha()
    {
        this.transform.position = new Vector3(this.transform.position.x + this.velocidadHorizontal, this.transform.position.y, this.transform.position.z);
    }


    void moverIzquierda()
    {
        this.transform.position = new Vector3(this.transform.position.x - this.velocidadHorizontal, this.transform.position.y, this.transform.position.z);
    }

    public void haPerdido()
    {
        this.rigidBody.velocity = Vector2.zero;
        this.rigidBody.angularVelocity = 0.0f;
        this.transform.position = posInicial;
        this.transform.rotation = newRot;
        this.enTransicion = true;
    }


    private void OnCollisionStay2D(Collision2D collision)
    {
        if (this.tocandoElSuelo() && this.playerQuieto() && GameManager.sharedInstance.currentGameState == GameState.ingame)
        {
            Animator animatorGOAUX = collision.gameObject.GetComponent<Animator>();
  
            //si es el rojo y el personaje está bien colocado entonces le hago que se mueva
            if (collision.gameObject.tag == "SueloRojo" && (transform.eulerAngles.z >= 260.0f && transform.eulerAngles.z <= 280.0f))
            {
                if (animatorGOAUX != null)
                {
                    this.transform.SetParent(collision.transform);    
                }
            }
            else if (collision.gameObject.tag == "SueloRojo" && ((transform.eulerAngles.z >= -10.0f && transform.eulerAngles.z <= 10.0f) || (transform.eulerAngles.z >= 350.0f && transform.eulerAngles.z <= 362.0f)))
            {//comprueba si el suelo es correcto el angulo para el suelo
   
                if (animatorGOAUX != null)
                {
                    this.transform.SetParent(collision.transform);
                }

            }
            else if (collision.gameObject.tag == "SueloRojo" && (transform.eulerAngles.z >= 80.0f && transform.eulerAngles.z <= 100))
            {//comprueba si el suelo es correcto el angulo para el suelo
    
                if (animatorGOAUX != null)
                {
                    this.transform.SetParent(collision.transform);
                }

            }
            else if (collision.gameObject.tag == "SueloAzul" && (transform.eulerAngles.z >= 170.0f && transform.eulerAngles.z <= 190))
            {
  
                if (animatorGOAUX != null)
                {
                    
                    this.transform.SetParent(collision.transform);
                }

            }else if(collision.gameObject.tag == "SueloAzul" && (transform.eulerAngles.z >= 80.0f && transform.eulerAngles.z <= 100))
            {

                if (animatorGOAUX != null)
                {
                    
                    this.transform.SetParent(collision.transform);
                }

            }else if(collision.gameObject.tag == "SueloAzul" && (transform.eulerAngles.z >= 260.0f && transform.eulerAngles.z <= 280))
            {

                if (animatorGOAUX != null)
                {
                    
                    this.transform.SetParent(collision.transform);
                }

            }
            else
            {

                //si esa tocando el suelo pero no al correcto o no está bien posicionado entonces le doy la
                //penalizacion de perder la vida y todo lo demás
                GetComponent<AudioSource>().PlayOneShot(this.deadSound);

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
        // Any contact ending drops the parent, even one that was never the carrying floor.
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

    /// <summary>
    /// Lets other scripts read the walk-right state.
    /// </summary>
    public bool getBotonDer()
    {
        return this.botonDer;
    }

    public void setBotonDer(bool botonDer)
    {
        this.botonDer = botonDer;
    }

}//FIN CLASE
