using UnityEngine;

/// <summary>
/// Splash screen that moves on to the title screen after five seconds.
/// </summary>
public class LogoInicio : MonoBehaviour

{
    private Canvas imagenLogo;
    private float tiempoLogo;
    void Awake()
    {
            imagenLogo = GetComponent<Canvas>();
    }
    void Start()
    {
    }
    void Update()
    {
        // Counts only while the logo is shown, and starts again for the next time it is shown.
        tiempoLogo += Time.deltaTime;
        if (tiempoLogo > 5f)
        {
            tiempoLogo = 0f;
            GameManager.sharedInstance.cargarCaratula();
        }
    }
}
