// One test a job of ../shared/JOBS.md, through SampleScene as the example host builds it.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test gets its own empty PlayerPrefs file from Partida, and drives the game only through
/// host commands and what the scene exposes.
/// </summary>
public class TrabajosTests : Partida
{
    /// <summary>
    /// The clip names the menu may pick its music from.
    /// </summary>
    static readonly string[] pistasDelMenu = { "clip3Vibrafone", "clip4RapidaVibrafone", "clip5RapidaElectric", "clip6ElectricPiano", "intrigaElectric", "intrigaNormal", "intrigaVibrafone", "mainthemeNormal", "mainthemeNormalFast" };

    [Fact]
    public void ArrancaEnElMenuConElNivelYLasVidasPorDefectoYUnaPistaQueSeRenueva()
    {
        Iniciar();

        Assert.Equal(1, Juego.getNivelActual());
        Assert.Equal(5, Juego.getVidas());
        Assert.StartsWith("state: menu\nscreen: menu\nmusic: ", Consola.Pantalla());
        Assert.Contains(Escena.actual.musica.clip.name, pistasDelMenu);
        // After six seconds the menu music is still playing, because a new clip has taken over.
        Ejecutar("wait 6");
        Assert.True(Escena.actual.musica.isPlaying);
    }

    [Fact]
    public void JugarCreaLaFiguraYCincoBloquesEncadenadosConSusZonas()
    {
        Iniciar();

        string pantalla = Ejecutar("click play");

        Assert.StartsWith("state: ingame\nscreen: in game | LIVES:  5 | Level 1 0%\nplayer: PlayerCuadradoUnColor(Clone) at (-17.00, 9.", pantalla);
        var bloques = LevelGenerator.sharedInstance.currentBlocks;
        Assert.Equal(5, bloques.Count);
        Assert.All(bloques, b => Assert.Equal("UnColoresFacilEstatico(Clone)", b.name));
        // The first block starts at the level start point, and each following block starts where
        // the one before it exits.
        Assert.Equal(LevelGenerator.sharedInstance.levelStartPoint.position, bloques[0].startPoint.position);
        for (int i = 1; i < 5; i++)
        {
            Assert.Equal(bloques[i - 1].exitPoint.position, bloques[i].startPoint.position);
        }
        // The leave zone is 11 units past the fourth block, the finish 11 past the fifth, and the
        // kill zone at the third block's x.
        Assert.Equal(bloques[3].transform.position.x + 11, GameObject.FindGameObjectWithTag("LeaveZone").transform.position.x, 3);
        Assert.Equal(bloques[4].transform.position.x + 11, GameObject.FindGameObjectWithTag("FinalLevel").transform.position.x, 3);
        Assert.Equal(bloques[2].transform.position.x, GameObject.FindGameObjectWithTag("KillZone").transform.position.x, 3);
        Assert.Equal(-17, GameObject.FindGameObjectWithTag("MainCamera").transform.position.x, 3);
        Assert.EndsWith("music: mainTheme\n", pantalla);
        Assert.True(Escena.actual.musica.loop);
    }

    [Fact]
    public void LosDeslizadoresSeAplicanALaFiguraAlEmpezar()
    {
        Iniciar();

        Ejecutar("slider jump 20", "slider rotation 5", "click play");

        Assert.Equal(20, PlayerControllerCuadradoUnColor.sharedInstance.jumpForceVertical);
        // The rotation slider's value comes back with its sign turned, so 5 becomes -5.
        Assert.Equal(-5, PlayerControllerCuadradoUnColor.sharedInstance.fuerzaDeRotacion);
    }

    [Fact]
    public void LosBotonesTactilesMuevenYHacenSaltarALaFiguraAsentada()
    {
        Iniciar();

        Ejecutar("click play", "press right", "wait 1");
        // Pressing right during the first second leaves x at -17, since the figure has not settled
        // yet.
        Assert.Equal(-17, Jugador.transform.position.x, 3);
        Ejecutar("wait 2", "release right");
        float x = Jugador.transform.position.x;
        Assert.True(x > -16);
        Ejecutar("press upright", "wait 0.5", "release upright");
        Assert.True(Jugador.transform.position.y > 3);
        // A plain upright jump rises above y 3 without moving sideways.
        Assert.Equal(x, Jugador.transform.position.x, 3);
        Ejecutar("wait 3", "press left", "press upleft", "wait 0.5", "release left", "release upleft");
        // Left with upleft moves the figure more than 2 units left and turns it.
        Assert.True(Jugador.transform.position.x < x - 2);
        Assert.NotEqual(0, Jugador.transform.eulerAngles.z);
    }

    [Fact]
    public void AterrizarConElLadoEquivocadoCuestaUnaVidaYReconstruyeElNivel()
    {
        Iniciar("nivelActual=11");
        Ejecutar("click play", "wait 2");
        var viejos = LevelGenerator.sharedInstance.currentBlocks.ToList();

        // A short jump right makes the level-11 figure land with a side that does not match the
        // floor.
        Ejecutar("press right", "press upright", "wait 0.1", "release right", "release upright", "wait 2.5");

        Assert.Equal(4, Juego.getVidas());
        Assert.Equal(4, PlayerPrefs.GetInt("vidas", 0));
        Assert.Contains("LIVES:  4", Consola.Pantalla());
        Assert.Equal("deadSound", Jugador.GetComponent<AudioSource>().lastOneShot.name);
        // The figure is placed again at x -17, above y 5, so it falls in again.
        Assert.Equal(-17, Jugador.transform.position.x, 3);
        Assert.True(Jugador.transform.position.y > 5);
        Assert.Equal(viejos.Select(b => b.name), Bloques());
        // The same block names come back, but every block is a new object.
        Assert.Empty(viejos.Intersect(LevelGenerator.sharedInstance.currentBlocks));
    }

    [Fact]
    public void CaerEnLaZonaMortalCuestaUnaVida()
    {
        Iniciar();

        Ejecutar("click play", "wait 2", "press left", "wait 5", "release left");

        Assert.Equal(4, PlayerPrefs.GetInt("vidas", 0));
        Assert.Contains("LIVES:  4", Consola.Pantalla());
        Assert.Equal("deadSound", Jugador.GetComponent<AudioSource>().lastOneShot.name);
        Assert.Equal(-17, Jugador.transform.position.x, 3);
    }

    [Fact]
    public void PasarLaZonaDeSalidaQuitaLosBloquesViejosYAnadeCinco()
    {
        Iniciar();
        Ejecutar("click play", "wait 2");
        var viejos = LevelGenerator.sharedInstance.currentBlocks.ToList();

        // Running right for 19 seconds passes the leave zone.
        Ejecutar("press right", "wait 19");

        var bloques = LevelGenerator.sharedInstance.currentBlocks;
        Assert.Equal(7, bloques.Count);
        // The old fourth and fifth blocks are kept at the front, and five new ones follow them,
        // for seven in all.
        Assert.Equal(viejos.Skip(3), bloques.Take(2));
        Assert.Equal(bloques[1].exitPoint.position, bloques[2].startPoint.position);
        // The leave zone moves to 11 units past the sixth block, ready for the next batch.
        Assert.Equal(bloques[5].transform.position.x + 11, GameObject.FindGameObjectWithTag("LeaveZone").transform.position.x, 3);
        Assert.Equal(GameState.ingame, Juego.currentGameState);
    }

    [Fact]
    public void LlegarALaMetaGuardaElNivelSiguienteYFelicita()
    {
        Iniciar();

        // Twenty-three seconds of running reaches the finish of level 1.
        string pantalla = Ejecutar("click play", "wait 2", "press right", "wait 23");

        Assert.StartsWith("state: felicitacion\nscreen: congratulations | CONGRATULATIONS!! LEVEL 1 PASSED!!\n", pantalla);
        Assert.Equal(2, PlayerPrefs.GetInt("nivelActual", 0));
        Assert.StartsWith("win", Escena.actual.musica.lastOneShot.name);
        Assert.True(Juego.misil.activeSelf);
        // The misil is shown 5 units below the background's y.
        Assert.Equal(GameObject.FindGameObjectWithTag("fondoPantalla").transform.position.y - 5, Juego.misil.transform.position.y);
        Assert.StartsWith("state: menu", Ejecutar("click next"));
        Assert.Equal(2, Juego.getNivelActual());
    }

    [Fact]
    public void ElMarcadorMuestraVidasYProgreso()
    {
        Iniciar("vidas=3");

        string pantalla = Ejecutar("click play", "wait 2", "press right", "wait 4");

        // With three lives saved, four seconds of running to the right reach 17% of level 1.
        Assert.Contains("screen: in game | LIVES:  3 | Level 1 17%\n", pantalla);
    }

    [Fact]
    public void SinVidasLlegaElFinDelJuegoConUnaCuentaAtrasQueDesbloqueaElBoton()
    {
        Iniciar("vidas=1");

        // With one life, falling into the kill zone ends the game; clicking play again while the
        // count is running changes nothing.
        Ejecutar("click play", "wait 2", "press left", "wait 5", "release left", "wait 2", "click playagain");

        Assert.Equal(GameState.gameOver, Juego.currentGameState);
        Assert.InRange(int.Parse(GameObject.FindGameObjectWithTag("Tiempo").GetComponent<Text>().text), 78, 80);
        Assert.StartsWith("lost", Escena.actual.musica.clip.name);
        Assert.True(Escena.actual.musica.isPlaying);
        // Saving the year 2000 puts the finish time in the past, so the restarted game offers play
        // again at once.
        Iniciar("year=2000");
        Assert.Contains("screen: game over | PLAY AGAIN!!", Consola.Pantalla());
        Assert.StartsWith("state: menu", Ejecutar("click playagain"));
        Assert.Equal(5, Juego.getVidas());
    }

    [Fact]
    public void ElVideoConRecompensaCargaYReiniciaCon15Vidas()
    {
        Iniciar("vidas=0");

        // The first click only starts the load, prints a message and stays in gameOver; the second
        // click grants the reward.
        Ejecutar("click video");
        Assert.Contains("[message] Video is loading.Wait and press again", salida.ToString());
        Assert.Equal(GameState.gameOver, Juego.currentGameState);
        string pantalla = Ejecutar("click video");

        Assert.StartsWith("state: menu", pantalla);
        Assert.Equal(15, Juego.getVidas());
        Assert.Equal(15, PlayerPrefs.GetInt("vidas", 0));

        StringWriter registro = new StringWriter();
        // Standard error is captured from here on, so the count below covers only the later click.
        Console.SetError(registro);
        Juego.setVidas(0);
        Ejecutar("wait 0.02", "click video");
        Assert.Equal(15, Juego.getVidas());
        // After lives are set to 0, one more click brings them back to 15, and the reward handler
        // shows in the log exactly once.
        Assert.Single(Regex.Matches(registro.ToString(), "HandleRewardBasedVideoRewarded"));
    }

    [Fact]
    public void LosCreditosSeAbrenYVuelvenAlMenuConLaMusicaRotando()
    {
        Iniciar();

        Assert.StartsWith("state: credits\nscreen: credits\n", Ejecutar("click credits"));
        // Six seconds in, the music is still playing, so the credits keep their music going.
        Ejecutar("wait 6");
        Assert.True(Escena.actual.musica.isPlaying);
        Assert.StartsWith("state: menu\nscreen: menu\n", Ejecutar("click back"));
    }
}
