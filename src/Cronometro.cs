/*
 * Declares an attribute whose constructor ignores its Type, and a component holding a Text with
 * empty callbacks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}



public class Cronometro : MonoBehaviour
{
    public Text myText;

    void Start()
    {

    }

    void FixedUpdate()
    {
 

    }


}
