/*
 * Publishes this object's AudioSource as sonidogameOver through a static sharedInstance, where
 * other scripts can reach it.
 */
using UnityEngine;
public class SonidoGameover : MonoBehaviour
{
    public static SonidoGameover sharedInstance;
    public AudioSource sonidogameOver;
    void Awake()
    {
        sonidogameOver = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
