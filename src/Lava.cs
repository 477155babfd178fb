using UnityEngine;

public class Lava : MonoBehaviour
{
    GameObject pantallaJuego;
    float velocidad;
    GameObject Jugador;
    Vector3 startPosition;
    public bool aguaActiva;
    public static Lava sharedInstance;
    private void Awake()
    {
        sharedInstance = this;
        startPosition = transform.position;
        pantallaJuego = GameObject.Find("CanvasEnJuego");
        Jugador = GameObject.FindGameObjectWithTag("Player");
        aguaActiva = false;
        velocidad = .25f;
    }

    void Start()
    {
    }
    //La lava va ascendiendo una vez activada.
    void FixedUpdate()
    {
        if (Jugador.transform.position.y > 5)
        {
            aguaActiva = true;   
        }
        if (aguaActiva == true)
        {
            // In FixedUpdate, deltaTime is the fixed step, so 4 s of rising lifts the lava 1 unit.
            transform.Translate(Vector3.up * velocidad * Time.deltaTime);
        }
    }
    public void lavaReset()
    {
        transform.position = startPosition;
        velocidad = .25f;
        aguaActiva = false;
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            SonidoMuerte.sharedInstance.sonidoMuerte.Play();
            Handheld.Vibrate();
            TODO.sharedInstance.vidas--;
            velocidad = 0;
            PlayerController.sharedInstance.rbdy.Sleep();
            PlayerController.sharedInstance.animator.SetBool("muerto", true);
            PlayerController.sharedInstance.rbdy.isKinematic = true;
            PlayerController.sharedInstance.Invoke("muerte", .2f);
            Invoke("lavaReset", .15f);
        }
    }
}
