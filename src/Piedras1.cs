/*
 * Scrolls the stones left at 2/velocidad units per second. Past x -7.22 they are moved 14.88 units
 * right, which puts them back at about 7.66.
 */
using UnityEngine;
public class Piedras1 : MonoBehaviour
{
    private Transform piedras1;
    public float velocidad;
    void Awake()
    {
        piedras1 = GetComponent<Transform>();
    }
    void Start()
    {
    }
    void Update()
    {
        Vector3 startPosition = new Vector3(14.88f, 0f, 0f);
        Vector3 direccion = new Vector3(-1f, 0f, 0f);
        piedras1.Translate(direccion * 2 * Time.deltaTime / velocidad);
        if (piedras1.position.x < -7.22)
        {
            piedras1.Translate(startPosition);
        }
    }
}
