/*
 * Publishes this object's AudioSource as sonidoLvl25; PlayerController enables it when level 25
 * ends with cronometro above 1200.
 */
using UnityEngine;
public class SonidoLvl25 : MonoBehaviour
{
    public static SonidoLvl25 sharedInstance;
    public AudioSource sonidoLvl25;
    void Awake()
    {
        sonidoLvl25 = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
