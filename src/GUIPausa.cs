/*
 * Pause-menu buttons for a running race: pause and resume switch the Juego state, while retry and
 * quit restore normal time and pass a scene name to the abrirEscena coroutine. Start resolves the
 * sound and game managers through the AdministradorBusquedas object and fills the labels from the
 * current language strings, so Start must have run before any button is pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUIPausa : MonoBehaviour
{
    public Text lblContinuar;
    public Text lblReintentar;
    public Text lblSalir;

    public PanelLoading panelLoading;
    

    //Variables
    private bool cargandoNivel = false;
    private Juego juego;
    private AdministradorBusquedas administradorBusquedas;
    private AdministradorSonidos administradorSonidos;

    // Use this for initialization
    void Start () {
        administradorBusquedas = GameObject.Find("AdministradorBusquedas").GetComponent<AdministradorBusquedas>();
        administradorSonidos = administradorBusquedas.getAdministradorSonidos().GetComponent<AdministradorSonidos>();
        juego = administradorBusquedas.getJuego().GetComponent<Juego>();

        lblContinuar.text = AdministradorStrings.instancia.estructLenguaje.continueGame;
        lblReintentar.text = AdministradorStrings.instancia.estructLenguaje.retry;
        lblSalir.text = AdministradorStrings.instancia.estructLenguaje.quit;
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void btnPausa()
    {
        administradorSonidos.playSonidoGUIBtn2();
        juego.setEstado(EstadoJuego.EnPausa);
    }

    public void btnContinuar()
    {
        administradorSonidos.playSonidoGUIBtn2();
        juego.setEstado(EstadoJuego.Activo);
    }

    public void btnReiniciar()
    {
        Time.timeScale = 1; //Con el Time.timescale en 0 la escena no se puede cargar
        administradorSonidos.playSonidoGUIBtn();
        // Retry reloads the scene that is open now, so the level starts again from the beginning.
        StartCoroutine("abrirEscena", Application.loadedLevelName);
    }

    public void btnSalir()
    {
        Time.timeScale = 1; //Con el Time.timescale en 0 la escena no se puede cargar
        administradorSonidos.playSonidoGUIBtn();

        // Quitting returns to the title screen, except in progressive games, which go back to
        // level selection instead.
        string escena = Escenas.titulo;
        if(DatosPartida.instancia.tipoPartida == ETipoPartida.progresivo)
        {
            escena = Escenas.seleccionNivel;
        }
        
        StartCoroutine("abrirEscena", escena);
    }

    IEnumerator abrirEscena(string nombreEscena)
    {
        // The flag makes repeated clicks harmless: only the first request in this scene runs the
        // ad check, shows the loading panel and loads; later requests end at once.
        if (!cargandoNivel)
        {
            AdministradorAnuncios.instancia.evaluarMostrarAnuncio();

            cargandoNivel = true;
            
            if (panelLoading != null)
            {
                panelLoading.mostrar();
            }

            administradorSonidos.playSonidoGUIBtn();
            // A zero-second wait still yields until a later frame, so the loading panel can be
            // drawn before the synchronous load starts.
            yield return new WaitForSeconds(0f);

            // "quit" is a sentinel name that closes the application instead of loading a scene.
            if (nombreEscena != "quit")
            {
                SceneManager.LoadScene(nombreEscena);
            }
            else
            {
                Application.Quit();
                Debug.Log("Have Quit");
            }

        }
    }
}
