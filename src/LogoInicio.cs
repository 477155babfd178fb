using UnityEngine;

/// <summary>
/// Splash screen that moves on to the title screen after five seconds.
/// </summary>
public class LogoInicio : MonoBehaviour

{
    private Canvas imagenLogo;
    void Awake()
    {
            imagenLogo = GetComponent<Canvas>();
    }
    void Start()
    {
    }
    void Update()
    {
        // The 0.2 s window makes cargarCaratula run on every frame within it, not just once, and
        // it is measured from app start, not scene load.
        if (Time.time > 5f && Time.time < 5.2f)
        {
            GameManager.sharedInstance.cargarCaratula();
        }
    }
}
