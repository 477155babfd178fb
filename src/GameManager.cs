using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{

    /// <summary>
    /// Screen canvases; each ChangeGameState branch and both Start branches set all nine, so a new
    /// canvas needs a SetActive line in every one of them.
    /// </summary>
    public Canvas logoCanvas;
    public Canvas caratulaCanvas;
    public Canvas menuCanvas;
    public Canvas juegoCanvas;
    public Canvas continuarCanvas;
    public Canvas gameOverCanvas;
    public Canvas finCanvas;
    public Canvas fin25;
    public Canvas creditosCanvas;
    /// <summary>
    /// Assigned in Awake; when more than one GameManager wakes, the last one to run Awake
    /// overwrites it.
    /// </summary>
    public static GameManager sharedInstance;
   

    /// <summary>
    /// Written only at the end of ChangeGameState; Start sets the canvases directly, so after Start
    /// it still holds its default value.
    /// </summary>
    public GameState currentGameState;

    /// <summary>
    /// Awake runs before any Start, so sharedInstance is set before Start methods look it up;
    /// multi-touch lets several touches register at once.
    /// </summary>
    private void Awake()
    {
        sharedInstance = this;
        Input.multiTouchEnabled = true;

    }

    private void Start()
    {
        if (TODO.sharedInstance.level == 0)
        {
            // Level 0: all four sources are disabled and only the logo canvas is shown.
            SonidoPantalla.sharedInstance.sonidoPantalla.enabled = false;
            SonidoGameover.sharedInstance.sonidogameOver.enabled = false;
            SonidoFinal.sharedInstance.sonidoFinal.enabled = false;
            SonidoLvl25.sharedInstance.sonidoLvl25.enabled = false;

            logoCanvas.gameObject.SetActive(true);
            caratulaCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(false);
            continuarCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
        else
        {
            // Any non-zero level: only the screen music is enabled and the play canvas is shown.
            SonidoPantalla.sharedInstance.sonidoPantalla.enabled = true;
            SonidoGameover.sharedInstance.sonidogameOver.enabled = false;
            SonidoFinal.sharedInstance.sonidoFinal.enabled = false;
            SonidoLvl25.sharedInstance.sonidoLvl25.enabled = false;

            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(true);
            gameOverCanvas.gameObject.SetActive(false);
            continuarCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
    }


    private void Update()
    {

    }


    /// <summary>
    /// The three objects are marked DontDestroyOnLoad before LoadScene so they survive the switch.
    /// LoadScene finishes on a later frame, so StartGame, called right after it, works on the
    /// objects still present.
    /// </summary>
    public void StartGameDesdeMenu()
    {
        Object.DontDestroyOnLoad(juegoCanvas.gameObject);
        Object.DontDestroyOnLoad(GameObject.Find("Sonidos"));
        Object.DontDestroyOnLoad(GameObject.Find("TODO"));

        TODO.sharedInstance.level = 1;
        SceneManager.LoadScene(1);
        StartGame();
    }

    /// <summary>
    /// Resets a run: stops the menu music, restarts the screen music, restores five lives, shows
    /// the play canvas and makes the player's body move again.
    /// </summary>
    public void StartGame()
    {
        SonidoGameover.sharedInstance.sonidogameOver.enabled = false;

        // Animator flags are reset before PlayerController.StartGame runs.
        PlayerController.sharedInstance.animator.SetBool("muerto", false);
        PlayerController.sharedInstance.animator.SetBool("isAlive", true);

        SonidoMenu.sharedInstance.sonidoMenu.Stop();

        PlayerController.sharedInstance.StartGame();

        SonidoPantalla.sharedInstance.sonidoPantalla.enabled = true;
        SonidoPantalla.sharedInstance.sonidoPantalla.Play();

        // The movement buttons force themselves off each frame while vidas is 0, so setting 5 here
        // ends that.
        TODO.sharedInstance.vidas = 5;

        ChangeGameState(GameState.intheGame);

        // Velocity is zeroed, the body woken and isKinematic cleared last, so physics moves the
        // player again starting from rest.
        PlayerController.sharedInstance.rbdy.velocity = new Vector3(0f, 0f, 0f);
        PlayerController.sharedInstance.rbdy.WakeUp();
        PlayerController.sharedInstance.rbdy.isKinematic = false;

    }



    public void gameOver()
    {
        ChangeGameState(GameState.gameOver);
    }

    /// <summary>
    /// Returns to the menu: disables the ending sounds, resets vidas to 5 and level to 1, then
    /// shows the menu canvas.
    /// </summary>
    public void backtoMainMenu()
    {

        SonidoFinal.sharedInstance.sonidoFinal.enabled = false;
        SonidoLvl25.sharedInstance.sonidoLvl25.enabled = false;




        TODO.sharedInstance.vidas = 5;
        TODO.sharedInstance.level = 1;
        ChangeGameState(GameState.menu);

        

        // Menu music is started only when it is not already playing, so pressing this while it
        // plays does not restart the track; the game-over sound is disabled on both paths.
        if (SonidoMenu.sharedInstance.sonidoMenu.isPlaying)
        {
            SonidoGameover.sharedInstance.sonidogameOver.enabled = false;
            Debug.Log("Pulsando 1");
        }
        else
        {
            SonidoMenu.sharedInstance.sonidoMenu.Play();
            SonidoGameover.sharedInstance.sonidogameOver.enabled = false;
            Debug.Log("Pulsando 2");
            // Same state as the earlier call, so this only re-applies the menu canvases.
            ChangeGameState(GameState.menu);

        }
    }

    public void mostrarLogo()
    {
        ChangeGameState(GameState.logo);
        

    }

    public void cargarCaratula()
    {
        ChangeGameState(GameState.caratula);


    }

    public void opcionContinuar()
    {
        ChangeGameState(GameState.continuar);
     
    }

    public void finJuego()
    {
        ChangeGameState(GameState.fin);
    }

    public void finNivel25()
    {
        ChangeGameState(GameState.fin25);
    }

    public void creditos()
    {
        ChangeGameState(GameState.creditos);
    }

    /// <summary>
    /// Application.Quit has no effect inside the Unity editor, only in a built player.
    /// </summary>
    public void aplicationQuit()
    {
        Application.Quit();
    }


    /// <summary>
    /// Each recognised state activates its own canvas and deactivates the other eight; the order of
    /// SetActive calls varies between branches but all happen in the same call, so the shown result
    /// is the same.
    /// </summary>
    public void ChangeGameState(GameState newGameState)
    {
        if (newGameState == GameState.menu)
        {
            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(false);
            continuarCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(true);
            gameOverCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
        else if (newGameState == GameState.intheGame)
        {
            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(true);
            menuCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(false);
            continuarCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
        else if (newGameState == GameState.gameOver)
        {
            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(true);
            continuarCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
        else if (newGameState == GameState.logo)
        {
            logoCanvas.gameObject.SetActive(true);
            caratulaCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(false);
            continuarCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
        else if (newGameState == GameState.caratula)
        {
            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(true);
            juegoCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(false);
            continuarCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
        else if (newGameState == GameState.continuar)
        {
            // Continue screen: only continuarCanvas is left active.
            continuarCanvas.gameObject.SetActive(true);
            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
        else if (newGameState == GameState.fin)
        {
            continuarCanvas.gameObject.SetActive(false);
            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(true);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(false);
        }
        else if (newGameState == GameState.fin25)
        {
            continuarCanvas.gameObject.SetActive(false);
            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(true);
            creditosCanvas.gameObject.SetActive(false);
        }
        else if (newGameState == GameState.creditos)
        {
            continuarCanvas.gameObject.SetActive(false);
            logoCanvas.gameObject.SetActive(false);
            caratulaCanvas.gameObject.SetActive(false);
            juegoCanvas.gameObject.SetActive(false);
            menuCanvas.gameObject.SetActive(false);
            gameOverCanvas.gameObject.SetActive(false);
            finCanvas.gameObject.SetActive(false);
            fin25.gameObject.SetActive(false);
            creditosCanvas.gameObject.SetActive(true);
        }

        // Stored for every value, even one that matched no branch and so changed no canvas.
        currentGameState = newGameState;
    }

}
