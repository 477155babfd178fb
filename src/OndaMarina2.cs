/*
 * Scrolls the wave left at 2/velocidad units per second, so velocidad 2 gives 1 unit per second.
 * When x falls below -11, the wave is shifted 15 units right so the scroll repeats.
 */
using UnityEngine;
public class OndaMarina2 : MonoBehaviour
{
    private Transform ondaMarina2;
    public float velocidad;
    void Awake()
    {
        ondaMarina2 = GetComponent<Transform>();
    }
    void Start()
    {
    }
    void Update()
    {
        Vector3 startPosition = new Vector3(15f, 0f, 0f);
        Vector3 direccion = new Vector3(-1f, 0f, 0f);
        ondaMarina2.Translate(direccion * 2 * Time.deltaTime / velocidad);
        if (ondaMarina2.position.x < -11)
        {
            ondaMarina2.Translate(startPosition);
        }
    }
}
