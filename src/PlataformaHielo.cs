/*
 * Tilts the platform back and forth up to 17 degrees either side of its starting z angle.
 * Mathf.PingPong makes one sweep last 1/velocidadRotacion seconds, which is 4 s at the default
 * .25. Awake also caches the platform's BoxCollider2D, the object tagged Player and that player's
 * Rigidbody2D.
 */
using UnityEngine;

public class PlataformaHielo : MonoBehaviour
{

    Vector3 pointA;
    Vector3 pointB;
    public float velocidadRotacion = .25f;
    GameObject Pulpo;
    BoxCollider2D coll;
    Rigidbody2D rbdy;
    void Awake()
    {

        pointA = transform.eulerAngles + new Vector3(0f, 0f, 17f);
        pointB = transform.eulerAngles + new Vector3(0f, 0f, -17f);
        coll = GetComponent<BoxCollider2D>();
        Pulpo = GameObject.FindWithTag("Player");
        rbdy = Pulpo.GetComponent<Rigidbody2D>();
    }
    void Start()
    {
    }
    private void Update()
    {
        float interpolacion = Mathf.PingPong(Time.time * velocidadRotacion, 1);
        transform.eulerAngles = Vector3.Lerp(pointA, pointB, interpolacion);
    }
}
