using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    #region Variables.
    public bool derecha;
    /// <summary>
    /// Holds the last value passed to SALTO; only 1 charges the jump, and any other value lets
    /// FixedUpdate release it.
    /// </summary>
    private int pulsarSalto;
    Vector2 posicionActual,moveDirection;
    AudioSource salto;
    public static PlayerController sharedInstance;
    public float velocidadHorizontal;
    /// <summary>
    /// Holds the horizontal input set by XMOVEMENT; its sign sets derecha, and it scales the
    /// sideways speed in the air of 4 units per second.
    /// </summary>
    int Xmovement;
    /// <summary>
    /// Sets the size of the impulse used by Jump; charging raises it and every release puts it back
    /// to 10.
    /// </summary>
    public float jumpForce;
    /// <summary>
    /// Charging adds only while jumpForce is below this, so one fixed step can take it slightly
    /// past.
    /// </summary>
    public float jumpForceMax;
    public int vidas=3;
    public int enNivel;
    public Rigidbody2D rbdy;
    public LayerMask groundLayerMask;
    public Animator animator;
    /// <summary>
    /// Return point for muerte and the two end screens; it is taken in Awake and again in
    /// StartGame.
    /// </summary>
    private Vector3 startPosition;
    private BoxCollider2D coll;
    private CapsuleCollider2D collCapsule;
    /// <summary>
    /// Fish collider that is switched off on contact and kept here so that muerte can switch it
    /// back on.
    /// </summary>
    private Collider2D pezTocado;
    private Touch primerDedo;
    public bool segundoToqueEstaApretado;
    public bool primerToqueEstaApretado;
    public bool enGroundTag;
    public bool isGrounded;
    public float cronometro;
    #endregion
    #region Correr/Saltar.
    void Awake()
    {
        salto = GetComponent<AudioSource>();
        startPosition = transform.position;
        sharedInstance = this;
        rbdy = GetComponent<Rigidbody2D>();
        // animator is not fetched in Awake, so it must already be assigned on the component.
        animator.SetBool("isAlive", true);
        animator.SetBool("isGrounded", true);
        coll = GetComponent<BoxCollider2D>();
        collCapsule = GetComponent<CapsuleCollider2D>();
        isGrounded = false;
    }
    public void StartGame() {
        animator.SetBool("isAlive", true);
        startPosition = transform.position;
    }
    //Animaciones tipo triggers.
    void Update()
    {
       // While rising, the player uses its capsule collider and so does the first object tagged
       // PlataformaPinchos; at zero or downward speed both switch back to their box colliders.
       if (rbdy.velocity.y > 0)
        {
            coll.enabled = false;
            collCapsule.enabled = true;
            if(GameObject.FindWithTag("PlataformaPinchos") != null)
            {
               GameObject.FindWithTag("PlataformaPinchos").GetComponent<CapsuleCollider2D>().enabled = true;
               GameObject.FindWithTag("PlataformaPinchos").GetComponent<BoxCollider2D>().enabled = false; 
            }
        }
        else if (rbdy.velocity.y <= 0)
        {
            coll.enabled = true;
            collCapsule.enabled = false;
            if (GameObject.FindWithTag("PlataformaPinchos") != null)
            {
                GameObject.FindWithTag("PlataformaPinchos").GetComponent<CapsuleCollider2D>().enabled = false;
                GameObject.FindWithTag("PlataformaPinchos").GetComponent<BoxCollider2D>().enabled = true;
            }
        }

        // Speeds between -3 and 0 leave the flag as it was, so a fall at -2 keeps the previous
        // value; only exactly 0 marks the player as grounded.
        if (rbdy.velocity.y < -3)
        {
            animator.SetBool("isGrounded", false);
        }
        else if (rbdy.velocity.y > 0)
        {
            animator.SetBool("isGrounded", false);
        }
        else if (rbdy.velocity.y == 0)
        {
            animator.SetBool("isGrounded", true);
        }
       //Cuando está en el aire.
       if(animator.GetBool("isGrounded")==false)
        {
            // Sideways input moves the body here only while it is in the air: Xmovement 1 gives 4
            // units per second along its local x.
            Vector3 movement = new Vector3(Xmovement, 0f, 0f);
            transform.Translate(movement * 4 * Time.deltaTime);
        }
        /*-----------derecha-----------*/
        posicionActual = new Vector2( transform.position.x,transform.position.y);
        // moveDirection.x minus posicionActual.x equals Xmovement, so derecha becomes true for
        // positive input and false for negative input, and keeps its value at 0.
        moveDirection = new Vector2(transform.position.x + Xmovement, transform.position.y);
        if(moveDirection.x > posicionActual.x)
        {
            derecha = true;
        }else if(moveDirection.x < posicionActual.x)
        {
            derecha = false;
        }
    }
    //Saltar:
    void FixedUpdate() {
        //Salto cargado:
        if (pulsarSalto == 1 && rbdy.velocity.y == 0) {
            animator.SetBool("isLoadJump", true);
            if (jumpForce < jumpForceMax) {
                // In FixedUpdate, deltaTime is the fixed step, so holding adds 40 per second. From
                // 10, jumpForce passes 15, the least that jumps, after 0.125 s, and passes 27
                // after 0.425 s.
                jumpForce += Time.deltaTime * 40f;
                if (jumpForce > 27f)//Si la carga es mayor o igual:
                {
                    animator.SetBool("cargaMaxima", true);
                }
            }
        } else if (!primerToqueEstaApretado) {
            // A release at 15 or below, or while the body moves vertically, does not jump and only
            // drops the charge.
            if (jumpForce > 15) {
                if (rbdy.velocity.y == 0) {
                    animator.SetBool("cargaMaxima", false);
                    Jump();
                    Sonidos.sharedInstance.sonidoSalto.Play();
                    animator.SetBool("isLoadJump",false);
                    animator.SetBool("isGrounded",false);
                    jumpForce = 10f;
                }
            }
            // This runs after every release, with or without a jump, so each new charge starts
            // from 10.
            animator.SetBool("isLoadJump",false);
            jumpForce = 10f;
        }
        //Limitando movimiento:
        if (transform.position.x < -2.75f || transform.position.x > 2.75f)
        {
            // Past 2.75 on either side, the box collider is switched off and x is rewritten
            // through Mathf.Clamp; inside that band the collider is switched back on.
            coll.enabled = false;
            transform.position = new Vector3(Mathf.Clamp(transform.position.x,2.30f ,-2.38f), transform.position.y, transform.position.z);//Cuando está en los límites.
        }
        else
        {
            //Activa el collider
            coll.enabled = true;
        }
    }
    //PLataformas moviles.
    void OnCollisionStay2D(Collision2D other) {
        // && binds tighter than ||, so each tag is paired with the zero vertical speed test.
        // Standing still on such a platform makes it the parent, so the player rides along with
        // it.
        if (other.gameObject.CompareTag("PlataformaMovil") && rbdy.velocity.y == 0||other.gameObject.CompareTag("PlataformaPinchos") && rbdy.velocity.y == 0) {
            transform.parent = other.transform;
        }
        else
        {
            // Any other touching surface, or a platform touched while moving vertically, detaches
            // the player.
            transform.parent = null;
        }

        if (other.gameObject.CompareTag("CintaIzquierda"))
        {
            if(rbdy.velocity.y == 0)
            {
                // On each contact step with zero vertical speed, the conveyor overwrites the
                // velocity and holds the player at 1 unit per second sideways.
                rbdy.velocity = new Vector3(-1f, 0f, 0f);
            }
        }
        if (other.gameObject.CompareTag("CintaDerecha"))
        {
            if(rbdy.velocity.y == 0)
            {
                rbdy.velocity = new Vector3(1f, 0f, 0f);
            }
        }
    }
    void OnCollisionExit2D(Collision2D other) {
        // Leaving a platform clears the parent only when vertical speed is 0 at that moment.
        if (other.gameObject.CompareTag("PlataformaMovil") && rbdy.velocity.y == 0 || other.gameObject.CompareTag("PlataformaPinchos") && rbdy.velocity.y == 0) {
            transform.parent = null;
        }
    }
    void Jump() {
        // The impulse changes velocity by jumpForce divided by mass, so jumpForce 20 on a mass of
        // 1 gives 20 units per second upward.
        rbdy.AddForce(Vector2.up * jumpForce, ForceMode2D.Impulse);
    }
    #endregion
    #region Estado del juego.
    //Matar a pulpo:
    public void killPlayer()
    {
        GameManager.sharedInstance.gameOver();
        animator.SetBool("isAlive", false);
    }
    #endregion
    #region Botones.
    public void XMOVEMENT(int x)
    {
        Xmovement = x;
    }
    public void SALTO(int x)
     {
        // The jump button calls this; 1 starts charging in FixedUpdate, and any other value
        // releases the jump.
        pulsarSalto = x;
     }
    #endregion
    #region Final de la muerte:
    public void muerte()
    {
        // Runs 0.2 s after a lava, fish or spike death, so the death pose shows before the reset.
        Lava.sharedInstance.aguaActiva = false;
        GoogleMobileAdsDemoScript.sharedInstance.RequestRewardedVideo();
        transform.position = startPosition;
        if(GameObject.FindWithTag("PlataformaPinchos")!= null)
        { 
            // Turns back on the spike capsule that the spike trigger switched off, for the first
            // object with that tag.
            GameObject.FindWithTag("PlataformaPinchos").GetComponent<CapsuleCollider2D>().enabled = true;
        }
        if(TODO.sharedInstance.level > 1)
        {
            // Beyond level 1 the scene is reloaded. LoadScene finishes on a later frame, so the
            // resets below still run on this object first.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        animator.SetBool("muerto", false);
        rbdy.velocity = new Vector3(0f,0f,0f);
        rbdy.WakeUp();
        rbdy.isKinematic = false;
        animator.SetBool("isAlive", true);
        if (pezTocado != null)
        {
            // Turns the fish touched at death back on; pezTocado stays null until a fish has been
            // touched.
            pezTocado.enabled = true;
        }
    }
    #endregion
    void OnTriggerEnter2D(Collider2D other)
    {
        /*Powers:*/
        if (other.CompareTag("BonusPotencia"))
        {
            // Zeroing first makes the next line read 0, so the bonus sets exactly 20 upward and
            // removes horizontal speed.
            rbdy.velocity = new Vector3(0f, 0f, 0f);
            rbdy.velocity = new Vector3(0f, rbdy.velocity.y + 20f);
            SonidoPower.sharedInstance.sonidoPower.Play();
            Destroy(other.gameObject);
        }
        /*Finales de cada uno de los lvls*/
        //Final del lvl 25 si el tiempo es menor o igual:
        if (other.CompareTag("finLvl25") && TODO.sharedInstance.level == 25 && TODO.sharedInstance.cronometro <= 1200)
        {
            // Destroy(other) removes only the goal's collider component, so this goal cannot fire
            // twice before the load.
            Destroy(other);
            SonidoMeta.sharedInstance.sonidoMeta.Play();
            DontDestroyOnLoad(GameObject.Find("Sonidos"));
            DontDestroyOnLoad(GameObject.Find("TODO"));
            TODO.sharedInstance.level += 1;
            // The level number is used as the scene build index, so finishing level 25 loads build
            // index 26.
            SceneManager.LoadScene(TODO.sharedInstance.level);
        }
        //Final del lvl 25 si es mayor:
        else if (other.CompareTag("finLvl25") && TODO.sharedInstance.level == 25 && TODO.sharedInstance.cronometro > 1200)
        {
            // Above 1200, the player stays in this scene: the body is frozen at startPosition, the
            // game canvas is hidden, fin25 is shown and its music source is enabled.
            transform.position = startPosition;
            DontDestroyOnLoad(GameObject.Find("Sonidos"));
            DontDestroyOnLoad(GameObject.Find("TODO"));
            SonidoMeta.sharedInstance.sonidoMeta.Play();        
            SonidoPantalla.sharedInstance.sonidoPantalla.Stop();
            GameManager.sharedInstance.fin25.gameObject.SetActive(true);
            GameManager.sharedInstance.juegoCanvas.gameObject.SetActive(false);
            SonidoLvl25.sharedInstance.sonidoLvl25.enabled = true;
            rbdy.isKinematic = true;
            rbdy.Sleep();
            Lava.sharedInstance.lavaReset();
        }
        //Finales:
        if (other.CompareTag("fin"))
        {
            rbdy.Sleep();
            rbdy.isKinematic = true;
            DestroyObject(other);
            SonidoMeta.sharedInstance.sonidoMeta.Play();
            DontDestroyOnLoad(GameObject.Find("Sonidos"));
            DontDestroyOnLoad(GameObject.Find("TODO"));
            TODO.sharedInstance.level += 1;
            // Uses the same build-index rule: level 3 becomes 4, and scene 4 loads.
            SceneManager.LoadScene(TODO.sharedInstance.level);
        }
        if (other.CompareTag("ultimoFin"))
        {
            // The last goal ends play in place with the finCanvas screen instead of loading a
            // scene.
            transform.position = startPosition;
            DontDestroyOnLoad(GameObject.Find("Sonidos"));
            DontDestroyOnLoad(GameObject.Find("TODO"));
            SonidoMeta.sharedInstance.sonidoMeta.Play();
            SonidoPantalla.sharedInstance.sonidoPantalla.Stop();
            GameManager.sharedInstance.finCanvas.gameObject.SetActive(true);
            GameManager.sharedInstance.juegoCanvas.gameObject.SetActive(false);
            SonidoFinal.sharedInstance.sonidoFinal.enabled = true;
            rbdy.isKinematic = true;
            rbdy.Sleep();
            Lava.sharedInstance.lavaReset();
        }
        if (other.CompareTag("Pez"))
        {
            SonidoMuerte.sharedInstance.sonidoMuerte.Play();
            Handheld.Vibrate();
            TODO.sharedInstance.vidas--;
            rbdy.Sleep();
            animator.SetBool("muerto", true);
            rbdy.isKinematic = true;
            pezTocado = other.gameObject.GetComponent<Collider2D>();
            pezTocado.enabled = false;
            Lava.sharedInstance.lavaReset();
            // Here lavaReset runs at once, unlike the lava's own contact path, which waits 0.15 s.
            Invoke("muerte", .2f);
        }
        if (other.gameObject.CompareTag("PlataformaPinchos"))
        {
            SonidoMuerte.sharedInstance.sonidoMuerte.Play();//Sonido.
            Handheld.Vibrate();//Vibración.
            rbdy.Sleep();//El RBDY para de funcionar(ME ELIMINA ANGULOS).
            TODO.sharedInstance.vidas--;//Decremente vidas.
            animator.SetBool("muerto", true);
            rbdy.isKinematic = true;//Es cinematico.
            Lava.sharedInstance.lavaReset();//La lava se va para abajo.
            other.GetComponent<CapsuleCollider2D>().enabled = false;//Capsula desactivada.
            Invoke("muerte", .2f);
        }
    }
}
