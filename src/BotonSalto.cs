using UnityEngine;

public class BotonSalto : MonoBehaviour
{
    PlayerController mov;

    // Start is called before the first frame update
    void Start()
    {
        mov = FindObjectOfType<PlayerController>();
    }

    /// <summary>
    /// Press sends 1 and release sends 0, so holding matters.
    /// </summary>
    public void saltoON()
    {
        mov.SALTO(1);
    }

    public void saltoOFF()
    {
        mov.SALTO(0);
    }
}
