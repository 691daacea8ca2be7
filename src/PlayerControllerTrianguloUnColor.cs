/*
 * Moves a triangle player from touch-button flags using the same grounded, rest-gated walks and
 * jumps as the three-colour controller, but it makes no colour or angle check and never handles a
 * loss. FixedUpdate acts only during ingame, while grounded and with enTransicion clear. Jumps set
 * that flag, and playerQuieto clears it once OnCollisionStay2D finds the body grounded and still.
 * Resting on a floor with an Animator parents the player to it until any collision exits.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerControllerTrianguloUnColor: MonoBehaviour
{
    private Rigidbody2D rigidBody;
    /// <summary>
    /// Spawn pose captured in Awake and restored by haPerdido.
    /// </summary>
    private Vector3 posInicial;

    public LayerMask groundLayer;

    public static PlayerControllerTrianguloUnColor sharedInstance;

    Quaternion newRot;

    /// <summary>
    /// Awake replaces any inspector values for the vertical jump and the rotation with 12 and -2.
    /// Use the setters after Awake to change them.
    /// </summary>
    float jumpForceHorizontal;
    public float jumpForceVertical;
    float velocidadHorizontal;
    public float fuerzaDeRotacion;

    /// <summary>
    /// Locks input from spawn, each jump and each haPerdido until the body is found resting on
    /// ground.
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

        jumpForceHorizontal = 5.0f;
        jumpForceVertical = 12.0f;
        velocidadHorizontal = 0.1f;
        fuerzaDeRotacion = -2.0f;

        rigidBody = GetComponent<Rigidbody2D>();
        // Whichever instance wakes last becomes the static reference.
        sharedInstance = this;
        enTransicion = true;
    }

    // Update is called once per frame
    void Update()
    {


    }

    void FixedUpdate()
    {
        //Los triangulos son siempre considerados para el algoritmo
        Debug.Log("IMPRIMIENDO DESDE EL FIEX UPDATE --> BOTON DER-->" + botonDer);
        // All three conditions must hold every physics step; while airborne or unsettled, the
        // button flags are ignored.
        if (GameManager.sharedInstance.currentGameState == GameState.ingame &&
                tocandoElSuelo() &&
                !enTransicion)
        {

            //BOTON DER APRETADO || BOTON IZQ APRETADO || POR ARRIBA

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
                // With no direction held, an up flag jumps straight up; with nothing held, nothing
                // happens.
                if (botonArribaIzq || botonArribaDer )
                {
                    saltarHaciaArriba();
                }
            }
            else
            {
                // Holding both directions walks right.
                moverDerecha();
            }

        }
    }


    /// <summary>
    /// Reporting rest also clears enTransicion as a side effect. Rest is zero velocity with a spin
    /// within ±1 degree per second.
    /// </summary>
    bool playerQuieto()
    {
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
    /// Grounded if any of three 0.7-unit downward rays, at the centre and at x ± 0.8, hits
    /// groundLayer.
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
        // The impulse is (5, 12) by default, and the negative torque tips the triangle while in
        // flight.
        rigidBody.AddForce(new Vector2(jumpForceHorizontal, jumpForceVertical), ForceMode2D.Impulse);
        rigidBody.AddTorque(fuerzaDeRotacion, ForceMode2D.Impulse);
    }

    void saltarIzquierda()
    {
        enTransicion = true;
        // Mirrored jump: both the horizontal impulse and the torque are negated.
        rigidBody.AddForce(new Vector2(-jumpForceHorizontal, jumpForceVertical), ForceMode2D.Impulse);
        rigidBody.AddTorque(-fuerzaDeRotacion, ForceMode2D.Impulse);
    }

    void saltarHaciaArriba()
    {
        enTransicion = true;
        rigidBody.AddForce(new Vector2(0.0f, jumpForceVertical), ForceMode2D.Impulse);
    }

    /// <summary>
    /// Shifts the transform 0.1 units per physics step, outside the physics simulation.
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
    /// Restores the spawn pose with no motion and relocks input until the next rest.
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
        // playerQuieto runs only when grounded, so the unlock needs ground contact; it runs before
        // the state check, so it can unlock outside ingame too.
        if (tocandoElSuelo() && playerQuieto() && GameManager.sharedInstance.currentGameState == GameState.ingame)
        {
            Animator groundAnimator = collision.gameObject.GetComponent<Animator>();

            // Parenting only to animated floors lets the player be carried by them.
            if (groundAnimator != null)
                transform.SetParent(collision.transform);
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        // Any collision exit unparents the player, even while another contact remains.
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


    /// <summary>
    /// Accessors for the right-button flag, which FixedUpdate reads each physics step.
    /// </summary>
    public bool getBotonDer()
    {
        return botonDer;
    }
    public void setBotonDer(bool botonDer)
    {
        this.botonDer = botonDer;
    }

}
