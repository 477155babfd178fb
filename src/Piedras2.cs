/*
 * Scrolls the stones left at 2/velocidad units per second. Past x -7.25 they are moved 17.09 units
 * right, which puts them back at about 9.84.
 */
using UnityEngine;
public class Piedras2 : MonoBehaviour
{
    private Transform piedras2;
    public float velocidad;
    void Awake()
    {
        piedras2 = GetComponent<Transform>();
    }
    void Start()
    {
    }
    void Update()
    {
        Vector3 startPosition = new Vector3(17.09f, 0f, 0f);
        Vector3 direccion = new Vector3(-1f, 0f, 0f);
        piedras2.Translate(direccion * 2 * Time.deltaTime / velocidad);
        if (piedras2.position.x < -7.25f)
        {
            piedras2.Translate(startPosition);
        }
    }
}
