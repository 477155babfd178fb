using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene, as Unity's scene file would hold it, with the game's own components and settings:
/// one layout for every build index. TODO, Sonidos and CanvasEnJuego are kept across loads, so
/// they are built only when they are not there yet.
/// </summary>
public static class Escena
{
    /// <summary>Finds an object by name, active or not.</summary>
    public static GameObject Buscar(string nombre) => Engine.Objects.FirstOrDefault(o => o.name == nombre);

    public static void Construir(int indice)
    {
        if (Buscar("TODO") == null)
            Nuevo("TODO").AddComponent<TODO>();
        if (Buscar("Sonidos") == null)
        {
            var sonidos = Nuevo("Sonidos");
            sonidos.AddComponent<AudioSource>();
            sonidos.AddComponent<Sonidos>();
            Sonido<SonidoMenu>(sonidos, false);
            Sonido<SonidoPantalla>(sonidos, true);
            Sonido<SonidoGameover>(sonidos, true);
            Sonido<SonidoFinal>(sonidos, true);
            Sonido<SonidoLvl25>(sonidos, true);
            Sonido<SonidoMeta>(sonidos, false);
            Sonido<SonidoMuerte>(sonidos, false);
            Sonido<SonidoPower>(sonidos, false);
        }
        var juego = Buscar("CanvasEnJuego");
        if (juego == null)
        {
            juego = Nuevo("CanvasEnJuego");
            juego.AddComponent<Canvas>();
            var vidas = Nuevo("Vidas", juego);
            vidas.AddComponent<Vidas>().myText = vidas.AddComponent<Text>();
            var niveles = Nuevo("Niveles", juego);
            niveles.AddComponent<Niveles>().myText = niveles.AddComponent<Text>();
        }

        var gameManager = Nuevo("GameManager");
        var gm = gameManager.AddComponent<GameManager>();
        gm.juegoCanvas = juego.GetComponent<Canvas>();
        gm.logoCanvas = Pantalla("Logo");
        gm.logoCanvas.gameObject.AddComponent<LogoInicio>();
        gm.caratulaCanvas = Pantalla("Caratula");
        gm.menuCanvas = Pantalla("Menu");
        gm.continuarCanvas = Pantalla("Continuar");
        gm.gameOverCanvas = Pantalla("GameOver");
        gm.finCanvas = Pantalla("Fin");
        gm.fin25 = Pantalla("Fin25");
        gm.creditosCanvas = Pantalla("Creditos");
        gameManager.AddComponent<OcularContinue>().neo = Nuevo("Continue", gm.continuarCanvas.gameObject).AddComponent<Button>();

        var controles = Pantalla("Controles").gameObject;
        Nuevo("BotonIzquierda", controles).AddComponent<BotonIzquierda>();
        Nuevo("BotonDerecha", controles).AddComponent<BotonDerecha>();
        Nuevo("BotonSalto", controles).AddComponent<BotonSalto>();

        var jugador = Nuevo("Player", tag: "Player");
        var pc = jugador.AddComponent<PlayerController>();
        pc.animator = jugador.AddComponent<Animator>();
        pc.jumpForce = 10;
        pc.jumpForceMax = 30;
        jugador.AddComponent<Rigidbody2D>();
        jugador.AddComponent<BoxCollider2D>();
        jugador.AddComponent<CapsuleCollider2D>();
        jugador.AddComponent<AudioSource>();
        jugador.AddComponent<TriggerPlataformas>();

        var camara = Nuevo("Camera");
        camara.transform.position = new Vector3(0.04f, 0.97f, -10f);
        camara.AddComponent<FollowCamera>().Target = jugador.transform;
        Nuevo("Ads").AddComponent<GoogleMobileAdsDemoScript>();

        var lava = Nuevo("Lava", y: -3);
        lava.AddComponent<Lava>();
        Collider(lava, true);

        var movil = Nuevo("PlataformaMovil", tag: "PlataformaMovil", x: -1, y: 2);
        var plataformaMovil = movil.AddComponent<PlataformaMovil>();
        plataformaMovil.distancia = 2;
        plataformaMovil.velocidad = .5f;
        Collider(movil, false);
        var vertical = Nuevo("MovilVertical", tag: "PlataformaMovil", x: 1, y: 4);
        var movilVertical = vertical.AddComponent<MovilVertical>();
        movilVertical.distancia = 2;
        movilVertical.velocidad = .5f;
        Collider(vertical, false);
        var hielo = Nuevo("PlataformaHielo", y: 6);
        hielo.AddComponent<PlataformaHielo>();
        Collider(hielo, false);
        var pinchos = Nuevo("PlataformaPinchos", tag: "PlataformaPinchos", y: 8);
        Collider(pinchos, false);
        pinchos.AddComponent<CapsuleCollider2D>().isTrigger = true;
        foreach (var cinta in new[] { "CintaIzquierda", "CintaDerecha" })
            Collider(Nuevo(cinta, tag: cinta, y: 1), false);

        var pezDerecha = Nuevo("PezDerecha", tag: "Pez", x: -4, y: 3);
        pezDerecha.AddComponent<PezEnemigoADerecha>().velocidad = 1;
        Collider(pezDerecha, true);
        var pezIzquierda = Nuevo("PezIzquierda", tag: "Pez", x: 4, y: 5);
        pezIzquierda.AddComponent<PezEnemigoAIzquierda>().velocidad = 1;
        Collider(pezIzquierda, true);
        foreach (var meta in new[] { "BonusPotencia", "fin", "ultimoFin", "finLvl25" })
            Collider(Nuevo(meta, tag: meta, y: 10), true);
        var killTrigger = Nuevo("KillTrigger", y: -6);
        killTrigger.AddComponent<KillTrigger>();
        Collider(killTrigger, true);

        Nuevo("OndaMarina1", y: -2).AddComponent<OndaMarina1>().velocidad = 2;
        Nuevo("OndaMarina2", y: -2).AddComponent<OndaMarina2>().velocidad = 2;
        Nuevo("Piedras1", y: -5).AddComponent<Piedras1>().velocidad = 2;
        Nuevo("Piedras2", x: 3, y: -5).AddComponent<Piedras2>().velocidad = 2;
    }

    static GameObject Nuevo(string nombre, GameObject padre = null, string tag = "Untagged", float x = 0, float y = 0)
    {
        var objeto = new GameObject(nombre) { tag = tag };
        objeto.transform.position = new Vector3(x, y, 0);
        objeto.transform.parent = padre?.transform;
        return objeto;
    }

    static Canvas Pantalla(string nombre) => Nuevo(nombre).AddComponent<Canvas>();

    static void Collider(GameObject objeto, bool trigger) => objeto.AddComponent<BoxCollider2D>().isTrigger = trigger;

    static void Sonido<T>(GameObject sonidos, bool musica) where T : MonoBehaviour, new()
    {
        var objeto = Nuevo(typeof(T).Name, sonidos);
        objeto.AddComponent<AudioSource>().playOnAwake = musica;
        objeto.AddComponent<T>();
    }
}
