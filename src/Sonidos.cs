/*
 * Publishes this object's AudioSource as sonidoSalto; PlayerController plays it right after each
 * jump.
 */
using UnityEngine;
public class Sonidos : MonoBehaviour
{
    public static Sonidos sharedInstance;
    public AudioSource sonidoSalto;
    void Awake()
    {
        sonidoSalto = GetComponent<AudioSource>();
        sharedInstance = this;
    }
    void Start()
    {
    }
    void Update()
    {
    }
}
