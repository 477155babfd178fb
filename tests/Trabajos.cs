using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of design.md, played through the example's scene and commands.</summary>
public class Trabajos
{
    public Trabajos()
    {
        Console.SetError(TextWriter.Null);
        Programa.Iniciar();
    }

    static string Jugar(params string[] lineas)
    {
        string estado = null;
        foreach (var linea in lineas) estado = Programa.Ejecutar(linea);
        return estado;
    }

    static void EnJuego() => Jugar("wait 5.2", "GameManager backtoMainMenu", "GameManager StartGameDesdeMenu", "wait 0.1");
    static void Saltar() => Jugar("BotonSalto saltoON", "wait 0.5", "BotonSalto saltoOFF", "wait 0.05");
    static bool Suena(string nombre) => Programa.Sonando().Split(' ').Contains(nombre);
    static PlayerController Jugador => PlayerController.sharedInstance;
    static Vector3 Posicion(string nombre) => Escena.Buscar(nombre).transform.position;
    static bool Animacion(string nombre) => Jugador.animator.GetBool(nombre);

    static void Cerca(Vector3 esperada, Vector3 real)
    {
        Assert.Equal(esperada.x, real.x, 2);
        Assert.Equal(esperada.y, real.y, 2);
        Assert.Equal(esperada.z, real.z, 2);
    }

    [Fact]
    public void Arranque_logo_sin_musica_y_caratula_a_los_cinco_segundos()
    {
        Assert.Equal("Logo", Programa.Pantallas());
        Assert.Equal("", Programa.Sonando());
        Jugar("wait 5.2");
        Assert.Equal("Caratula", Programa.Pantallas());
    }

    [Fact]
    public void Pantallas_menu_creditos_logo_finales_y_salir()
    {
        var log = new StringWriter();
        Console.SetError(log);
        Jugar("wait 5.2", "GameManager backtoMainMenu");
        Assert.Equal("Menu", Programa.Pantallas());
        Assert.True(Suena("SonidoMenu"));
        Jugar("GameManager backtoMainMenu");
        Assert.Contains("Pulsando 1", log.ToString());
        foreach (var (metodo, pantalla) in new[] { ("creditos", "Creditos"), ("mostrarLogo", "Logo"), ("finJuego", "Fin"), ("finNivel25", "Fin25") })
        {
            Jugar("GameManager " + metodo);
            Assert.Equal(pantalla, Programa.Pantallas());
        }
        Jugar("GameManager aplicationQuit");
        Assert.True(Programa.terminado);
    }

    [Fact]
    public void Empezar_desde_el_menu_carga_la_escena_1_al_siguiente_frame()
    {
        Jugar("wait 5.2", "GameManager backtoMainMenu");
        var guardados = new[] { "TODO", "Sonidos", "CanvasEnJuego" }.Select(Escena.Buscar).ToArray();
        Assert.Contains("escena=0", Jugar("GameManager StartGameDesdeMenu"));
        Assert.Equal((1, 5), (TODO.sharedInstance.level, TODO.sharedInstance.vidas));
        Assert.Equal("SonidoPantalla", Programa.Sonando());
        Assert.Contains("escena=1", Jugar("wait 0.02"));
        Assert.Equal("CanvasEnJuego", Programa.Pantallas());
        Assert.Equal(guardados, new[] { "TODO", "Sonidos", "CanvasEnJuego" }.Select(Escena.Buscar));
    }

    [Fact]
    public void Moverse_solo_en_el_aire_y_soltar_sin_vidas()
    {
        EnJuego();
        Jugar("BotonDerecha derechaON", "wait 1");
        Assert.Equal(0f, Jugador.transform.position.x);
        Saltar();
        var x = Jugador.transform.position.x;
        Jugar("wait 0.5");
        Assert.Equal(2f, Jugador.transform.position.x - x, 2);
        Assert.True(Jugador.derecha);
        Jugar("BotonIzquierda izquierdaON", "wait 0.25");
        Assert.False(Jugador.derecha);
        for (int i = 0; i < 5; i++) Jugar("TODO restarVidas");
        Jugar("BotonDerecha derechaON", "wait 0.02");
        x = Jugador.transform.position.x;
        Jugar("wait 0.5");
        Assert.Equal(x, Jugador.transform.position.x);
        Assert.False(Animacion("derecha") || Animacion("izquierda"));
    }

    [Fact]
    public void Salto_cargado_y_pulsacion_corta()
    {
        EnJuego();
        Jugar("BotonSalto saltoON", "wait 0.1");
        Assert.True(Animacion("isLoadJump"));
        Jugar("BotonSalto saltoOFF", "wait 0.1");
        Assert.Equal(0f, Jugador.rbdy.velocity.y);
        Assert.False(Suena("Sonidos"));
        Jugar("BotonSalto saltoON", "wait 1");
        Assert.True(Animacion("cargaMaxima"));
        Jugar("BotonSalto saltoOFF", "wait 0.02");
        Assert.InRange(Jugador.rbdy.velocity.y, 29.9f, 31f);
        Assert.True(Suena("Sonidos"));
        Assert.False(Animacion("isLoadJump") || Animacion("cargaMaxima"));
    }

    [Fact]
    public void Borde_de_pantalla_pasa_al_otro_lado()
    {
        EnJuego();
        Jugar("touch CintaIzquierda", "wait 2.8");
        Assert.InRange(Jugador.transform.position.x, 2.2f, 2.3f);
        Jugar("touch CintaDerecha", "wait 0.6");
        Assert.InRange(Jugador.transform.position.x, -2.38f, -2.2f);
    }

    [Fact]
    public void Plataformas_moviles_cintas_hielo_y_pinchos()
    {
        EnJuego();
        Jugar("touch PlataformaMovil");
        float jugador = Jugador.transform.position.x, plataforma = Posicion("PlataformaMovil").x;
        Jugar("wait 0.5");
        Assert.NotEqual(plataforma, Posicion("PlataformaMovil").x);
        Assert.Equal(Posicion("PlataformaMovil").x - plataforma, Jugador.transform.position.x - jugador, 3);
        Jugar("touch CintaIzquierda");
        jugador = Jugador.transform.position.x;
        Jugar("wait 0.5");
        Assert.Equal(-0.5f, Jugador.transform.position.x - jugador, 2);
        Jugar("touch CintaDerecha");
        Assert.Equal(1f, Jugador.rbdy.velocity.x);

        float minX = 9, maxX = -9, minY = 9, maxY = -9, minZ = 99, maxZ = -99;
        for (int i = 0; i < 40; i++)
        {
            Jugar("wait 0.2");
            minX = Math.Min(minX, Posicion("PlataformaMovil").x);
            maxX = Math.Max(maxX, Posicion("PlataformaMovil").x);
            minY = Math.Min(minY, Posicion("MovilVertical").y);
            maxY = Math.Max(maxY, Posicion("MovilVertical").y);
            var z = Escena.Buscar("PlataformaHielo").transform.eulerAngles.z;
            minZ = Math.Min(minZ, z);
            maxZ = Math.Max(maxZ, z);
        }
        Assert.Equal((-1f, 1f, 4f, 6f), (MathF.Round(minX), MathF.Round(maxX), MathF.Round(minY), MathF.Round(maxY)));
        Assert.InRange(minZ, -17f, -16f);
        Assert.InRange(maxZ, 16f, 17f);

        var pinchos = Escena.Buscar("PlataformaPinchos").GetComponent<CapsuleCollider2D>();
        Assert.False(pinchos.enabled);
        Saltar();
        Assert.True(pinchos.enabled);
    }

    [Fact]
    public void Muertes_por_pez_pinchos_y_lava()
    {
        EnJuego();
        var pez = Escena.Buscar("PezDerecha").GetComponent<Collider2D>();
        Jugar("touch PezDerecha");
        Assert.Equal(4, TODO.sharedInstance.vidas);
        Assert.True(Suena("SonidoMuerte") && Animacion("muerto"));
        Assert.False(pez.enabled);
        Jugar("touch PezDerecha", "wait 0.25");
        Assert.Equal(4, TODO.sharedInstance.vidas);
        Assert.True(pez.enabled);
        Assert.False(Animacion("muerto"));

        foreach (var (muerte, vidas) in new[] { ("PlataformaPinchos", 3), ("Lava", 2) })
        {
            Saltar();
            Jugar("touch " + muerte, "wait 0.1");
            Assert.Equal(vidas, TODO.sharedInstance.vidas);
            Assert.NotEqual(0f, Jugador.transform.position.y);
            Jugar("wait 0.15");
            Assert.Equal(new Vector3(0, 0, 0), Jugador.transform.position);
        }

        Jugar("touch fin", "wait 0.05");
        var antes = Jugador;
        Assert.Contains("escena=2", Jugar("touch PezDerecha", "wait 0.25"));
        Assert.NotSame(antes, Jugador);
        Assert.Equal(1, TODO.sharedInstance.vidas);
    }

    [Fact]
    public void Lava_sube_al_pasar_de_5_y_vuelve_al_morir()
    {
        EnJuego();
        Jugar("wait 1");
        Assert.Equal(-3f, Posicion("Lava").y);
        Saltar();
        Jugar("wait 0.2");
        var y = Posicion("Lava").y;
        Jugar("wait 2");
        Assert.Equal(0.5f, Posicion("Lava").y - y, 3);
        Jugar("touch PezDerecha");
        Assert.Equal(-3f, Posicion("Lava").y);
        Jugar("wait 0.25");
        y = Posicion("Lava").y;
        Jugar("wait 1");
        Assert.Equal(y, Posicion("Lava").y);
    }

    [Fact]
    public void Kill_trigger_da_game_over_sin_quitar_vida()
    {
        EnJuego();
        Jugar("touch KillTrigger");
        Assert.Equal("GameOver", Programa.Pantallas());
        Assert.Equal(5, TODO.sharedInstance.vidas);
        Assert.False(Animacion("isAlive"));
    }

    [Fact]
    public void Potenciador_impulsa_20_y_desaparece()
    {
        EnJuego();
        Saltar();
        Jugar("touch BonusPotencia");
        Assert.Equal((0f, 20f), (Jugador.rbdy.velocity.x, Jugador.rbdy.velocity.y));
        Assert.True(Suena("SonidoPower"));
        Assert.StartsWith("No hay", Jugar("touch BonusPotencia"));
    }

    static void HastaNivel25()
    {
        EnJuego();
        while (TODO.sharedInstance.level < 25) Jugar("touch fin", "wait 0.05");
    }

    [Fact]
    public void Finales_de_nivel()
    {
        EnJuego();
        Assert.Contains("escena=2", Jugar("touch fin", "wait 0.05"));
        Assert.Equal(2, TODO.sharedInstance.level);
        Jugar("touch finLvl25", "wait 0.05");
        Assert.Equal((2, "CanvasEnJuego"), (TODO.sharedInstance.level, Programa.Pantallas()));
        Jugar("touch ultimoFin");
        Assert.Equal("Fin", Programa.Pantallas());
        Assert.True(Suena("SonidoFinal") && !Suena("SonidoPantalla"));

        HastaNivel25();
        Assert.Contains("escena=26", Jugar("touch finLvl25", "wait 0.05"));
        Assert.Equal(26, TODO.sharedInstance.level);

        Programa.Iniciar();
        HastaNivel25();
        Jugar("wait 1200", "touch finLvl25");
        Assert.Equal("Fin25", Programa.Pantallas());
        Assert.True(Suena("SonidoLvl25") && !Suena("SonidoPantalla"));
    }

    [Fact]
    public void Sin_vidas_pantalla_de_continuar()
    {
        EnJuego();
        var boton = Escena.Buscar("Continue").transform;
        for (int i = 0; i < 5; i++) Jugar("TODO restarVidas");
        Jugar("wait 1.9");
        Assert.Equal("Continuar", Programa.Pantallas());
        Assert.True(Suena("SonidoGameover") && !Suena("SonidoPantalla"));
        Assert.Equal(500f, boton.localPosition.x);
        Jugar("wait 0.2");
        Assert.Equal(0.2f, boton.localPosition.x);
        Jugar("Ads mostrarPubli", "wait 2.1");
        Assert.Equal(500f, boton.localPosition.x);
    }

    [Fact]
    public void Continuar_con_video_premiado()
    {
        EnJuego();
        for (int i = 0; i < 5; i++) Jugar("TODO restarVidas");
        var log = new StringWriter();
        Console.SetError(log);
        Jugar("wait 0.1", "Ads mostrarPubli");
        // Scene 0's ad script is gone with the load: only scene 1's handles the video.
        Assert.Single(log.ToString().Split('\n'), l => l.StartsWith("HandleRewardBasedVideoOpened"));
        Assert.Equal(5, TODO.sharedInstance.vidas);
        Assert.Equal("CanvasEnJuego", Programa.Pantallas());
        Jugar("TODO restarVidas", "Ads mostrarPubli");
        Assert.Equal(5, TODO.sharedInstance.vidas);
    }

    [Fact]
    public void Marcador_sigue_a_vidas_y_nivel()
    {
        EnJuego();
        Assert.Contains("hud=4/1", Jugar("TODO restarVidas", "wait 0.05"));
        Assert.Equal(4, TODO.sharedInstance.vidas);
        Assert.Contains("hud=4/2", Jugar("touch fin", "wait 0.05"));
    }

    [Fact]
    public void Camara_sigue_al_jugador_desde_2_y_vuelve_abajo()
    {
        EnJuego();
        Saltar();
        Jugar("wait 0.2", "touch PlataformaHielo", "wait 3");
        Cerca(new Vector3(0, Jugador.transform.position.y + 1, -10), Posicion("Camera"));
        Jugar("touch PezDerecha", "wait 3");
        Cerca(new Vector3(0.04f, 0.97f, -10), Posicion("Camera"));
    }

    [Fact]
    public void Decorado_y_peces_se_desplazan_y_vuelven()
    {
        var recorridos = new[] { ("OndaMarina1", -1f, 22f), ("OndaMarina2", -1f, 15f), ("Piedras1", -1f, 14.88f), ("Piedras2", -1f, 17.09f), ("PezDerecha", 1f, -8f), ("PezIzquierda", -1f, 8f) };
        var inicio = recorridos.Select(r => Posicion(r.Item1).x).ToArray();
        Jugar("wait 12");
        for (int i = 0; i < recorridos.Length; i++)
            Assert.Equal(inicio[i] + recorridos[i].Item2 * 12 + recorridos[i].Item3, Posicion(recorridos[i].Item1).x, 2);
    }

    [Fact]
    public void TriggerPlataformas_apaga_y_enciende_los_box_collider()
    {
        Jugar("Player desactivarCollider");
        Assert.All(UnityEngine.Object.FindObjectsOfType<BoxCollider2D>(), c => Assert.False(c.enabled));
        Jugar("Player activarCollider");
        Assert.All(UnityEngine.Object.FindObjectsOfType<BoxCollider2D>(), c => Assert.True(c.enabled));
    }
}
