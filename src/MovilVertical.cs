/*
 * Moves the object between its start point and a point distancia higher, and each one-way trip
 * takes 1/velocidad seconds. The Vector2 assignment sets z to 0 on every frame.
 */
using UnityEngine;

public class MovilVertical : MonoBehaviour
{
    public float distancia;
    public float velocidad;
    private Vector2 pos1, pos2;
    void Awake()
    {
        pos1 = new Vector2(transform.position.x, transform.position.y);
        pos2 = new Vector2(transform.position.x, transform.position.y + distancia);
    }
    void Start()
    {
    }
    void Update()
    {
        Debug.Log(Time.time);
        transform.position = Vector2.Lerp(pos1, pos2, Mathf.PingPong(Time.time * velocidad, 1f));
    }
}
