/*
 * Runs the game-over countdown that keeps the left button disabled until a saved deadline passes.
 * Start either creates a deadline one minute ahead and stores its date parts in PlayerPrefs, or
 * reloads a stored one. Update recomputes the remaining seconds every frame and saves and shows
 * them. Once they go negative, it enables the button and shows PLAY AGAIN!!.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class canvasGameOver : MonoBehaviour
{
    Text tiempo;

    DateTime fechaInicial = new DateTime();
    DateTime fechaObjetivo = new DateTime();
    int horaInicial, minutosIniciales, segundosIniciales;
    int segundosRestantesParaJugar;

    const int MINUTOSASUMAR = 1;

    public Button botonIzq;
    // Start is called before the first frame update

    void Start()
    {
        botonIzq.enabled = false;

        GameObject objTiempo = GameObject.FindGameObjectWithTag("Tiempo");

        tiempo = objTiempo.GetComponent<Text>();

        // -1 is the default for a missing key. Update saves only non-negative values, so once the
        // key exists, later Starts reload the stored deadline instead of starting a new minute.
        if (PlayerPrefs.GetInt("segundosRestantesParaJugar", -1) == -1)
        {
            calcularFechaObjetivo();
            guardarFechaObjetivo();
        }
        else if (PlayerPrefs.GetInt("segundosRestantesParaJugar", -1) >= 0)
        {
            cargarFechaObjetivo();
        }
    }

    void Update()
    {
        // The cast truncates before 20 is added. For a fresh deadline TotalSeconds is about 59.9,
        // giving 59 + 20 = 79 on screen.
        segundosRestantesParaJugar = (int)(fechaObjetivo - DateTime.Now).TotalSeconds + 20;

        if (segundosRestantesParaJugar >= 0)
        {
            guardarSegundosRestantes();
            mostrarSegundosRestantes();
        }
        else
        {
            // Reached once the deadline plus the 20 extra seconds has passed. The saved count then
            // keeps its last non-negative value.
            botonIzq.enabled = true;
            tiempo.text = "PLAY AGAIN!!";
        }
    }

    private void calcularFechaObjetivo()
    {
        fechaInicial = DateTime.Now;
        fechaObjetivo = fechaInicial.AddMinutes(MINUTOSASUMAR);
    }

    private void mostrarSegundosRestantes()
    {
        tiempo.text = segundosRestantesParaJugar.ToString();
    }

    private void guardarSegundosRestantes()
    {
        PlayerPrefs.SetInt("segundosRestantesParaJugar", segundosRestantesParaJugar);
    }

    private void guardarFechaObjetivo()
    {
        PlayerPrefs.SetInt("year", fechaObjetivo.Year);
        PlayerPrefs.SetInt("month", fechaObjetivo.Month);
        PlayerPrefs.SetInt("day", fechaObjetivo.Day);
        PlayerPrefs.SetInt("hour", fechaObjetivo.Hour);
        PlayerPrefs.SetInt("minute", fechaObjetivo.Minute);
        PlayerPrefs.SetInt("second", fechaObjetivo.Second);
    }

    private void cargarFechaObjetivo()
    {
        // Rebuilt to whole seconds, because only the date parts down to seconds are saved.
        fechaObjetivo = new DateTime(PlayerPrefs.GetInt("year", -1), PlayerPrefs.GetInt("month", -1), PlayerPrefs.GetInt("day", -1), PlayerPrefs.GetInt("hour", -1), PlayerPrefs.GetInt("minute", -1), PlayerPrefs.GetInt("second", -1));
    }
}
