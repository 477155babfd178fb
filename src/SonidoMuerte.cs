/*
 * Publishes this object's AudioSource as sonidoMuerte; Lava and PlayerController play it on deaths
 * by lava, fish or spikes.
 */
using UnityEngine;
public class SonidoMuerte : MonoBehaviour
{
    public static SonidoMuerte sharedInstance;
    public AudioSource sonidoMuerte;
    void Awake()
    {
        sonidoMuerte = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
