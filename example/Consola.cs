// Example host: takes the player's typed commands, one a line, and prints the screen after each.
using System;
using System.Linq;
using UnityEngine;

public class Consola
{
    /// <summary>
    /// When true, "wait" runs its frames at the pace of the clock, as a player would see them.
    /// </summary>
    readonly bool alRitmoDelReloj;

    public Consola(bool alRitmoDelReloj)
    {
        this.alRitmoDelReloj = alRitmoDelReloj;
        Escena.Registrar();
        Engine.Load("SampleScene");
        Engine.RunFrame();
    }

    /// <summary>
    /// Carries out one command and returns the screen, or a message when it can't.
    /// </summary>
    public string Ejecutar(string linea)
    {
        string[] partes = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string orden = partes.Length > 0 ? partes[0] : "";
        string nombre = partes.Length > 1 ? partes[1] : "";
        Escena escena = Escena.actual;
        if (orden == "click" && escena.botones.TryGetValue(nombre, out var boton))
        {
            if (boton.boton.enabled && boton.canvas.enabled)
            {
                boton.boton.onClick.Invoke();
            }
        }
        else if ((orden == "press" || orden == "release") && escena.tactiles.TryGetValue(nombre, out var tactil))
        {
            (orden == "press" ? tactil.presionar : tactil.soltar)();
        }
        else if (orden == "slider" && (nombre == "jump" || nombre == "rotation") && partes.Length > 2 && float.TryParse(partes[2], out float valor))
        {
            (nombre == "jump" ? escena.gameManager.sliderJump : escena.gameManager.sliderRotation).value = valor;
        }
        else if (orden == "wait" && float.TryParse(nombre, out float segundos))
        {
            for (int i = 1; i < Math.Round(segundos / Engine.paso); i++)
            {
                Engine.RunFrame();
                if (alRitmoDelReloj)
                {
                    System.Threading.Thread.Sleep((int)(Engine.paso * 1000));
                }
            }
        }
        else
        {
            return "unknown command: " + linea.Trim() + "\n";
        }
        Engine.RunFrame();
        if (Escena.actual != escena)
        {
            Engine.RunFrame();
        }
        return Pantalla();
    }

    /// <summary>
    /// The game state, the screen that shows with its texts, the player and the track playing.
    /// </summary>
    public static string Pantalla()
    {
        Escena escena = Escena.actual;
        string texto = "state: " + escena.gameManager.currentGameState + "\n";
        foreach (var pantalla in escena.pantallas.Where(p => p.Key.enabled))
        {
            texto += "screen: " + pantalla.Key.name + string.Concat(pantalla.Value.Select(t => " | " + t.text.Replace("\n", " "))) + "\n";
        }
        GameObject jugador = GameObject.FindGameObjectWithTag("Player");
        if (jugador != null)
        {
            texto += "player: " + jugador.name + " at " + jugador.transform.position + ", angle " + jugador.transform.eulerAngles.z.ToString("0") + "\n";
        }
        AudioSource musica = escena.musica;
        AudioClip pista = musica.isPlaying ? musica.clip : musica.lastOneShot;
        return texto + "music: " + (pista != null ? pista.name : "none") + "\n";
    }
}
