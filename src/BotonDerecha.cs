using UnityEngine;

public class BotonDerecha : MonoBehaviour
{
    PlayerController mov;
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        mov = FindObjectOfType<PlayerController>();
        anim = GameObject.Find("Player").GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once lives reach zero, the button is released every frame, so the player stops and the
        // walk animation clears even while held.
        if(TODO.sharedInstance.vidas == 0)
        {
            derechaOFF();
        }
    }

    public void derechaON()
    {
        anim.SetBool("derecha", true);
        mov.XMOVEMENT(1);
    }

    public void derechaOFF()
    {
        anim.SetBool("derecha", false);
        mov.XMOVEMENT(0);
    }
}
