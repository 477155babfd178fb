/*
 * Left-move button: izquierdaON sets the Animator "izquierda" flag and sends -1 to XMOVEMENT;
 * izquierdaOFF clears both, and Update forces it off every frame while vidas is 0.
 */
using UnityEngine;

public class BotonIzquierda : MonoBehaviour
{
    PlayerController mov;
    Animator anim;

    void Start()
    {
        anim = GameObject.Find("Player").GetComponent<Animator>();
        mov = FindObjectOfType<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        if(TODO.sharedInstance.vidas == 0)
        {
            izquierdaOFF();
        }
    }

    public void izquierdaON()
    {
        anim.SetBool("izquierda", true);
        mov.XMOVEMENT(-1);
    }

    public void izquierdaOFF()
    {
        anim.SetBool("izquierda", false);
        mov.XMOVEMENT(0);
    }
}
