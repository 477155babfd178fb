/*
 * Publishes this object's AudioSource as sonidoMenu through a static sharedInstance, where other
 * scripts can reach it.
 */
using UnityEngine;
public class SonidoMenu : MonoBehaviour
{
    public static SonidoMenu sharedInstance;
    public AudioSource sonidoMenu;
    void Awake()
    {
        sonidoMenu = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
