/*
 * Publishes this object's AudioSource as sonidoFondo through a static sharedInstance, where other
 * scripts can reach it.
 */
using UnityEngine;
public class SonidoFondo : MonoBehaviour
{
    public static SonidoFondo sharedInstance;
    public AudioSource sonidoFondo;
    void Awake()
    {
        sonidoFondo = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
