/*
 * Title screen: each play button writes one kind of game setup into DatosPartida.instancia and
 * then has abrirEscena load the scene that continues it, while other buttons open settings, the
 * controller check or quit. Start resolves the managers through AdministradorBusquedas, shows the
 * title dialog, fills the labels from the current language strings and picks the PC or mobile
 * button panel. habilitarBtnTimeAttack and habilitarBtnEventos make those buttons usable, and
 * verificarEventosNuevos decides from the event list whether the "new" label shows. Fields a
 * button does not write keep whatever an earlier setup left in DatosPartida.instancia.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUITitulo : MonoBehaviour
{
    public GameObject logoJuego;
    public GameObject panelBotonesMobil;
    public GameObject panelBotonesPC;

    public DialogosTitulo dialogosTitulo;

    public PanelLoading panelLoading;

    /// <summary>
    /// Time-attack and events buttons exist in both panels; the enabling methods switch each pair
    /// together so both layouts stay in step.
    /// </summary>
    public Button btnTimeAttackMovil;
    public Button btnEventosMovil;
    public Button btnTimeAttackPC;
    public Button btnEventosPC;

    public Text lblNiveles;
    public Text lblNiveles2;
    public Text lblModoInfinito;
    public Text lblModoInfinito2;
    public Text lblEventos;
    public Text lblEventos2;
    public Text lblMultiplayer2;
    public Text lblNuevo;

    //Variables
    private bool cargandoNivel = false;
    private AdministradorBusquedas administradorBusquedas;
    private AdministradorSonidos administradorSonidos;
    private AdministradorDatos administradorDatos;
    private AdministradorDatosOnline administradorDatosOnline;

    /// <summary>
    /// Percentage chance that the title dialog is shown when the screen opens.
    /// </summary>
    private int probabilidadMostrarDialogo = 100;

    // Use this for initialization
    void Start()
    {
        administradorBusquedas = GameObject.Find("AdministradorBusquedas").GetComponent<AdministradorBusquedas>();
        administradorSonidos = administradorBusquedas.getAdministradorSonidos().GetComponent<AdministradorSonidos>();
        administradorDatos = administradorBusquedas.getAdministradorDatos().GetComponent<AdministradorDatos>();
        administradorDatosOnline = administradorBusquedas.getAdministradorDatosOnline().GetComponent<AdministradorDatosOnline>();

        // Random.Range with int bounds excludes the upper one, so the roll is 0 to 99; with
        // probabilidadMostrarDialogo at 100 every roll passes and the dialog always shows.
        int probabilidad = Random.Range(0, 100);

        if (probabilidad <= probabilidadMostrarDialogo)
        {
            mostrarDialogo();
        }

        lblNiveles.text = AdministradorStrings.instancia.estructLenguaje.levels;
        lblNiveles2.text = AdministradorStrings.instancia.estructLenguaje.levels;
        lblModoInfinito.text = AdministradorStrings.instancia.estructLenguaje.infiniteMode;
        lblModoInfinito2.text = AdministradorStrings.instancia.estructLenguaje.infiniteMode;
        lblEventos.text = AdministradorStrings.instancia.estructLenguaje.events;
        lblEventos2.text = AdministradorStrings.instancia.estructLenguaje.events;
        lblMultiplayer2.text = AdministradorStrings.instancia.estructLenguaje.multiplayer;
        lblNuevo.text = AdministradorStrings.instancia.estructLenguaje.newEvent;

        mostrarBotones();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void mostrarDialogo()
    {
        dialogosTitulo.mostrarDialogo();
    }

    private void mostrarBotones()
    {
        logoJuego.SetActive(true);

        // The Windows player and the Windows editor get the PC panel; every other platform,
        // including other desktop systems, gets the mobile panel.
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
        {
            panelBotonesPC.SetActive(true);
            panelBotonesMobil.SetActive(false);
        }
        else
        {
            panelBotonesPC.SetActive(false);
            panelBotonesMobil.SetActive(true);
        }
    }

    public void sldCantidadJugadores()
    {
    }

    /// <summary>
    /// Progressive levels: race mode chosen through level selection, with
    /// incrementarDificultadSegunTiempo and computer players on. listaCodigosDificultad and
    /// permitirConfiguracion are not reset here.
    /// </summary>
    public void btnJugarNivelesProgresivos()
    {
        DatosPartida.instancia.tipoPartida = ETipoPartida.progresivo;
        DatosPartida.instancia.modoJuego = EModoJuego.carrera;
        DatosPartida.instancia.eventoPatrocinado = false;
        DatosPartida.instancia.codigoEvento = string.Empty;
        DatosPartida.instancia.urlImagenPatrocinador = string.Empty;
        DatosPartida.instancia.incrementarDificultadSegunTiempo = true;
        DatosPartida.instancia.utilizarJugadoresPC = true;
        DatosPartida.instancia.utilizarGamePad = false;
        DatosPartida.instancia.codigoNivel = string.Empty;

        StartCoroutine("abrirEscena", Escenas.seleccionNivel);
    }

    /// <summary>
    /// Practice race: the same race setup as progressive but with incrementarDificultadSegunTiempo
    /// off, configuration allowed and an empty difficulty-code list, going straight to character
    /// selection.
    /// </summary>
    public void btnJugarCarrera()
    {
        DatosPartida.instancia.tipoPartida = ETipoPartida.practica;
        DatosPartida.instancia.modoJuego = EModoJuego.carrera;
        DatosPartida.instancia.eventoPatrocinado = false;
        DatosPartida.instancia.codigoEvento = string.Empty;
        DatosPartida.instancia.urlImagenPatrocinador = string.Empty;
        DatosPartida.instancia.incrementarDificultadSegunTiempo = false;
        DatosPartida.instancia.utilizarJugadoresPC = true;
        DatosPartida.instancia.utilizarGamePad = false;
        DatosPartida.instancia.codigoNivel = string.Empty;

        DatosPartida.instancia.permitirConfiguracion = true;
        DatosPartida.instancia.listaCodigosDificultad = new List<string>();

        StartCoroutine("abrirEscena", Escenas.seleccionPersonaje);
    }

    /// <summary>
    /// Endless mode is fully fixed here: one player, timeAttack with a vueltas objective of 0, no
    /// computer players, a fixed track and object set, suma, resta, multiplicacion and division all
    /// enabled, dificultad 1 with segundosIncrementoDificultad 15, and a fixed list of 33
    /// difficulty codes in groups of 10, 10, 9 and 4. permitirConfiguracion is false for this
    /// setup.
    /// </summary>
    public void btnJugarModoInfinito()
    {
        DatosPartida.instancia.tipoPartida = ETipoPartida.infinito;
        DatosPartida.instancia.modoJuego = EModoJuego.timeAttack;
        DatosPartida.instancia.tipoObjetivo = ETipoObjetivo.vueltas;
        DatosPartida.instancia.objetivo = 0;
        DatosPartida.instancia.eventoPatrocinado = false;
        DatosPartida.instancia.codigoEvento = string.Empty;
        DatosPartida.instancia.urlImagenPatrocinador = string.Empty;
        DatosPartida.instancia.cantidadJugadores = 1;
        DatosPartida.instancia.codigoPista = "TA-002";
        DatosPartida.instancia.codigoObjetos = "TA-002-Obj-001";
        DatosPartida.instancia.dificultad = 1;
        DatosPartida.instancia.segundosIncrementoDificultad = 15;
        DatosPartida.instancia.suma = true;
        DatosPartida.instancia.resta = true;
        DatosPartida.instancia.multiplicacion = true;
        DatosPartida.instancia.division = true;
        DatosPartida.instancia.incrementarDificultadSegunTiempo = true;
        DatosPartida.instancia.utilizarJugadoresPC = false;
        DatosPartida.instancia.ocultarPista = true;
        DatosPartida.instancia.utilizarGamePad = false;
        DatosPartida.instancia.codigoNivel = string.Empty;

        DatosPartida.instancia.permitirConfiguracion = false;
        DatosPartida.instancia.listaCodigosDificultad = new List<string>();
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-001");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-002");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-003");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-004");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-005");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-006");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-007");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-008");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-009");
        DatosPartida.instancia.listaCodigosDificultad.Add("S-O2-010");

        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-001");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-002");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-003");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-004");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-005");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-006");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-007");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-008");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-009");
        DatosPartida.instancia.listaCodigosDificultad.Add("R-O2-010");

        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-001");
        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-002");
        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-003");
        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-004");
        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-005");
        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-006");
        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-007");
        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-008");
        DatosPartida.instancia.listaCodigosDificultad.Add("M-O2-009");

        DatosPartida.instancia.listaCodigosDificultad.Add("D-O2-001");
        DatosPartida.instancia.listaCodigosDificultad.Add("D-O2-002");
        DatosPartida.instancia.listaCodigosDificultad.Add("D-O2-003");
        DatosPartida.instancia.listaCodigosDificultad.Add("D-O2-004");

        StartCoroutine("abrirEscena", Escenas.seleccionPersonaje);
    }

    /// <summary>
    /// Only marks an event game and clears the level and difficulty codes; the event's own rules
    /// are filled in by the event list scene when one is chosen, and that scene fills its panels
    /// only while eventoPatrocinado is true.
    /// </summary>
    public void btnJugarEventoPatrocinado()
    {
        DatosPartida.instancia.tipoPartida = ETipoPartida.evento;
        DatosPartida.instancia.codigoNivel = string.Empty;
        DatosPartida.instancia.eventoPatrocinado = true;
        DatosPartida.instancia.listaCodigosDificultad = new List<string>();

        StartCoroutine("abrirEscena", "SeleccionEvento");
    }

    /// <summary>
    /// Multiplayer race: like practice, but with the gamepad enabled and going to multiplayer level
    /// selection.
    /// </summary>
    public void btnJugarMultijugador()
    {
        DatosPartida.instancia.tipoPartida = ETipoPartida.multijugador;
        DatosPartida.instancia.modoJuego = EModoJuego.carrera;
        DatosPartida.instancia.eventoPatrocinado = false;
        DatosPartida.instancia.codigoEvento = string.Empty;
        DatosPartida.instancia.urlImagenPatrocinador = string.Empty;
        DatosPartida.instancia.incrementarDificultadSegunTiempo = false;
        DatosPartida.instancia.utilizarJugadoresPC = true;
        DatosPartida.instancia.utilizarGamePad = true;
        DatosPartida.instancia.permitirConfiguracion = true;
        DatosPartida.instancia.codigoNivel = string.Empty;
        DatosPartida.instancia.listaCodigosDificultad = new List<string>();

        StartCoroutine("abrirEscena", Escenas.seleccionNivelMulti);
    }

    public void btnConfiguracion_Click()
    {
        StartCoroutine("abrirEscena", Escenas.configuracion);
    }

    public void btnVerificarControles_Click()
    {
        StartCoroutine("abrirEscena", Escenas.verificarControles);
    }

    public void btnSalir_Click()
    {
        StartCoroutine("abrirEscena", "quit");
    }

    public void habilitarBtnTimeAttack()
    {
        btnTimeAttackMovil.interactable = true;
        btnTimeAttackPC.interactable = true;
    }

    public void habilitarBtnEventos()
    {
        btnEventosMovil.interactable = true;
        btnEventosPC.interactable = true;
    }

    private IEnumerator mostrarBotonesPorTiempo(float tiempo)
    {
        yield return new WaitForSeconds(tiempo);
        mostrarBotones();
    }

    /// <summary>
    /// Shows the "new" label when at least one listed event has a stored score of exactly 0,
    /// stopping at the first such event; an empty list hides the label. The list itself must not be
    /// null.
    /// </summary>
    public void verificarEventosNuevos(EstructEventos estructEventos)
    {
        bool existeEventoNuevo = false;

        if (estructEventos.listaEventosPatrocinados.Count > 0)
        {
            for (int i = 0; i < estructEventos.listaEventosPatrocinados.Count; i++)
            {
                float puntuacionEvento = administradorDatos.obtenerPuntuacionEvento(estructEventos.listaEventosPatrocinados[i].codigo);
                if (puntuacionEvento == 0)
                {
                    existeEventoNuevo = true;
                    break;
                }
            }
        }

        lblNuevo.gameObject.SetActive(existeEventoNuevo);

    }

    IEnumerator abrirEscena(string nombreEscena)
    {
        // A load already in progress makes later button presses do nothing, so quick double taps
        // cannot start two loads.
        if (!cargandoNivel)
        {
            cargandoNivel = true;
            
            if (panelLoading != null)
            {
                panelLoading.mostrar();
            }

            administradorSonidos.playSonidoGUIBtn();
            // Yields at least one frame so the loading panel is shown before the LoadScene call.
            yield return new WaitForSeconds(0f);

            // btnSalir_Click passes "quit", which closes the application instead of loading a
            // scene.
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
