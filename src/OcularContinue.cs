using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the continue button by moving it on screen, and hides it by moving it off to the right.
/// </summary>
public class OcularContinue : MonoBehaviour
{
    public static OcularContinue sharedInstance;
    public Button neo;
    Vector2 pos1, pos2;
    void Awake()
    {
        sharedInstance = this;
        pos1 = new Vector2(0.2f, -87);
        pos2 = new Vector2(500f, -87);
    }
    public void moverContinueVisible()
    {
        neo.transform.localPosition = pos1;
    }
    public void moverContinueInvisible()
    {
        neo.transform.localPosition = pos2;
    }
    void Update()
    {
        if (TODO.sharedInstance.vidas < 1)
        {
            // Runs every frame while the player has no lives left, so the button appears 2 s after
            // the lives run out.
            Invoke("moverContinueVisible",2);
        }
        // Hides the button only when lives are exactly 5; any other count leaves it where it is.
        if (TODO.sharedInstance.vidas == 5)
        {
            neo.transform.localPosition = pos2;
        }
    }
}
