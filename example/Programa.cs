/*
 * Drives the game from the console in place of the Unity host. Iniciar resets the engine,
 * registers Escena.Construir as the scene builder, builds scene 0 and steps once. Main then feeds
 * each input line to Ejecutar until input ends or the application quits. Ejecutar steps frames,
 * fakes a player contact through Tocar, or sends a message to a named object, and then answers
 * with the status line from Estado. The static terminado flag stops both the read loop and a
 * running wait.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the host's part, as Unity would. Builds scene 0, runs the frame loop and turns
/// each typed line into frames, a tap or a contact, answering with a status line.
/// </summary>
public static class Programa
{
    public static bool terminado;

    /// <summary>
    /// Subscribed once per run, so a quit ends Main's loop and cuts short any wait still in
    /// progress.
    /// </summary>
    static Programa() => Application.quitting += () => terminado = true;

    static void Main()
    {
        Iniciar();
        Console.WriteLine(Estado());
        string linea;
        while (!terminado && (linea = Console.ReadLine()) != null)
            Console.WriteLine(Ejecutar(linea));
    }

    /// <summary>A fresh start: scene 0 built and its first frame run.</summary>
    public static void Iniciar()
    {
        Engine.Reset();
        // Cleared on every restart, so a quit from an earlier run does not stop the new one.
        terminado = false;
        Engine.BuildScene = Escena.Construir;
        Escena.Construir(0);
        Engine.Step();
    }

    /// <summary>`wait S`, `touch OBJECT` or `OBJECT METHOD [N]`.</summary>
    public static string Ejecutar(string linea)
    {
        // Any line that is not a valid wait, a touch on a found object, or a two- or three-token
        // message accepted by SendMessage gets the error reply.
        var p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Frames run at 60 per second: "wait 0.5" gives 30 steps, and anything under about 0.0083
        // rounds to 0 steps.
        if (p.Length == 2 && p[0] == "wait" && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var segundos))
            for (int i = (int)Math.Round(segundos * 60); i > 0 && !terminado; i--) Engine.Step();
        else if (p.Length == 2 && p[0] == "touch" && GameObject.Find(p[1]) != null)
            Tocar(GameObject.Find(p[1]));
        else if (p.Length < 2 || p.Length > 3 || GameObject.Find(p[0]) == null || !GameObject.Find(p[0]).SendMessage(p[1], p.Length == 3 ? p[2] : null))
            return "No hay objeto activo o método para: " + linea;
        return Estado();
    }

    /// <summary>The physics engine's report of a contact between the player and another object.</summary>
    static void Tocar(GameObject otro)
    {
        var jugador = GameObject.Find("Player");
        var propio = jugador.GetComponents<Collider2D>().FirstOrDefault(c => c.enabled);
        var ajeno = otro.GetComponents<Collider2D>().FirstOrDefault(c => c.enabled);
        // Without an enabled collider on both sides nothing happens, yet the status line is still
        // returned.
        if (propio == null || ajeno == null) return;
        // A trigger on either side sends OnTriggerEnter2D both ways; otherwise both sides get
        // OnCollisionStay2D, each carrying the other's collider.
        if (propio.isTrigger || ajeno.isTrigger)
        {
            jugador.SendMessage("OnTriggerEnter2D", ajeno);
            otro.SendMessage("OnTriggerEnter2D", propio);
        }
        else
        {
            // The player is stopped before the collision messages are sent.
            jugador.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            jugador.SendMessage("OnCollisionStay2D", new Collision2D(ajeno));
            otro.SendMessage("OnCollisionStay2D", new Collision2D(propio));
        }
    }

    public static string Estado()
    {
        var jugador = PlayerController.sharedInstance;
        // Only animator flags that are true are listed, in this fixed order.
        var animaciones = new[] { "isAlive", "isGrounded", "isLoadJump", "cargaMaxima", "muerto", "derecha", "izquierda" }.Where(jugador.animator.GetBool);
        return FormattableString.Invariant($"t={Time.time:0.00} escena={SceneManager.GetActiveScene().buildIndex} pantallas=[{Pantallas()}] estado={GameManager.sharedInstance.currentGameState} vidas={TODO.sharedInstance.vidas} nivel={TODO.sharedInstance.level} hud={Texto("Vidas")}/{Texto("Niveles")} pos={Par(jugador.transform.position)} vel={Par(jugador.rbdy.velocity)} anim=[{string.Join(",", animaciones)}] lava={Escena.Buscar("Lava").transform.position.y:0.00} camara={Escena.Buscar("Camera").transform.position.y:0.00} suenan=[{Sonando()}]");
    }

    /// <summary>The active ones of GameManager's nine canvases.</summary>
    public static string Pantallas()
    {
        var gm = GameManager.sharedInstance;
        var canvases = new[] { gm.logoCanvas, gm.caratulaCanvas, gm.menuCanvas, gm.juegoCanvas, gm.continuarCanvas, gm.gameOverCanvas, gm.finCanvas, gm.fin25, gm.creditosCanvas };
        // Names appear in the array's order, space separated.
        return string.Join(" ", canvases.Where(c => c.gameObject.activeInHierarchy).Select(c => c.gameObject.name));
    }

    /// <summary>The objects whose sound is playing.</summary>
    public static string Sonando() => string.Join(" ", Engine.Objects.Where(o => o.GetComponent<AudioSource>()?.isPlaying == true).Select(o => o.name));

    static string Texto(string nombre) => Escena.Buscar(nombre).GetComponent<Text>().text;

    /// <summary>
    /// Formats with two decimals and a dot as the separator, whatever the locale.
    /// </summary>
    static string Par(Vector2 v) => FormattableString.Invariant($"({v.x:0.00},{v.y:0.00})");
}
