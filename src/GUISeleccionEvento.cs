/*
 * Lists sponsored online events in a column of prefab panels and turns a tapped panel into a game
 * setup. Start collects the panels under the container into an array ordered by each panel's own
 * index and hides them all. Update then waits until the online event data is loaded and this is an
 * event game before filling one panel per event, and separately applies banner images once they
 * are available. The info and play buttons find their panel from the selected UI object and use
 * its index into the same public event list, so panel order and list order must match. Play copies
 * the event's settings into DatosPartida.instancia and opens character selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUISeleccionEvento : MonoBehaviour
{

    public Text lblTitulo;
    public Text lblPublicos;
    public Text lblPrivados;
    /// <summary>
    /// Parent of the event panels; its child count fixes how many events can be shown, and its
    /// RectTransform height is resized to fit them.
    /// </summary>
    public GameObject contenedorPanelesEventos;

    //Prefabs
    public IconosDesafio iconosDesafio;

    public PanelLoading panelLoading;
    
    //Variables
    private bool cargandoNivel = false; 
    private AdministradorBusquedas administradorBusquedas;
    private AdministradorSonidos administradorSonidos;
    private AdministradorDatosOnline administradorDatosOnline;
    private bool datosAsignados = false;
    private bool imagenesAsignadas = false;
    /// <summary>
    /// Slot i holds the panel whose getIndice returns i, which is also the position in the public
    /// event list of the event it shows.
    /// </summary>
    public PanelEventoPatrocinado[] arrPanelEventoPatrocinado;

    // Use this for initialization
    void Start () {
        administradorBusquedas = GameObject.Find("AdministradorBusquedas").GetComponent<AdministradorBusquedas>();
        administradorSonidos = administradorBusquedas.getAdministradorSonidos().GetComponent<AdministradorSonidos>();
        administradorDatosOnline = administradorBusquedas.getAdministradorDatosOnline().GetComponent<AdministradorDatosOnline>();
        
        arrPanelEventoPatrocinado = new PanelEventoPatrocinado[contenedorPanelesEventos.transform.childCount];
        // Panels are placed by their own index, not by child order, so the indices must be exactly
        // 0 to childCount-1 with no repeats; an out-of-range index throws here, and a repeated one
        // leaves an empty slot that fails in the hiding loop below.
        for (int i = 0; i < contenedorPanelesEventos.transform.childCount; i++)
        {
            PanelEventoPatrocinado panelEventoPatrocinado = contenedorPanelesEventos.transform.GetChild(i).GetComponent<PanelEventoPatrocinado>();
            int indice = panelEventoPatrocinado.getIndice();
            arrPanelEventoPatrocinado[indice] = panelEventoPatrocinado;
        }
        // Every panel starts hidden; only those that receive an event are shown again.
        for (int i = 0; i < arrPanelEventoPatrocinado.Length; i++)
        {
            arrPanelEventoPatrocinado[i].gameObject.SetActive(false);
        }

        lblTitulo.text = AdministradorStrings.instancia.estructLenguaje.sponsoredEvents;
        lblPublicos.text = AdministradorStrings.instancia.estructLenguaje.publicEvents;
        lblPrivados.text = AdministradorStrings.instancia.estructLenguaje.privateEvents;
    }

    // Update is called once per frame
    void Update () {


        // eventoPatrocinado is set by the title screen's events button, so panels are filled only
        // once both that flag and the online data are ready.
        if (!datosAsignados)
        {
            if (administradorDatosOnline.datosEventosPublicosCargados && DatosPartida.instancia.eventoPatrocinado)
            {
                asignarDatosEventos();
            }
        }

        // While imagenesAsignadas stays false this check runs every frame, so a banner that
        // finishes loading after the panels were filled is still applied on a later frame.
        if (!imagenesAsignadas)
        {
            asignarImagenesEventos();
        }

    }

    /// <summary>
    /// Fills the first panels from the public event list with name, sponsor, description, remaining
    /// time, a background from the sponsor's first color, the time check, the objective icon and
    /// the info button. Events beyond the number of panels are skipped, and an empty or missing
    /// list leaves every panel hidden.
    /// </summary>
    private void asignarDatosEventos()
    {
        EstructEventos estructEventos = administradorDatosOnline.getEstructEventosPublicos();
        if (estructEventos != null && estructEventos.listaEventosPatrocinados != null && estructEventos.listaEventosPatrocinados.Count > 0)
        {            
            for (int i = 0; i < estructEventos.listaEventosPatrocinados.Count; i++)
            {
                if (i < arrPanelEventoPatrocinado.Length)
                {
                    arrPanelEventoPatrocinado[i].gameObject.SetActive(true);
                    EstructEvento estructEvento = estructEventos.listaEventosPatrocinados[i];

                    arrPanelEventoPatrocinado[i].lblNombre.text = estructEvento.nombreEvento;
                    arrPanelEventoPatrocinado[i].lblPatrocinador.text = estructEvento.nombrePatrocinador;
                    arrPanelEventoPatrocinado[i].lblDescripcion.text = estructEvento.descripcionEvento;
                    arrPanelEventoPatrocinado[i].lblTiempo.text = darFormatoTiempo(estructEvento.tiempoActual);

                    arrPanelEventoPatrocinado[i].asignarColorFondoImagen(obtenerColor(estructEvento.colorPatrocinador1));
                    arrPanelEventoPatrocinado[i].evaluarTiempo(estructEvento.tiempoActual);

                    asignarIconoTipoObjetivo(estructEvento, i);

                    //Si no hay url para información del evento se oculta el boton de info
                    if(estructEvento.urlInformacionEvento != null && estructEvento.urlInformacionEvento != string.Empty)
                    {
                        arrPanelEventoPatrocinado[i].btnInformacionEvento.SetActive(true);
                    }
                    else
                    {
                        arrPanelEventoPatrocinado[i].btnInformacionEvento.SetActive(false);
                    }
                    
                }
            }

            // The container is sized for the full event count; the height per panel depends on the
            // screen size.
            ajustarContenedorPaneles(estructEventos.listaEventosPatrocinados.Count);
        }
    }

    /// <summary>
    /// Picks the icon and its color by the same index into the IconosDesafio lists: a race with
    /// posicion or vueltas uses 0, timeAttack 1, monedasDoradas 2, monedasAzules 3 and
    /// dueloBlancoNegro 4. Any other objective or game mode leaves the panel's icon as it was.
    /// </summary>
    private void asignarIconoTipoObjetivo(EstructEvento evento, int indicePanel)
    {
        if(evento.modoJuego == EModoJuego.carrera)
        {
            if(evento.tipoObjetivo == ETipoObjetivo.posicion || evento.tipoObjetivo == ETipoObjetivo.vueltas)
            {
                arrPanelEventoPatrocinado[indicePanel].setIcono(iconosDesafio.listaIconosTipoDesafio[0]);
                arrPanelEventoPatrocinado[indicePanel].setColorIcono(iconosDesafio.listaColoresTipoDesafio[0]);
            }
            else if (evento.tipoObjetivo == ETipoObjetivo.monedasDoradas)
            {
                arrPanelEventoPatrocinado[indicePanel].setIcono(iconosDesafio.listaIconosTipoDesafio[2]);
                arrPanelEventoPatrocinado[indicePanel].setColorIcono(iconosDesafio.listaColoresTipoDesafio[2]);
            }
            else if (evento.tipoObjetivo == ETipoObjetivo.monedasAzules)
            {
                arrPanelEventoPatrocinado[indicePanel].setIcono(iconosDesafio.listaIconosTipoDesafio[3]);
                arrPanelEventoPatrocinado[indicePanel].setColorIcono(iconosDesafio.listaColoresTipoDesafio[3]);
            }
            else if (evento.tipoObjetivo == ETipoObjetivo.dueloBlancoNegro)
            {
                arrPanelEventoPatrocinado[indicePanel].setIcono(iconosDesafio.listaIconosTipoDesafio[4]);
                arrPanelEventoPatrocinado[indicePanel].setColorIcono(iconosDesafio.listaColoresTipoDesafio[4]);
            }
        }
        else if (evento.modoJuego == EModoJuego.timeAttack)
        {
            arrPanelEventoPatrocinado[indicePanel].setIcono(iconosDesafio.listaIconosTipoDesafio[1]);
            arrPanelEventoPatrocinado[indicePanel].setColorIcono(iconosDesafio.listaColoresTipoDesafio[1]);
        }
    }

    /// <summary>
    /// Looks up each shown event's code among the loaded images and sets the banner only when that
    /// event has an entry and its banner texture is present; a negative index from
    /// obtenerIndiceCodigo means no entry yet.
    /// </summary>
    private void asignarImagenesEventos()
    {
        EstructEventos estructEventos = administradorDatosOnline.getEstructEventosPublicos();
        if (estructEventos != null && estructEventos.listaEventosPatrocinados != null && estructEventos.listaEventosPatrocinados.Count > 0)
        {            
            for (int i = 0; i < estructEventos.listaEventosPatrocinados.Count; i++)
            {
                if (i < arrPanelEventoPatrocinado.Length)
                {                
                    EstructEvento estructEvento = estructEventos.listaEventosPatrocinados[i];

                    int indiceImagenesCargadas = ConjuntoImagenesCargadas.instancia.obtenerIndiceCodigo(estructEvento.codigo);
                    if (indiceImagenesCargadas >= 0 && ConjuntoImagenesCargadas.instancia.listaImagenesCargadas[indiceImagenesCargadas].texturaBanner != null)
                    {
                        arrPanelEventoPatrocinado[i].asignarImagen(ConjuntoImagenesCargadas.instancia.listaImagenesCargadas[indiceImagenesCargadas].texturaBanner);
                    }

                }
            }
        }
    }
        
    /// <summary>
    /// Formats a remaining time in seconds, dropping fractions. Under one day (86400 s) it gives
    /// unpadded hours with two-digit minutes and seconds: 3725.6 floors to 3725, giving 1 hour with
    /// 125 left, then 2 minutes and 5 seconds, so "1:02:05". From one day on it shows whole days
    /// only, e.g. 90000 s gives "1" followed by the localized word for days.
    /// </summary>
    private string darFormatoTiempo(float segundos)
    {
        string retorno = string.Empty;

        segundos = Mathf.Floor(segundos);

        if (segundos < 86400)
        {
            float horas = Mathf.Floor(segundos / 60 / 60);
            segundos -= horas * 60 * 60;
            float minutos = Mathf.Floor(segundos / 60);

            segundos -= minutos * 60;
            retorno = horas + ":" + minutos.ToString("00") + ":" + segundos.ToString("00");
        }
        else
        {
            retorno = (Mathf.Floor(segundos / 60 / 60 / 24)) + " " + AdministradorStrings.instancia.estructLenguaje.days;
        }

        return retorno;
    }

    public void btnVolver()
    {
        // Goes back to the title screen through the same one-time load guard used by the play
        // button.
        StartCoroutine("abrirEscena", Escenas.titulo);
    }

    public void btnInformacionEventoPatrocinado()
    {
        administradorSonidos.playSonidoGUIBtn2();

        // The clicked button is the currently selected UI object; its nearest
        // PanelEventoPatrocinado parent supplies the event index. Only panels that received an
        // event were activated, so that index falls inside the list.
        PanelEventoPatrocinado panelEventoPatrocinado = EventSystem.current.currentSelectedGameObject.GetComponentInParent<PanelEventoPatrocinado>();
        int indice = panelEventoPatrocinado.getIndice();

        EstructEventos estructEventos = administradorDatosOnline.getEstructEventosPublicos();
        if (estructEventos != null && estructEventos.listaEventosPatrocinados != null && estructEventos.listaEventosPatrocinados.Count > 0)
        {
            EstructEvento estructEvento = estructEventos.listaEventosPatrocinados[indice];

            if(estructEvento.urlInformacionEvento != null && estructEvento.urlInformacionEvento != string.Empty)
            {
                // The page is opened through abrirURL, which plays the click sound and pauses
                // before calling Application.OpenURL.
                StartCoroutine("abrirURL", estructEvento.urlInformacionEvento);
            }
        }
    }

    /// <summary>
    /// Turns the chosen event into the game setup: every rule of the event is copied into
    /// DatosPartida.instancia, colors are parsed from their text form and the difficulty codes are
    /// split into a list. tipoPartida is not set here; the title screen sets it to evento before
    /// this scene opens.
    /// </summary>
    public void btnJugarEventoPatrocinado()
    {
        PanelEventoPatrocinado panelEventoPatrocinado = EventSystem.current.currentSelectedGameObject.GetComponentInParent<PanelEventoPatrocinado>();
        int indice = panelEventoPatrocinado.getIndice();

        EstructEventos estructEventos = administradorDatosOnline.getEstructEventosPublicos();
        if (estructEventos != null && estructEventos.listaEventosPatrocinados != null && estructEventos.listaEventosPatrocinados.Count > 0)
        {
            EstructEvento estructEvento = estructEventos.listaEventosPatrocinados[indice];

            DatosPartida.instancia.eventoPatrocinado = true;
            DatosPartida.instancia.codigoEvento = estructEvento.codigo;
            DatosPartida.instancia.urlImagenPatrocinador = estructEvento.urlImagenPatrocinadorBanner;
            DatosPartida.instancia.colorPatrocinador1 = obtenerColor(estructEvento.colorPatrocinador1);
            DatosPartida.instancia.colorPatrocinador2 = obtenerColor(estructEvento.colorPatrocinador2);
            DatosPartida.instancia.nombrePatrocinador = estructEvento.nombrePatrocinador;
            DatosPartida.instancia.nombreEvento = estructEvento.nombreEvento;
            DatosPartida.instancia.descripcionEvento = estructEvento.descripcionEvento;
            DatosPartida.instancia.modoJuego = estructEvento.modoJuego;
            DatosPartida.instancia.tipoObjetivo = estructEvento.tipoObjetivo;
            DatosPartida.instancia.objetivo = estructEvento.objetivo;
            DatosPartida.instancia.codigoPista = estructEvento.codigoPista;
            DatosPartida.instancia.codigoObjetos = estructEvento.codigoObjetos;
            DatosPartida.instancia.totalVueltas = estructEvento.totalVueltas;
            DatosPartida.instancia.dificultad = estructEvento.dificultad;
            DatosPartida.instancia.incrementarDificultadSegunTiempo = estructEvento.incrementarDificultadSegunTiempo;
            DatosPartida.instancia.segundosIncrementoDificultad = estructEvento.segundosIncrementoDificultad;
            DatosPartida.instancia.utilizarJugadoresPC = estructEvento.utilizarJugadoresPC;
            DatosPartida.instancia.suma = estructEvento.suma;
            DatosPartida.instancia.resta = estructEvento.resta;
            DatosPartida.instancia.multiplicacion = estructEvento.multiplicacion;
            DatosPartida.instancia.division = estructEvento.division;            
            DatosPartida.instancia.listaCodigosDificultad = generarListaCodigosDificultad(estructEvento.listaCodigosDificultad);            
            // These three values are the same for every event, whatever its data: the track is
            // hidden, the gamepad is off and configuration is not allowed.
            DatosPartida.instancia.ocultarPista = true;
            DatosPartida.instancia.utilizarGamePad = false;
            DatosPartida.instancia.permitirConfiguracion = false;

            StartCoroutine("abrirEscena", Escenas.seleccionPersonaje);
        }
    }

    IEnumerator abrirEscena(string nombreEscena)
    {
        // cargandoNivel blocks any second scene request once a load has started, so a double click
        // cannot start two loads.
        if (!cargandoNivel)
        {
            cargandoNivel = true;
            
            if (panelLoading != null)
            {
                panelLoading.mostrar();
            }

            administradorSonidos.playSonidoGUIBtn();
            // The zero wait lets at least one frame pass, so the loading panel can appear before
            // LoadScene runs.
            yield return new WaitForSeconds(0f);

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

    /// <summary>
    /// Parses a color written as three numbers joined by hyphens; each goes straight into Color,
    /// whose nominal range is 0 to 1, so "1-0.5-0" gives Color(1, 0.5, 0) with full alpha, with the
    /// dot as decimal point whatever the device's locale. Because the hyphen is the separator, no
    /// component can be written as negative, and fewer than three parts or a non-number throws.
    /// </summary>
    private Color obtenerColor(string strColor)
    {
        string[] strNumerosColor = strColor.Split('-');
        float r = float.Parse(strNumerosColor[0], CultureInfo.InvariantCulture);
        float g = float.Parse(strNumerosColor[1], CultureInfo.InvariantCulture);
        float b = float.Parse(strNumerosColor[2], CultureInfo.InvariantCulture);
        return new Color(r, g, b);
    }

    /// <summary>
    /// Sets the container height to cantidadPaneles times a fixed panel height for the current
    /// screen size plus the layout spacing; on an M screen with spacing 20 and three events that is
    /// (500 + 20) * 3 = 1560. A zero x in sizeDelta keeps the width equal to the anchors' span, and
    /// an unknown screen type leaves the size unchanged.
    /// </summary>
    public void ajustarContenedorPaneles(int cantidadPaneles)
    {
        RectTransform rectTransContenedorPaneles = contenedorPanelesEventos.GetComponent<RectTransform>();
        
        VerticalLayoutGroup verticalLayoutGroup = contenedorPanelesEventos.GetComponent<VerticalLayoutGroup>();
        float espacioLayout = verticalLayoutGroup.spacing;

        switch (GUIAdaptadorResolucion.getTipoPantalla(1))
        {
            case TipoPantalla.XL:
                rectTransContenedorPaneles.sizeDelta = new Vector2(0, (700 + espacioLayout) * cantidadPaneles);
                break;
            case TipoPantalla.L:
                rectTransContenedorPaneles.sizeDelta = new Vector2(0, (600 + espacioLayout) * cantidadPaneles);
                break;
            case TipoPantalla.M:
                rectTransContenedorPaneles.sizeDelta = new Vector2(0, (500 + espacioLayout) * cantidadPaneles);
                break;
            case TipoPantalla.S:
                rectTransContenedorPaneles.sizeDelta = new Vector2(0, (400 + espacioLayout) * cantidadPaneles);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Splits a comma-separated list of difficulty codes and trims each, so "a, b ,c" gives a, b
    /// and c. Empty entries are kept, so an empty string yields a list with one empty code, and a
    /// null string throws.
    /// </summary>
    public List<string> generarListaCodigosDificultad(string codigos)
    {
        List<string> lista = new List<string>();
        string[] arrCodigos = codigos.Split(',');

        for (int i = 0; i < arrCodigos.Length; i++)
        {
            string codigo = arrCodigos[i].Trim();
            lista.Add(codigo);
        }

        return lista;
    }

    IEnumerator abrirURL(string url)
    {
        administradorSonidos.playSonidoGUIBtn();
        // The short wait gives the click sound time to start before Application.OpenURL is called.
        yield return new WaitForSeconds(0.35f);

        Application.OpenURL(url);
    }

}
