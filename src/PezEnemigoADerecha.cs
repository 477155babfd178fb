using UnityEngine;
/// <summary>
/// Enemy fish swimming right; once past x = 4 it moves 8 units back to the left and starts over.
/// </summary>
public class PezEnemigoADerecha : MonoBehaviour
{
    private Transform peces;
    public float velocidad;
    void Awake()
    {
        peces = GetComponent<Transform>();
    }
    void Update()
    {
        Vector3 startPosition = new Vector3(-8f, 0f, 0f);
        Vector3 direccion = new Vector3(1f, 0f, 0f);
        peces.Translate(direccion * velocidad * Time.deltaTime);
        if (peces.position.x > 4)
        {
            peces.Translate(startPosition);
        }
    }
}
