/*
 * Runs the multiplayer race setup screen. Start collects the track and challenge buttons from
 * their containers, indexes them by the number in each button's name, highlights the current
 * selections, sizes both containers for the screen class and fills the localized labels. Clicking
 * a track or challenge button updates the chosen track code and index or the game mode and
 * objective, and moves the highlight. Play stores the indices in DatosPartida, builds the objects
 * code from the track code and variant slider, and passes everything to
 * guiDatosPartidaMultiplayer. It then loads the game scene through a coroutine that acts only
 * once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUISeleccionNivelMulti : MonoBehaviour {
    public GUIDatosPartidaMultiplayer guiDatosPartidaMultiplayer;
    public ConjuntoDatosPartida conjuntoPistasCarrera;

    public Color colorBtnSeleccionado;
    public Color colorBtnDeseleccionado;
    public Button[] arrBtnsPista;
    public Button[] arrBtnsDesafio;
    public GameObject contenedorPistas;
    public GameObject contenedorDesafios;
    public Slider sliderVariante;
    public PanelLoading panelLoading;

    public Text lblPista;
    public Text lblVariante;
    public Text lblDesafio;
    public Text lblJugadoresH;
    public Text lblJugadoresPC;
    public Text lblDificultad;
    public Text lblCantidad;
    public Text lblUsarGamepad;
    public Text lblUsarJugadoresPC;
    public Text lblNeuroHabilidades;

    private bool cargandoNivel = false;

    private AdministradorBusquedas administradorBusquedas;
    private AdministradorSonidos administradorSonidos;

    /// <summary>
    /// Defaults used if play is pressed before any track button is clicked; Start replaces
    /// codigoPista with the code stored beside the track index. codigoObjetos is always rebuilt
    /// from the slider in btnJugar, so its initial value is overwritten there.
    /// </summary>
    private string codigoPista = "R-001";
    private string codigoObjetos = "R-001-Obj-001";
    private int indicePista;
    private int indiceDesafio;
    /// <summary>
    /// Until a challenge button is clicked, these keep their enum default values.
    /// </summary>
    private EModoJuego modoJuego;
    private ETipoObjetivo tipoObjetivo;

    // Use this for initialization
    void Start () {
        administradorBusquedas = GameObject.Find("AdministradorBusquedas").GetComponent<AdministradorBusquedas>();
        administradorSonidos = administradorBusquedas.getAdministradorSonidos().GetComponent<AdministradorSonidos>();
        indicePista = DatosPartida.instancia.indicePista;
        codigoPista = DatosPartida.instancia.codigoPistaMultijugador;

        //Carrera
        this.arrBtnsPista = new Button[this.contenedorPistas.transform.childCount];
        // The inspector-assigned array is replaced by one sized to the container's children. Each
        // child goes to the slot given by the number in its name, so a button named X-2 lands at
        // index 2. Names must number the children 0 to childCount-1 with no gaps or repeats.
        // Otherwise a slot stays null or the index is out of range.
        for (int i = 0; i < this.contenedorPistas.transform.childCount; i++) {
            Button tmpBtn = this.contenedorPistas.transform.GetChild(i).GetComponent<Button>();
            int pos = this.getIndice(tmpBtn.name);
            this.arrBtnsPista[pos] = tmpBtn;
        }
        //Desafio
        this.arrBtnsDesafio = new Button[this.contenedorDesafios.transform.childCount];
        // Same name-indexed filling for the challenge buttons, whose numbers also drive the mode
        // switch in btnSeleccionDesafio.
        for (int i = 0; i < this.contenedorDesafios.transform.childCount; i++) {
            Button tmpBtn = this.contenedorDesafios.transform.GetChild(i).GetComponent<Button>();
            int pos = this.getIndice(tmpBtn.name);
            this.arrBtnsDesafio[pos] = tmpBtn;
        }

        //Marcar la seleccion original del boton de la Pista
        this.seleccionarBoton(this.arrBtnsPista, this.indicePista);
        this.seleccionarBoton(this.arrBtnsDesafio, this.indiceDesafio);

        //Ajustar los contenedores a un tamaño determinado segun el tipo de pantalla y la escala de resolucion
        this.ajustarContenedorBtn(this.contenedorPistas, this.arrBtnsPista.Length, 1);
        this.ajustarContenedorBtn(this.contenedorDesafios, this.arrBtnsDesafio.Length, 2);

        // Labels are localized through AdministradorStrings, whose instance must already be set
        // when this Start runs.
        lblPista.text = AdministradorStrings.instancia.estructLenguaje.track;
        lblVariante.text = AdministradorStrings.instancia.estructLenguaje.variant;
        lblDesafio.text = AdministradorStrings.instancia.estructLenguaje.challenge;
        lblJugadoresH.text = AdministradorStrings.instancia.estructLenguaje.humanPlayers;
        lblJugadoresPC.text = AdministradorStrings.instancia.estructLenguaje.pcPlayers;
        lblDificultad.text = AdministradorStrings.instancia.estructLenguaje.difficulty;
        lblCantidad.text = AdministradorStrings.instancia.estructLenguaje.amount;
        lblUsarGamepad.text = AdministradorStrings.instancia.estructLenguaje.useGamepad;
        lblUsarJugadoresPC.text = AdministradorStrings.instancia.estructLenguaje.usePCRunners;
        lblNeuroHabilidades.text = AdministradorStrings.instancia.estructLenguaje.neuroSkills;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void btnJugar() {
        DatosPartida.instancia.indicePista = this.indicePista;
        DatosPartida.instancia.codigoPistaMultijugador = this.codigoPista;
        DatosPartida.instancia.indiceDesafio = this.indiceDesafio;
        // Builds the objects code from the track code and the slider value padded to three digits.
        // Track R-001 with the slider at 3 gives R-001-Obj-003. A fractional slider value is
        // rounded by the format.
        this.codigoObjetos = this.codigoPista + "-Obj-" + this.sliderVariante.value.ToString("000");
        // Runs before the coroutine starts, so the selections are handed over before the scene
        // changes.
        this.guiDatosPartidaMultiplayer.actualizarDatosPartida(this.codigoPista, this.codigoObjetos, this.modoJuego, this.tipoObjetivo);
        StartCoroutine("abrirEscena", Escenas.juego);
    }

    /// <summary>
    /// The track code comes from the click event argument, while the index is parsed from the name
    /// of the currently selected UI object. Both must refer to the same button, or the stored code
    /// and the highlight disagree.
    /// </summary>
    public void btnSeleccionPista_Click(string codigoPista) {
        GameObject botonPresionado = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        this.indicePista = Convert.ToInt32(botonPresionado.name.Split('-')[1]);
        this.codigoPista = codigoPista;
        this.seleccionarBoton(this.arrBtnsPista, this.indicePista);
        administradorSonidos.playSonidoGUIBtn2();
    }

    public void btnSeleccionDesafio() {
        GameObject botonPresionado = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        // Parsed from the selected object's name, as with tracks. For example, button 1 gives time
        // attack with a laps objective, and button 2 gives a race with the black-and-white duel
        // objective.
        this.indiceDesafio = Convert.ToInt32(botonPresionado.name.Split('-')[1]);
        switch (this.indiceDesafio) {
            case 0:
                //Carrera Libre
                this.modoJuego = EModoJuego.carrera;
                this.tipoObjetivo = ETipoObjetivo.ninguno;
                break;
            case 1:
                //Contra Reloj
                this.modoJuego = EModoJuego.timeAttack;
                this.tipoObjetivo = ETipoObjetivo.vueltas;
                break;
            case 2:
                //Duelo
                this.modoJuego = EModoJuego.carrera;
                this.tipoObjetivo = ETipoObjetivo.dueloBlancoNegro;
                break;
            // Any other number falls back to free race. seleccionarBoton below still uses the raw
            // index, so it must be a valid array slot.
            default:
                //Carrera Libre
                this.modoJuego = EModoJuego.carrera;
                this.tipoObjetivo = ETipoObjetivo.ninguno;
                break;
        }
        this.seleccionarBoton(this.arrBtnsDesafio, this.indiceDesafio);
    }

    public void btnRegresar_Click() {
        StartCoroutine("abrirEscena", Escenas.titulo);
    }

    //*******************
    // Metodos Privados
    //*******************

    private IEnumerator abrirEscena(string nombreEscena) {
        // cargandoNivel is never reset, so once a load starts, further play or back clicks do
        // nothing.
        if (!cargandoNivel) {
            cargandoNivel = true;
            if (this.panelLoading != null) {
                this.panelLoading.mostrar();
            }
            administradorSonidos.playSonidoGUIBtn();
            // Gives Unity a frame to show the loading panel and play the click before the scene is
            // loaded.
            yield return new WaitForSeconds(0.0f);
            if (nombreEscena != "quit") {
                SceneManager.LoadScene(nombreEscena);
            } else {
                //Cerrar el juego
                Application.Quit();
                Debug.Log("Have Quit");
            }
        }
    }

    /// <summary>
    /// Clears every button to the deselected colour, then tints only the chosen one. Each button
    /// needs an Image component, and indice must be a valid slot.
    /// </summary>
    private void seleccionarBoton(Button[] arrBotones, int indice) {
        this.deseleccionarBotones(arrBotones);
        arrBotones[indice].GetComponent<Image>().color = this.colorBtnSeleccionado;
    }

    private void deseleccionarBotones(Button[] arrBotones) {
        //Limpiar las seleccion del boton en todos 
        for (int i = 0; i < arrBotones.Length; i++) {
            arrBotones[i].GetComponent<Image>().color = this.colorBtnDeseleccionado;
        }
    }

    /// <summary>
    /// Sets the container height to (button height + layout spacing) × button count, with the
    /// button height chosen by screen class and container type. For example, a medium screen, track
    /// container, spacing 10 and 4 buttons gives (150 + 10) × 4 = 640. Width in sizeDelta is set to
    /// 0, and a screen class not listed leaves the size unchanged.
    /// </summary>
    public void ajustarContenedorBtn(GameObject contenedor, int cantidadBotones, int tipoContenedor) {
        RectTransform tmpContenedorRT = contenedor.GetComponent<RectTransform>();
        // Spacing is always read from the track container's VerticalLayoutGroup, whichever
        // container is being sized.
        VerticalLayoutGroup tmpScrollViewVLG = this.contenedorPistas.GetComponent<VerticalLayoutGroup>();
        float spacing = tmpScrollViewVLG.spacing;
        switch (GUIAdaptadorResolucion.getTipoPantalla(1)) {
            // XL and L use the same heights: 220 for track buttons and 150 for challenge buttons.
            // M drops these to 150 and 100, and S to 100 and 80.
            case TipoPantalla.XL:
                //PPTT-XL
                if (tipoContenedor == 1) {
                    tmpContenedorRT.sizeDelta = new Vector2(0, (220f + spacing) * cantidadBotones);    
                } else {
                    tmpContenedorRT.sizeDelta = new Vector2(0, (150f + spacing) * cantidadBotones);
                }                
                break;
            case TipoPantalla.L:
                //PPTT-L
                if (tipoContenedor == 1) {
                    tmpContenedorRT.sizeDelta = new Vector2(0, (220f + spacing) * cantidadBotones);
                } else {
                    tmpContenedorRT.sizeDelta = new Vector2(0, (150f + spacing) * cantidadBotones);
                }
                break;
            case TipoPantalla.M:
                //PPTT-M
                if (tipoContenedor == 1) {
                    tmpContenedorRT.sizeDelta = new Vector2(0, (150f + spacing) * cantidadBotones);
                } else {
                    tmpContenedorRT.sizeDelta = new Vector2(0, (100f + spacing) * cantidadBotones);
                }
                break;
            case TipoPantalla.S:
                //PPTT-S
                if (tipoContenedor == 1) {
                    tmpContenedorRT.sizeDelta = new Vector2(0, (100f + spacing) * cantidadBotones);
                } else {
                    tmpContenedorRT.sizeDelta = new Vector2(0, (80f + spacing) * cantidadBotones);
                }
                break;
        }
    }

    /// <summary>
    /// Devuelve el indice contenido en el nombre del boton
    /// </summary>
    /// <param name="nombre"></param>
    /// <returns></returns>
    public int getIndice(string nombre) {
        // Returns the integer after the first '-' and ignores any later parts, so X-3-b gives 3. A
        // name without a '-', or without a number in that position, throws.
        string[] arrDatos = nombre.Split('-');
        return Convert.ToInt32(arrDatos[1]);
    }

}
