/*
 * Publishes this object's AudioSource as sonidoFinal through sharedInstance; PlayerController
 * enables it when the last goal is reached.
 */
using UnityEngine;
public class SonidoFinal : MonoBehaviour
{
    public static SonidoFinal sharedInstance;
    public AudioSource sonidoFinal;
    void Awake()
    {
        sonidoFinal = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
