// Tests of the rules the jobs rest on: shapes, pools, block counts, landing windows, progress and the countdown.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Juego and Jugador are looked up again on every use, so after each Iniciar they refer to whatever
/// the new game has built.
/// </summary>
public class ReglasTests : Partida
{
    [Fact]
    public void CadaNivelTieneSuFigura()
    {
        // The expected figure for levels 1 to 15, read at index nivel - 1; level 4, for example,
        // expects PlayerTrianguloUnColor(Clone).
        string[] figuras = { "CuadradoUnColor", "CuadradoDosColores", "TrianguloUnColor", "TrianguloDosColores", "CuadradoDosColores", "TrianguloDosColores", "TrianguloTresColores", "CuadradoDosColores", "TrianguloDosColores", "TrianguloTresColores", "CuadradoCuatroColores", "CuadradoDosColores", "TrianguloDosColores", "TrianguloTresColores", "CuadradoCuatroColores" };
        for (int nivel = 1; nivel <= figuras.Length; nivel++)
        {
            // Each level gets a fresh game, with its own saved nivelActual.
            Iniciar("nivelActual=" + nivel);
            MonoBehaviour[] prefabs = { Juego.playerCuadradoUnColores, Juego.playerCuadradoDosColores, Juego.playerCuadradoCuatroColores, Juego.playerTrianguloUnColores, Juego.playerTrianguloDosColores, Juego.playerTrianguloTresColores };
            // The prefabs are put at zero first, so the check at the end shows that spawning
            // placed only the clone and moved none of the prefabs.
            Array.ForEach(prefabs, p => p.transform.position = Vector3.zero);
            Ejecutar("click play");
            Assert.Equal("Player" + figuras[nivel - 1] + "(Clone)", Jugador.name);
            // The clone starts at x -17, and its y only has to begin with 9, so that small drops
            // while it settles do not matter.
            Assert.StartsWith("(-17.00, 9.", Jugador.transform.position.ToString());
            Assert.All(prefabs, p => Assert.Equal(Vector3.zero, p.transform.position));
        }
    }

    [Fact]
    public void LosBloquesSalenDeLasListasDelNivelYSeRepitenTrasMorir()
    {
        (int nivel, string[] listas)[] casos =
        {
            (3, new[] { "UnColoresFacilEstatico" }),
            (9, new[] { "DosColoresFacilEstatico" }),
            (12, new[] { "DosColoresFacilEstatico", "DosColoresFacilMov" }),
            (22, new[] { "TresColoresFacilEstatico", "TresColoresFacilMov" }),
            (35, new[] { "CuatroColoresFacilEstatico", "CuatroColoresFacilMov", "CuatroColoresMedioEstatico" }),
            (68, new[] { "DosColoresFacilEstatico", "DosColoresFacilMov", "DosColoresMedioEstatico", "DosColoresMedioMov", "DosColoresDificilEstatico", "DosColoresDificilMov" }),
        };
        foreach (var caso in casos)
        {
            Iniciar("nivelActual=" + caso.nivel);
            Ejecutar("click play");
            // The "(Clone)" suffix is stripped so that names can be compared with the list names
            // for that level.
            Assert.All(Bloques(), b => Assert.Contains(b.Replace("(Clone)", ""), caso.listas));
        }
        // These are the blocks of the last case, level 68.
        string[] antes = Bloques();
        // At least two kinds are needed, so that an equal list after dying shows the order was
        // kept and not merely one kind repeated.
        Assert.True(antes.Distinct().Count() > 1);
        // Running left after the figure settles drops it into the kill zone, as in
        // CaerEnLaZonaMortalCuestaUnaVida, which costs one life.
        Ejecutar("wait 2", "press left", "wait 5");
        Assert.Equal(4, Juego.getVidas());
        // The same names in the same order, so the level is rebuilt from the same draw.
        Assert.Equal(antes, Bloques());
    }

    [Fact]
    public void LaMetaApareceCuandoEstanTodosLosBloquesDelNivel()
    {
        Iniciar("nivelActual=20");
        Ejecutar("click play");
        // Level 20 creates five blocks, all in the first batch, so the finish has to exist
        // straight away.
        Assert.Equal(5, LevelGenerator.sharedInstance.obtenerBloquesTotalesQueSeCrearanEnNivel());
        Assert.NotNull(GameObject.FindGameObjectWithTag("FinalLevel"));

        Iniciar("nivelActual=21");
        Ejecutar("click play");
        // Level 21 creates ten blocks, so the finish is still missing after the first five.
        Assert.Equal(10, LevelGenerator.sharedInstance.obtenerBloquesTotalesQueSeCrearanEnNivel());
        Assert.Null(GameObject.FindGameObjectWithTag("FinalLevel"));
        Ejecutar("wait 2", "press right", "wait 19");
        var bloques = LevelGenerator.sharedInstance.currentBlocks;
        // After the second batch, the finish sits 11 units past the last block's x, to three
        // decimal places.
        Assert.Equal(bloques.Last().transform.position.x + 11, GameObject.FindGameObjectWithTag("FinalLevel").transform.position.x, 3);
    }

    [Fact]
    public void CadaFiguraAceptaSusColoresYAngulos()
    {
        (int nivel, string suelo, float angulo, bool pierde)[] casos =
        {
            (11, "SueloVerde", 270, false), (11, "SueloVerde", 0, true), (11, "SueloRojo", 5, false), (11, "SueloRojo", 358, false),
            (11, "SueloRojo", 90, true), (11, "SueloAmarillo", 90, false), (11, "SueloAzul", 180, false), (11, "SueloAzul", 90, true), (11, "Untagged", 0, true),
            (2, "SueloRojo", 270, false), (2, "SueloRojo", 90, false), (2, "SueloRojo", 180, true),
            (2, "SueloAzul", 180, false), (2, "SueloAzul", 90, false), (2, "SueloAzul", 270, false), (2, "SueloAzul", 0, true), (2, "SueloVerde", 270, true),
            (4, "SueloRojo", 243, false), (4, "SueloRojo", 0, false), (4, "SueloRojo", 250, true),
            (4, "SueloAzul", 115, false), (4, "SueloAzul", 0, false), (4, "SueloAzul", 243, true), (4, "SueloVerde", 0, true),
            (7, "SueloRojo", 0, false), (7, "SueloRojo", 120, true), (7, "SueloAzul", 243, false), (7, "SueloAzul", 0, true),
            (7, "SueloVerde", 116, false), (7, "SueloVerde", 110, true), (7, "SueloAmarillo", 0, true),
            (1, "SueloAzul", 45, false), (3, "SueloVerde", 200, false),
        };
        // One game per level, with nine lives saved so that a run of failed landings cannot end
        // the game.
        foreach (var grupo in casos.GroupBy(c => c.nivel))
        {
            Iniciar("nivelActual=" + grupo.Key, "vidas=9");
            Ejecutar("click play", "wait 2");
            foreach (var caso in grupo)
            {
                int vidas = Juego.getVidas();
                // The tag of the floor the figure stands on and the figure's angle are changed,
                // then one short wait lets the game judge the landing; for level 11, SueloRojo
                // passes at 5 and 358 but not at 90, so a few degrees either side still count.
                Escena.actual.sueloInicial.gameObject.tag = caso.suelo;
                Jugador.transform.rotation = Quaternion.Euler(0, 0, caso.angulo);
                Ejecutar("wait 0.02");
                // The case is printed in the message, so a failure names its level, tag and angle.
                Assert.True(vidas - Juego.getVidas() == (caso.pierde ? 1 : 0), caso.ToString());
                // The tag and angle are reset and the game waits two seconds, so the next case
                // starts from a settled figure.
                Escena.actual.sueloInicial.gameObject.tag = "SueloRojo";
                Jugador.transform.rotation = Quaternion.identity;
                Ejecutar("wait 2");
            }
        }
    }

    [Fact]
    public void UnSueloAnimadoLlevaALaFiguraYUnoEstaticoNo()
    {
        Iniciar("nivelActual=12");
        Ejecutar("click play", "wait 2", "press right", "wait 1");
        // After one second of running, the figure has not yet reached a moving floor.
        Assert.Null(Jugador.transform.parent);
        Ejecutar("wait 3", "release right");

        // Landing on an animated floor makes that floor the figure's parent.
        Transform suelo = Jugador.transform.parent;
        Assert.NotNull(suelo.GetComponent<Animator>());
        float x = Jugador.transform.position.x;
        // Moving the parent carries the child by the same 2 units through Transform.position.
        suelo.position = suelo.position + new Vector3(2, 0, 0);
        Assert.Equal(x + 2, Jugador.transform.position.x, 3);
        // A jump leaves the floor and drops the parent.
        Ejecutar("press upright", "wait 0.1");
        Assert.Null(Jugador.transform.parent);
    }

    [Fact]
    public void ElProgresoQuedaEntre0Y100()
    {
        Iniciar();
        // Falling left, behind the start, still shows 0%, not a negative value.
        Assert.Contains("Level 1 0%", Ejecutar("click play", "wait 2", "press left", "wait 1"));
        // Placing the figure far past the level shows 100%, not more.
        Jugador.transform.position = new Vector3(150, 0.5f, 0);
        Assert.Contains("Level 1 100%", Ejecutar("wait 0.02"));
    }

    [Fact]
    public void LaCuentaAtrasSigueTrasReiniciarElJuego()
    {
        DateTime objetivo = DateTime.Now.AddSeconds(30);
        // A finish time 30 seconds ahead is saved in parts, next to 50 remaining seconds; reading
        // 48 to 50 leaves room for the time the start takes.
        Iniciar("vidas=0", "segundosRestantesParaJugar=50", "year=" + objetivo.Year, "month=" + objetivo.Month, "day=" + objetivo.Day, "hour=" + objetivo.Hour, "minute=" + objetivo.Minute, "second=" + objetivo.Second);
        Assert.InRange(int.Parse(GameObject.FindGameObjectWithTag("Tiempo").GetComponent<Text>().text), 48, 50);

        // The first start's preferences remain in the same file; with -1 saved, the count shows 78
        // to 80 and the play again button stays locked.
        Iniciar("segundosRestantesParaJugar=-1");
        Assert.InRange(int.Parse(GameObject.FindGameObjectWithTag("Tiempo").GetComponent<Text>().text), 78, 80);
        Assert.False(Escena.actual.botones["playagain"].boton.enabled);
    }

    [Fact]
    public void ConCeroVidasGuardadasArrancaEnElFinDelJuego()
    {
        Iniciar("vidas=0");

        // With zero lives saved, the game opens straight on the game over screen, without passing
        // through the menu.
        Assert.StartsWith("state: gameOver\nscreen: game over | ", Consola.Pantalla());
        Ejecutar("wait 2");
        Assert.StartsWith("lost", Escena.actual.musica.clip.name);
    }
}
