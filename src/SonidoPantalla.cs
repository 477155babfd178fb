/*
 * Publishes this object's AudioSource as sonidoPantalla; PlayerController stops it at the level 25
 * and final endings.
 */
using UnityEngine;
public class SonidoPantalla : MonoBehaviour
{
    public static SonidoPantalla sharedInstance;
    public AudioSource sonidoPantalla;
    void Awake()
    {
        sonidoPantalla = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
