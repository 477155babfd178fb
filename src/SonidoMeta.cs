/*
 * Publishes this object's AudioSource as sonidoMeta; PlayerController plays it whenever a level
 * goal is touched.
 */
using UnityEngine;
public class SonidoMeta : MonoBehaviour
{
    public static SonidoMeta sharedInstance;
    public AudioSource sonidoMeta;
    void Awake()
    {
        sonidoMeta = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
