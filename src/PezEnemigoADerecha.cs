/*
 * Swims the fish right at velocidad units per second. Once x passes 4, the fish is shifted 8 units
 * left, so it comes back in near -4.
 */
using UnityEngine;
public class PezEnemigoADerecha : MonoBehaviour
{
    private Transform pezEnemigo;
    public float velocidad;
    void Awake()
    {
        pezEnemigo = GetComponent<Transform>();
    }
    void Update()
    {
        Vector3 startPosition = new Vector3(-8f, 0f, 0f);
        Vector3 direccion = new Vector3(1f, 0f, 0f);
        pezEnemigo.Translate(direccion * velocidad * Time.deltaTime);
        if (pezEnemigo.position.x > 4)
        {
            pezEnemigo.Translate(startPosition);
        }
    }
}
