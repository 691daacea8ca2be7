// Test helper: a game started as the example host starts it, from its own empty PlayerPrefs, driven by the host's commands without the pacing.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Partida : IDisposable
{
    readonly string preferencias = Path.GetTempFileName();
    protected readonly StringWriter salida = new StringWriter();
    Consola consola;

    protected Partida()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", preferencias);
        Console.SetError(TextWriter.Null);
        Console.SetOut(salida);
        typeof(RewardBasedVideoAd).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    /// <summary>
    /// Starts the game, as a restart would, after saving these "key=value" preferences.
    /// </summary>
    protected void Iniciar(params string[] guardado)
    {
        foreach (string[] par in guardado.Select(g => g.Split('=')))
        {
            PlayerPrefs.SetInt(par[0], int.Parse(par[1]));
        }
        consola = new Consola(false);
    }

    /// <summary>
    /// Runs the commands in turn and returns the last screen.
    /// </summary>
    protected string Ejecutar(params string[] ordenes)
    {
        return ordenes.Select(consola.Ejecutar).ToList().Last();
    }

    protected static GameManager Juego
    {
        get { return Escena.actual.gameManager; }
    }

    protected static GameObject Jugador
    {
        get { return GameObject.FindGameObjectWithTag("Player"); }
    }

    protected static string[] Bloques()
    {
        return LevelGenerator.sharedInstance.currentBlocks.Select(b => b.name).ToArray();
    }

    public void Dispose()
    {
        File.Delete(preferencias);
    }
}
