/*
 * Moves the object between its start point and a point distancia to the right, and each one-way
 * trip takes 1/velocidad seconds. z is set to 0 on every frame.
 */
using UnityEngine;
public class PlataformaMovil : MonoBehaviour
{
    public float distancia;
    public float velocidad;
    private Vector2 pos1, pos2;
    void Awake()
    {
        pos1 = new Vector2(transform.position.x, transform.position.y);
        pos2 = new Vector2(transform.position.x + distancia, transform.position.y);
    }
    void Start()
    {
    }
    void Update()
    {
        transform.position = Vector2.Lerp(pos1, pos2, Mathf.PingPong(Time.time * velocidad, 1f));
    }
}
