// Example host: builds the scene "SampleScene" in code from the game's real classes, as the Unity editor's scene would, with blank placeholders for art and sound.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the lookups that Consola reads from each built scene: every screen with its texts, buttons
/// by command name, and touch controls by name. Engine calls the private constructor through the
/// delegate given to Registrar.
/// </summary>
public class Escena
{
    /// <summary>
    /// The floors' layer.
    /// </summary>
    public const int capaSuelo = 8;

    /// <summary>
    /// The scene as last loaded.
    /// </summary>
    public static Escena actual;

    /// <summary>
    /// Each canvas made by Pantalla maps to the Text objects parented under it, in creation order.
    /// Consola prints them only while the canvas is enabled.
    /// </summary>
    public readonly Dictionary<Canvas, List<Text>> pantallas = new Dictionary<Canvas, List<Text>>();
    /// <summary>
    /// Keyed by the name given to Boton, which is also the word after "click". A second button with
    /// the same name would replace the first. Consola clicks only while both the button and its
    /// canvas are enabled.
    /// </summary>
    public readonly Dictionary<string, (Button boton, Canvas canvas)> botones = new Dictionary<string, (Button, Canvas)>();
    /// <summary>
    /// Press and release handlers bound to the four touch-control instances, called by Consola's
    /// "press" and "release".
    /// </summary>
    public readonly Dictionary<string, (Action presionar, Action soltar)> tactiles = new Dictionary<string, (Action, Action)>();
    public GameManager gameManager;
    public AudioSource musica;
    public Transform sueloInicial;

    public static void Registrar()
    {
        // Each load runs the lambda, which builds a new Escena and stores it in actual. Consola
        // compares that reference before and after a command to see whether a reload happened.
        Engine.RegisterScene("SampleScene", () => actual = new Escena());
    }

    /// <summary>
    /// Engine.Load runs this while it is building a scene, so Despertar does nothing here. No Awake
    /// runs until the whole scene exists, which lets fields such as hud.textoVidas be set after
    /// AddComponent but before Awake.
    /// </summary>
    Escena()
    {
        GameObject objGameManager = new GameObject("GameManager");
        GameManager gm = gameManager = objGameManager.AddComponent<GameManager>();

        // The centre is at x -17 and the width is 34.882, so the floor spans x -34.441 to 0.441
        // with its top at y 0. Its right edge meets levelStartPoint at x 0.441.
        GameObject suelo = Caja("SueloInicial", new Vector3(-17, -0.5f, 0), new Vector2(34.882f, 1), "SueloRojo", false);
        suelo.layer = capaSuelo;
        sueloInicial = suelo.transform;
        // The spawn point is 9.5 above the floor's top.
        Vector3 aparicion = new Vector3(-17, 9.5f, 0);

        gm.canvasMenu = Pantalla("menu");
        gm.sliderJump = new GameObject("SliderJump").AddComponent<Slider>();
        gm.sliderJump.value = 12;
        gm.sliderRotation = new GameObject("SliderRotation").AddComponent<Slider>();
        gm.sliderRotation.value = 2;
        Boton("play", gm.canvasMenu, gm.StartGame);
        Boton("credits", gm.canvasMenu, gm.loadCredits);

        gm.canvasInGame = Pantalla("in game");
        canvasInGame hud = gm.canvasInGame.gameObject.AddComponent<canvasInGame>();
        hud.textoVidas = Texto(gm.canvasInGame);
        hud.textoProgreso = Texto(gm.canvasInGame);

        gm.canvasGameOver = Pantalla("game over");
        // The GameOver object stays active, so a tag look-up can find it even while its canvas is
        // disabled.
        gm.canvasGameOver.gameObject.tag = "GameOver";
        gm.canvasGameOver.enabled = false;
        canvasGameOver finDelJuego = gm.canvasGameOver.gameObject.AddComponent<canvasGameOver>();
        // A disabled script gets no Start from Engine.RunFrame until something enables it.
        finDelJuego.enabled = false;
        Texto(gm.canvasGameOver).gameObject.tag = "Tiempo";
        finDelJuego.botonIzq = Boton("playagain", gm.canvasGameOver, gm.ReiniciarEscena5Vidas);
        GoogleMobileAdsDemoScript anuncios = new GameObject("GoogleMobileAds").AddComponent<GoogleMobileAdsDemoScript>();
        // The ads object sits outside every canvas, but its button is under the game-over canvas.
        // A "click video" therefore works only while that canvas shows.
        anuncios.botonVideo = Boton("video", gm.canvasGameOver, anuncios.ShowRewardBasedVideo);

        gm.canvasFelicitacion = Pantalla("congratulations");
        gm.canvasFelicitacion.gameObject.AddComponent<canvasFelicitacion>().textFelicitacion = Texto(gm.canvasFelicitacion);
        Boton("next", gm.canvasFelicitacion, gm.ReiniciarEscena);

        gm.canvasCredits = Pantalla("credits");
        Boton("back", gm.canvasCredits, gm.Menu);

        // Jugador turns each player into a prefab, so no player is in the scene, and Pantalla
        // shows none, until one is copied in with Instantiate.
        gm.playerCuadradoUnColores = Jugador<PlayerControllerCuadradoUnColor>("PlayerCuadradoUnColor", aparicion);
        gm.playerCuadradoDosColores = Jugador<PlayerControllerCuadradoDosColores>("PlayerCuadradoDosColores", aparicion);
        gm.playerCuadradoCuatroColores = Jugador<PlayerController>("PlayerCuadradoCuatroColores", aparicion);
        gm.playerTrianguloUnColores = Jugador<PlayerControllerTrianguloUnColor>("PlayerTrianguloUnColor", aparicion);
        gm.playerTrianguloDosColores = Jugador<PlayerControllerTrianguloDosColores>("PlayerTrianguloDosColores", aparicion);
        gm.playerTrianguloTresColores = Jugador<PlayerControllerTrianguloTresColores>("PlayerTrianguloTresColores", aparicion);

        gm.misil = new GameObject("Misil");
        // Every public AudioClip field of GameManager gets a silent 5-second clip named after the
        // field. The "music:" line of the screen therefore shows field names.
        foreach (var campo in typeof(GameManager).GetFields().Where(c => c.FieldType == typeof(AudioClip)))
        {
            campo.SetValue(gm, new AudioClip(campo.Name, 5));
        }

        GameObject generador = new GameObject("LevelGenerator");
        LevelGenerator niveles = generador.AddComponent<LevelGenerator>();
        niveles.levelStartPoint = new GameObject("LevelStartPoint").transform;
        niveles.levelStartPoint.position = new Vector3(0.441f, 0, 0);
        niveles.leaveZone = Zona<LeaveZone>("LeaveZone");
        niveles.finalLevel = Zona<FinalLevel>("FinalLevel");
        // The lists must already exist on the component; the loop only adds one block to each. The
        // block's name is the field name minus its first five characters: a field
        // "listaBloquesMov" would give "BloquesMov", with an animated floor.
        foreach (var pool in typeof(LevelGenerator).GetFields().Where(c => c.FieldType == typeof(List<LevelBlock>) && c.Name != "currentBlocks"))
        {
            ((List<LevelBlock>)pool.GetValue(niveles)).Add(Bloque(pool.Name.Substring("lista".Length)));
        }

        // The trigger spans x -2000 to 2000 and y -7 to -5, below the floors.
        Caja("KillZone", new Vector3(0, -6, 0), new Vector2(4000, 2), "KillZone", true).AddComponent<KillZone>();
        GameObject camara = new GameObject("Main Camera");
        camara.tag = "MainCamera";
        camara.transform.position = new Vector3(0, 0, -10);
        camara.AddComponent<Camera>();
        camara.AddComponent<CameraFollow>();
        GameObject audio = new GameObject("AudioManager");
        audio.tag = "AudioManager";
        musica = audio.AddComponent<AudioSource>();
        new GameObject("Fondo").tag = "fondoPantalla";

        BotonDer der = new GameObject("right").AddComponent<BotonDer>();
        tactiles["right"] = (der.botonDerPresionado, der.botonDerDesPresionado);
        BotonIzq izq = new GameObject("left").AddComponent<BotonIzq>();
        tactiles["left"] = (izq.botonIzqPresionado, izq.botonIzqDesPresionado);
        BotonArribaDer arribaDer = new GameObject("upright").AddComponent<BotonArribaDer>();
        tactiles["upright"] = (arribaDer.botonArribaDerPresionado, arribaDer.botonArribaDerDesPresionado);
        BotonArribaIzq arribaIzq = new GameObject("upleft").AddComponent<BotonArribaIzq>();
        tactiles["upleft"] = (arribaIzq.botonArribaIzqPresionado, arribaIzq.botonArrribaIzqDesPresionado);
    }

    /// <summary>
    /// Texto looks a canvas up in pantallas, so only canvases made here can take texts.
    /// </summary>
    Canvas Pantalla(string nombre)
    {
        Canvas canvas = new GameObject(nombre).AddComponent<Canvas>();
        pantallas[canvas] = new List<Text>();
        return canvas;
    }

    Text Texto(Canvas canvas)
    {
        Text texto = new GameObject("Text").AddComponent<Text>();
        texto.transform.SetParent(canvas.transform);
        pantallas[canvas].Add(texto);
        return texto;
    }

    Button Boton(string nombre, Canvas canvas, Action alPulsar)
    {
        Button boton = new GameObject(nombre).AddComponent<Button>();
        boton.transform.SetParent(canvas.transform);
        // alPulsar is bound when the scene is built, for example to that scene's gm.StartGame.
        boton.onClick.AddListener(() => alPulsar());
        botones[nombre] = (boton, canvas);
        return boton;
    }

    /// <summary>
    /// The box is centred on posicion: a size of (1, 40) at y 0 covers y -20 to 20.
    /// </summary>
    static GameObject Caja(string nombre, Vector3 posicion, Vector2 tamano, string tag, bool disparador)
    {
        GameObject objeto = new GameObject(nombre);
        objeto.tag = tag;
        objeto.transform.position = posicion;
        BoxCollider2D caja = objeto.AddComponent<BoxCollider2D>();
        caja.size = tamano;
        caja.isTrigger = disparador;
        return objeto;
    }

    static T Jugador<T>(string nombre, Vector3 posicion) where T : MonoBehaviour, new()
    {
        GameObject jugador = Caja(nombre, posicion, new Vector2(1, 1), "Player", false);
        jugador.AddComponent<Rigidbody2D>();
        jugador.AddComponent<AudioSource>();
        T controlador = jugador.AddComponent<T>();
        // 1 << 8 is 256, a mask that selects only the floor layer. T must declare public fields
        // named groundLayer and deadSound; otherwise GetField gives null and SetValue throws.
        typeof(T).GetField("groundLayer").SetValue(controlador, (LayerMask)(1 << capaSuelo));
        typeof(T).GetField("deadSound").SetValue(controlador, new AudioClip("deadSound", 1));
        // This is removed before any Awake has run, because the scene is still being built, so the
        // template never gets Awake or updates.
        Engine.Prefab(jugador);
        return controlador;
    }

    static BoxCollider2D Zona<T>(string tag) where T : MonoBehaviour, new()
    {
        // Each zone is a trigger 1 wide and 40 high at x -1000, named and tagged alike, then kept
        // only as a prefab.
        GameObject zona = Caja(tag, new Vector3(-1000, 0, 0), new Vector2(1, 40), tag, true);
        zona.AddComponent<T>();
        return Engine.Prefab(zona).GetComponent<BoxCollider2D>();
    }

    /// <summary>
    /// A placeholder block: its start and exit points lie 20.876 apart, over a red floor; the
    /// floors of the "Mov" pools are animated.
    /// </summary>
    static LevelBlock Bloque(string nombre)
    {
        GameObject objeto = new GameObject(nombre);
        LevelBlock bloque = objeto.AddComponent<LevelBlock>();
        bloque.startPoint = new GameObject("StartPoint").transform;
        bloque.exitPoint = new GameObject("ExitPoint").transform;
        bloque.exitPoint.position = new Vector3(20.876f, 0, 0);
        // Centred at 10.438 and 20.876 wide, the floor spans exactly from startPoint at x 0 to
        // exitPoint, with its top at y 0.
        GameObject suelo = Caja("Suelo", new Vector3(10.438f, -0.5f, 0), new Vector2(20.876f, 1), "SueloRojo", false);
        suelo.layer = capaSuelo;
        // The test is case-sensitive.
        if (nombre.EndsWith("Mov"))
        {
            suelo.AddComponent<Animator>();
        }
        // The children are parented first so that the recursive Prefab call takes them out of the
        // scene too.
        foreach (GameObject hijo in new[] { bloque.startPoint.gameObject, bloque.exitPoint.gameObject, suelo })
        {
            hijo.transform.SetParent(objeto.transform);
        }
        Engine.Prefab(objeto);
        return bloque;
    }
}
