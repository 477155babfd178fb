/*
 * Has two Unity callbacks with empty bodies, so it changes nothing at run time.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tiempo : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
}
