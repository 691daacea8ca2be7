/*
 * Controls one Unity scene as a singleton: Awake restores nivelActual and vidas from PlayerPrefs,
 * then Start requests a rewarded video ad and enters either the game-over or the menu state.
 * SetGameState is where the five canvases are switched and where each state's music is started.
 * Update moves to game over once vidas reaches zero, and keeps random tracks playing in the menu
 * and credits states. StartGame picks a player prefab from nivelActual, spawns it above the
 * SueloRojo object, points the camera at it, asks LevelGenerator for blocks and passes the slider
 * values to the spawned player's controller. KillZone and the ad script reach this object through
 * sharedInstance to change vidas or reload the scene.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

public class GameManager : MonoBehaviour
{

    private RewardBasedVideoAd rewardBasedVideo;

	/// <summary>
	/// Set only through SetGameState; KillZone reads it so that a death is counted only while the
	/// state is ingame.
	/// </summary>
	public GameState currentGameState;

    /// <summary>
    /// Assigned in Awake, so it points to the GameManager of the scene most recently loaded.
    /// </summary>
    public static GameManager sharedInstance;

    /// <summary>
    /// For each of the five states it handles, SetGameState enables exactly one of these canvases
    /// and disables the other four.
    /// </summary>
    public Canvas canvasMenu;
    public Canvas canvasGameOver;
    public Canvas canvasInGame;
    public Canvas canvasFelicitacion;
	public Canvas canvasCredits;


    /// <summary>
    /// Loaded in Awake with a default of 1; setNivelActual changes only this field and never writes
    /// PlayerPrefs.
    /// </summary>
    private int nivelActual;
    /// <summary>
    /// Prefabs cloned by the Instanciar methods; the clones are named with Unity's "(Clone)"
    /// suffix, which is what the name checks in setFuerzaDeRotacion, setJumpForceVertical and
    /// KillZone compare against.
    /// </summary>
    public PlayerControllerCuadradoUnColor playerCuadradoUnColores;
    public PlayerControllerCuadradoDosColores playerCuadradoDosColores;
    public PlayerController playerCuadradoCuatroColores;
    public PlayerControllerTrianguloUnColor playerTrianguloUnColores;
    public PlayerControllerTrianguloDosColores playerTrianguloDosColores;
    public PlayerControllerTrianguloTresColores playerTrianguloTresColores;

    /// <summary>
    /// Default of 5 when nothing is saved; KillZone decrements it and saves it, and Update enters
    /// game over at 0 or below.
    /// </summary>
    private int vidas;

    /// <summary>
    /// Read by setJumpForceVertical and setFuerzaDeRotacion; the rotation slider's value is negated
    /// before it is passed on.
    /// </summary>
    public Slider sliderJump;
    public Slider sliderRotation;

    /// <summary>
    /// Deactivated only when entering the menu state; the other states leave it as it is.
    /// </summary>
    public GameObject misil;


    /// <summary>
    /// The five win clips are picked by GenerarWinSoundAleatorio, the three lost clips by
    /// GenerarLostSoundAleatorio, the nine clips from clip3Vibrafone onward by
    /// GenerarMenuCreditoSoundAleatorio, and mainTheme by GenerarMainTheme.
    /// </summary>
    public AudioClip winElectricPiano;
	public AudioClip winNormal;
    public AudioClip winVibrafone;
	public AudioClip winVibrafoneAguadoMax;
	public AudioClip winVibrafoneAgudo;
	public AudioClip mainTheme;

	public AudioClip lostVibrafoneAgudo;
	public AudioClip lostVibrafoneGrave;
	public AudioClip lostVibrafoneMedio;

	public AudioClip clip3Vibrafone;
	public AudioClip clip4RapidaVibrafone;
	public AudioClip clip5RapidaElectric;
	public AudioClip clip6ElectricPiano;
	public AudioClip intrigaElectric;
	public AudioClip intrigaNormal;
	public AudioClip intrigaVibrafone;
	public AudioClip mainthemeNormal;
	public AudioClip mainthemeNormalFast;

    /// <summary>
    /// Runs before any Start method, so other scripts can use sharedInstance and the loaded values
    /// from their own Start.
    /// </summary>
    public void Awake()
    {

        sharedInstance = this;

        nivelActual = PlayerPrefs.GetInt("nivelActual",1);
        vidas = PlayerPrefs.GetInt("vidas", 5);

    }
    private void Start()
    {

        
        // Any exception thrown by the ad request is caught and printed, so the state choice below
        // still runs.
        try
        {
            GoogleMobileAdsDemoScript.sharedInstance.RequestRewardBasedVideo();
        }
        catch {

            print("REQUEST REWARD ERROR EN EL START DEL GAMEMANAGERE");

        }
        // Only a count of exactly 0 goes to game over here; a negative count opens the menu first,
        // and then Update switches to game over on the first frame.
        if (vidas == 0)
        {
            GameOver();
        }
        else
        {
            Menu();
        }

    }

    private void Update()
    {

        // The state check keeps GameOver from running again on every frame, which would otherwise
        // restart the lost sound each time.
        if (vidas <= 0 && currentGameState != GameState.gameOver)
        {
            GameOver();

        }

        if (currentGameState == GameState.menu || currentGameState == GameState.credits)
        {

            // Needs an active object tagged AudioManager that has an AudioSource; when its clip
            // finishes, the next frame starts another random track, so the tracks play one after
            // another.
            GameObject player = GameObject.FindGameObjectWithTag("AudioManager");
            if (!player.GetComponent<AudioSource>().isPlaying)
                GenerarMenuCreditoSoundAleatorio();

        }

    }

    public void StartGame()
    {
        // Switching state first shows the in-game canvas and starts the main theme before the
        // player is spawned.
        SetGameState(GameState.ingame);
        
        // The mapping is 1 one-color square, 3 one-color triangle, 2/5/8 two-color square, 4/6/9
        // two-color triangle, 7/10 three-color triangle, and 11 four-color square; a level of 0 or
        // below matches no case and spawns nothing.
        if (nivelActual <= 11)
        {
            switch (nivelActual)
            {
                case 1:
                    InstanciarCuadradoUnColores();
                    break;
                case 3:
                    InstanciarTrianguloUnColores();
                    break;
                case 2:
                case 5:
                case 8:
                    InstanciarCuadradoDosColores();
                    break;
                case 4:
                case 6:
                case 9:
                    InstanciarTrianguloDosColores();
                    break;
                case 7:
                case 10:
                    InstanciarTrianguloTresColores();
                    break;
                case 11:
                    InstanciarCuadradoCuatroColores();
                    break;
            }
        }
        else
        {
           
            // Past level 11 the shape cycles by remainder: 13 gives 1 (two-color triangle), 14
            // gives 2 (three-color triangle), 15 gives 3 (four-color square), and 16 gives 0
            // (two-color square).
            if (nivelActual % 4 == 1)
            {
                InstanciarTrianguloDosColores();
            }
            else if (nivelActual % 4 == 2)
            {
                InstanciarTrianguloTresColores();
            }
            else if (nivelActual % 4 == 3)
            {
                InstanciarCuadradoCuatroColores();
            }
            else
            {
                InstanciarCuadradoDosColores();
            }


        }

        // Runs after Instantiate has already created the new player, so it exists when the
        // camera's target is set.
        GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
        CameraFollow camaraFollow = camera.GetComponent<CameraFollow>();
        camaraFollow.setTarget();
        camaraFollow.ResetCameraFollow();

        LevelGenerator.sharedInstance.GenerateFiveBlocks();

        // Both setters look up the object tagged Player, so they only take effect once a player
        // has been spawned above.
        setJumpForceVertical();
        setFuerzaDeRotacion();

    }


    public void GameOver()
    {
        SetGameState(GameState.gameOver);
        

    }

    private void InGame()
    {
        SetGameState(GameState.ingame);
        

    }

    public void Menu()
    {
      
        SetGameState(GameState.menu);
        

    }

    public void Felicitacion()
    {
      
        SetGameState(GameState.felicitacion);
        

    }

	public void loadCredits()
	{


		SetGameState(GameState.credits);

	}

    /// <summary>
    /// Besides the canvases, each branch toggles the canvasGameOver script on the object tagged
    /// GameOver, enabling it only for the gameOver state. That object must stay active, because
    /// FindGameObjectWithTag finds only active objects; disabling a Canvas component does not
    /// deactivate its GameObject.
    /// </summary>
    private void SetGameState(GameState newGameState)
    {
		currentGameState = newGameState;
        if (newGameState == GameState.menu)
        {

            // The menu and credits states start no music here; Update supplies their tracks once
            // the source stops.
            misil.SetActive(false);
            //mainMenu
            canvasMenu.enabled = true;

            //GameOver
            canvasGameOver.enabled = false;
            GameObject.FindGameObjectWithTag("GameOver").GetComponent<canvasGameOver>().enabled = false;

            //InGame
            canvasInGame.enabled = false;

            //Felicitacion
            canvasFelicitacion.enabled = false;

            //Credits
            canvasCredits.enabled = false;


        }
        else if (newGameState == GameState.ingame)
        {

            //mainMenu
            canvasMenu.enabled = false;

            //GameOver
            canvasGameOver.enabled = false;
            GameObject.FindGameObjectWithTag("GameOver").GetComponent<canvasGameOver>().enabled = false;

            //InGame
            canvasInGame.enabled = true;


            //Felicitacion
            canvasFelicitacion.enabled = false;

            //Credits
            canvasCredits.enabled = false;

			// Replaces whatever was playing with the looping main theme.
			GenerarMainTheme();

        }
        else if (newGameState == GameState.gameOver)
        {

            //mainMenu
            canvasMenu.enabled = false;

            //GameOver
            canvasGameOver.enabled = true;
            GameObject.FindGameObjectWithTag("GameOver").GetComponent<canvasGameOver>().enabled = true;

            //InGame
            canvasInGame.enabled = false;

            //Felicitacion
            canvasFelicitacion.enabled = false;

            //Credits
            canvasCredits.enabled = false;

            // Stops the current audio and queues a lost sound after a short delay.
            GenerarLostSoundAleatorio();

        }
        else if (newGameState == GameState.felicitacion)
        {

            //mainMenu
            canvasMenu.enabled = false;

            //GameOver
            canvasGameOver.enabled = false;
            GameObject.FindGameObjectWithTag("GameOver").GetComponent<canvasGameOver>().enabled = false;

            //InGame
            canvasInGame.enabled = false;


            //Felicitacion
            canvasFelicitacion.enabled = true;

            //Credits
            canvasCredits.enabled = false;

            // Plays a one-shot win sound; the source's own clip is cleared first, so nothing
            // resumes afterwards.
            GenerarWinSoundAleatorio();

        }
		else if (newGameState == GameState.credits)
		{

			//mainMenu
			canvasMenu.enabled = false;

			//GameOver
			canvasGameOver.enabled = false;
			GameObject.FindGameObjectWithTag("GameOver").GetComponent<canvasGameOver>().enabled = false;

			//InGame
			canvasInGame.enabled = false;


			//Felicitacion
			canvasFelicitacion.enabled = false;

			//Credits
			canvasCredits.enabled = true;

		}

        currentGameState = newGameState;

    }


    /// <summary>
    /// Dispatches on the name of the first object tagged Player and calls the matching controller's
    /// singleton. The bare name PlayerCuadradoDosColores is accepted as well as the clone name.
    /// With no player, or with an unknown name, nothing happens. Example: a slider value of 3 is
    /// passed as -3.
    /// </summary>
    public void setFuerzaDeRotacion()
    {

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            if (player.name == "PlayerCuadradoCuatroColores(Clone)")
            {

                PlayerController.sharedInstance.setFuerzaDeRotacion(-sliderRotation.value);

            }
            else if (player.name == "PlayerCuadradoDosColores(Clone)" || player.name == "PlayerCuadradoDosColores")
            {

                PlayerControllerCuadradoDosColores.sharedInstance.setFuerzaDeRotacion(-sliderRotation.value);

            }
            else if (player.name == "PlayerTrianguloDosColores(Clone)")
            {

                PlayerControllerTrianguloDosColores.sharedInstance.setFuerzaDeRotacion(-sliderRotation.value);

            }
            else if (player.name == "PlayerTrianguloTresColores(Clone)")
            {

                PlayerControllerTrianguloTresColores.sharedInstance.setFuerzaDeRotacion(-sliderRotation.value);

            }
            else if (player.name == "PlayerCuadradoUnColor(Clone)")
            {

                PlayerControllerCuadradoUnColor.sharedInstance.setFuerzaDeRotacion(-sliderRotation.value);

            }
            else if (player.name == "PlayerTrianguloUnColor(Clone)")
            {

                PlayerControllerTrianguloUnColor.sharedInstance.setFuerzaDeRotacion(-sliderRotation.value);

            }


        }

    }


    /// <summary>
    /// Uses the same name-based dispatch as setFuerzaDeRotacion, but passes sliderJump's value
    /// unchanged.
    /// </summary>
    public void setJumpForceVertical()
    {

        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {

            if (player.name == "PlayerCuadradoCuatroColores(Clone)")
            {

                PlayerController.sharedInstance.setJumpForceVertical(sliderJump.value);

            }
            else if (player.name == "PlayerCuadradoDosColores(Clone)" || player.name == "PlayerCuadradoDosColores")
            {

                PlayerControllerCuadradoDosColores.sharedInstance.setJumpForceVertical(sliderJump.value);

            }
            else if (player.name == "PlayerTrianguloDosColores(Clone)")
            {

                PlayerControllerTrianguloDosColores.sharedInstance.setJumpForceVertical(sliderJump.value);

            }
            else if (player.name == "PlayerTrianguloTresColores(Clone)")
            {

                PlayerControllerTrianguloTresColores.sharedInstance.setJumpForceVertical(sliderJump.value);

            }
            else if (player.name == "PlayerCuadradoUnColor(Clone)")
            {

                PlayerControllerCuadradoUnColor.sharedInstance.setJumpForceVertical(sliderJump.value);

            }
            else if (player.name == "PlayerTrianguloUnColor(Clone)")
            {

                PlayerControllerTrianguloUnColor.sharedInstance.setJumpForceVertical(sliderJump.value);

            }


            
        }

    }

    /// <summary>
    /// Changes only the in-memory value; the next scene load's Awake reads PlayerPrefs again.
    /// </summary>
    public void setNivelActual(int nivelActual)
    {

        this.nivelActual = nivelActual;

    }

    public int getNivelActual()
    {

        return this.nivelActual;

    }

    /// <summary>
    /// In-memory only; KillZone saves the count to PlayerPrefs itself right after calling this.
    /// </summary>
    public void setVidas(int vidas)
    {

        this.vidas = vidas;

    }

    public int getVidas()
    {

        return this.vidas;

    }


    public void InstanciarCuadradoUnColores()
    {

        // Spawns 10 units above the object tagged SueloRojo, which must exist in the scene.
        //Establecer posicuin desde que se inicia
        GameObject spawnPoint = GameObject.FindGameObjectWithTag("SueloRojo");
        Instantiate(playerCuadradoUnColores, new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y + 10, spawnPoint.transform.position.z), playerCuadradoUnColores.transform.rotation);

    }

    public void InstanciarCuadradoDosColores()
    {

        //Establecer posicuin desde que se inicia
        GameObject spawnPoint = GameObject.FindGameObjectWithTag("SueloRojo");
        // Uses the same placement as the other Instanciar methods: x and z from SueloRojo, y plus
        // 10, and the prefab's own rotation. For example, a floor at (0, -2, 0) spawns the player
        // at (0, 8, 0).
        Instantiate(playerCuadradoDosColores, new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y + 10, spawnPoint.transform.position.z), playerCuadradoDosColores.transform.rotation);

    }

    public void InstanciarCuadradoCuatroColores()
    {

        //Establecer posicuin desde que se inicia
        GameObject spawnPoint = GameObject.FindGameObjectWithTag("SueloRojo");
        Instantiate(playerCuadradoCuatroColores, new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y + 10, spawnPoint.transform.position.z), playerCuadradoCuatroColores.transform.rotation);

    }

    public void InstanciarTrianguloUnColores()
    {

        //Establecer posicuin desde que se inicia
        GameObject spawnPoint = GameObject.FindGameObjectWithTag("SueloRojo");
        Instantiate(playerTrianguloUnColores, new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y + 10, spawnPoint.transform.position.z), playerTrianguloUnColores.transform.rotation);

    }

    public void InstanciarTrianguloDosColores()
    {

        //Establecer posicuin desde que se inicia
        GameObject spawnPoint = GameObject.FindGameObjectWithTag("SueloRojo");
        Instantiate(playerTrianguloDosColores, new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y + 10, spawnPoint.transform.position.z), playerTrianguloDosColores.transform.rotation);

    }


    public void InstanciarTrianguloTresColores()
    {

        //Establecer posicuin desde que se inicia
        GameObject spawnPoint = GameObject.FindGameObjectWithTag("SueloRojo");
        Instantiate(playerTrianguloTresColores, new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y + 10, spawnPoint.transform.position.z), playerTrianguloTresColores.transform.rotation);

    }


    public void ReiniciarEscena()
    {

        // The new scene's Awake reloads nivelActual and vidas from PlayerPrefs, so values set
        // through the setters without being saved are lost.
        SceneManager.LoadScene("SampleScene");

    }

    public void ReiniciarEscena5Vidas()
    {

        // Saves 5 before reloading, so the new scene's Awake reads 5 instead of the old count.
        vidas = 5;
        PlayerPrefs.SetInt("vidas", vidas);
        PlayerPrefs.SetInt("segundosRestantesParaJugar", -1);
        SceneManager.LoadScene("SampleScene");

    }

    public void ReiniciarEscenaConAnuncioBonificado()
    {

        // Called from the ad script's reward handler; it saves 15 so the reloaded scene starts
        // with that count.
        vidas = 15;
        PlayerPrefs.SetInt("vidas", vidas);
        PlayerPrefs.SetInt("segundosRestantesParaJugar", -1);
        SceneManager.LoadScene("SampleScene");

    }




    private void GenerarWinSoundAleatorio()
    {

        // The clock's current second (0–59) serves as the random value; 60 divides evenly by 5, so
        // each clip gets 12 seconds. Example: second 37 gives 37 % 5 = 2, which plays
        // winVibrafone.
        int numRand = System.DateTime.Now.Second;

        Debug.Log("imprimiendo numRand de WIN -->" + numRand);

        GameObject audioManager = GameObject.FindGameObjectWithTag("AudioManager");

		AudioSource audioSorce = audioManager.GetComponent<AudioSource>();

		// Stopping and clearing the clip ends the looping main theme; the one-shot then plays at
		// 0.3 of the source's 0.5 volume.
		audioSorce.Stop();

		audioSorce.clip = null;

		audioSorce.volume = 0.5f;

        if (numRand % 5 == 0)
        {

			audioSorce.PlayOneShot(winElectricPiano,0.3f);

        }
        else if (numRand % 5 == 1)
        {

			audioSorce.PlayOneShot(winNormal,0.3f);

        }
        else if (numRand % 5 == 2)
        {

			audioSorce.PlayOneShot(winVibrafone,0.3f);

        }
        else if (numRand % 5 == 3)
        {

			audioSorce.PlayOneShot(winVibrafoneAguadoMax,0.3f);

        }
        else if (numRand % 5 == 4)
        {

			audioSorce.PlayOneShot(winVibrafoneAgudo,0.3f);

        }



    }

    /// <summary>
    /// Sets the main theme as the source's clip at volume 0.13 and loops it; PlayDelayed(0) starts
    /// it at once.
    /// </summary>
    private void GenerarMainTheme()
    {

		Debug.Log ("entrando en main theme");

		GameObject audioManager = GameObject.FindGameObjectWithTag("AudioManager");

		audioManager.GetComponent<AudioSource> ().Stop();

		Debug.Log ("imprimiendo en main theme objeto"+audioManager);

		audioManager.GetComponent<AudioSource> ().volume = 0.13f;

		audioManager.GetComponent<AudioSource> ().clip = this.mainTheme;

		audioManager.GetComponent<AudioSource> ().loop = true;

		audioManager.GetComponent<AudioSource> ().PlayDelayed(0);



    }

    private void GenerarLostSoundAleatorio()
    {

        // 60 divides evenly by 3, so each lost clip gets 20 seconds; for example, second 44 gives
        // 44 % 3 = 2, which picks lostVibrafoneMedio.
        int numRand = System.DateTime.Now.Second;

        Debug.Log("imprimiendo numRand de LOST -->" + numRand);

        GameObject audioManager = GameObject.FindGameObjectWithTag("AudioManager");

		AudioSource audioSorce = audioManager.GetComponent<AudioSource>();

		audioSorce.Stop();

		audioSorce.clip = null;

		audioSorce.volume = 0.5f;

        if (numRand % 3 == 0)
        {

			audioSorce.clip = this.lostVibrafoneAgudo;

        }
        else if (numRand % 3 == 1)
        {

			audioSorce.clip = this.lostVibrafoneGrave;

        }
        else if (numRand % 3 == 2)
        {

			audioSorce.clip = this.lostVibrafoneMedio;

        }

		audioSorce.loop = false;

		// Not looped, and played after 1.5 seconds; Update does not restart music in the gameOver
		// state.
		audioSorce.PlayDelayed(1.5f);



    }


    private void GenerarMenuCreditoSoundAleatorio()
    {

        // 60 = 6 × 9 + 6, so remainders 0–5 occur for 7 seconds each and 6–8 for 6 seconds each.
        // Example: second 25 gives 25 % 9 = 7, which picks mainthemeNormal.
        int numRand = System.DateTime.Now.Second;

        Debug.Log("imprimiendo numRand de MenuCredito -->" + numRand);

        GameObject audioManager = GameObject.FindGameObjectWithTag("AudioManager");

		AudioSource audioSorce = audioManager.GetComponent<AudioSource>();

		audioSorce.Stop();

		audioSorce.clip = null;

		audioSorce.volume = 0.5f;

        if (numRand % 9 == 0)
        {

			audioSorce.clip = this.clip3Vibrafone;

        }
        else if (numRand % 9 == 1)
        {

			audioSorce.clip = this.clip4RapidaVibrafone;

        }
        else if (numRand % 9 == 2)
        {

			audioSorce.clip = this.clip5RapidaElectric;

        }
        else if (numRand % 9 == 3)
        {

			audioSorce.clip = this.clip6ElectricPiano;

        }
        else if (numRand % 9 == 4)
        {

			audioSorce.clip = this.intrigaElectric;

        }
        else if (numRand % 9 == 5)
        {

			audioSorce.clip = this.intrigaNormal;

        }
        else if (numRand % 9 == 6)
        {

			audioSorce.clip = this.intrigaVibrafone;

        }
        else if (numRand % 9 == 7)
        {

			audioSorce.clip = this.mainthemeNormal;

        }
        else if (numRand % 9 == 8)
        {

			audioSorce.clip = this.mainthemeNormalFast;
        }

		// Not looped, so when the clip ends Update sees the source silent and picks another track.
		audioSorce.loop = false;

		audioSorce.PlayDelayed(0);



    }



}
