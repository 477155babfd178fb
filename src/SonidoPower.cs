/*
 * Publishes this object's AudioSource as sonidoPower; PlayerController plays it when a
 * BonusPotencia is picked up.
 */
using UnityEngine;
public class SonidoPower : MonoBehaviour
{
    public static SonidoPower sharedInstance;
    public AudioSource sonidoPower;
    void Awake()
    {
        sonidoPower = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
