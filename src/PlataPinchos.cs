/*
 * Has three Unity callbacks with empty bodies, so it changes nothing at run time.
 */
using UnityEngine;

public class PlataPinchos : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D other)
    {
    }
}
