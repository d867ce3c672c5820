/*
 * Drives the game's screens through the example host and checks what they leave in the open scene
 * and in the shared DatosPartida instance. Each test calls Escena.iniciar, which replays host
 * commands in order. It then reads labels, colours and sizes by object name, or sends more
 * commands with Anfitrion.ejecutar. The tests share static state: Time.timeScale,
 * Application.openedURLs, DatosPartida.instancia and the current culture. They therefore depend on
 * running one at a time, which the assembly attribute in Escena sets.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PruebasPantallas
{
    /// <summary>
    /// Evaluated on every use, so an assertion reads DatosPartida.instancia as it stands after the
    /// latest command, even if that instance has been replaced.
    /// </summary>
    private static DatosPartida datos => DatosPartida.instancia;

    [Fact]
    public void PausaYContinuarCambianEstadoYTiempo()
    {
        // Opens the progressive levels, starts a game and pauses it. Pausing must show the
        // continue label, put Juego in EnPausa and stop game time, since Juego.setEstado maps
        // EnPausa to a time scale of 0.
        Escena.iniciar("btnJugarNivelesProgresivos", "btnJugar_Click", "btnPausa");
        Assert.Equal("Continuar", Escena.buscar<Text>("LblContinuar").text);
        Assert.Equal(EstadoJuego.EnPausa, Escena.buscar<Juego>("Juego").estado);
        Assert.Equal(0, Time.timeScale);
        // Continuing puts Juego back in Activo, which setEstado maps to a time scale of 1.
        Anfitrion.ejecutar("btnContinuar");
        Assert.Equal(EstadoJuego.Activo, Escena.buscar<Juego>("Juego").estado);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ReintentarRecargaYSalirDependeDelTipoDePartida()
    {
        Escena.iniciar("btnJugarNivelesProgresivos", "btnJugar_Click", "btnPausa");
        Juego juego = Escena.buscar<Juego>("Juego");
        // Retrying from the pause reloads the Juego scene. The Juego found afterwards must be a
        // new object, and the time scale must be 1 again, so the reloaded game is not left frozen.
        Anfitrion.ejecutar("btnReiniciar");
        Assert.Equal("Juego", Application.loadedLevelName);
        Assert.NotSame(juego, Escena.buscar<Juego>("Juego"));
        Assert.Equal(1, Time.timeScale);

        // Where leaving goes depends on the kind of game: SeleccionNivel from progressive levels,
        // Titulo from infinite mode.
        Anfitrion.ejecutar("btnSalir");
        Assert.Equal("SeleccionNivel", Application.loadedLevelName);

        Escena.iniciar("btnJugarModoInfinito", "cargar Juego", "btnSalir");
        Assert.Equal("Titulo", Application.loadedLevelName);
    }

    [Fact]
    public void ColorSeMueveEntreCeroYCantidadMenosTres()
    {
        // Stepping back from the first colour keeps index 0. Seven steps forward stop at 5 instead
        // of 7, so the index is held at both ends. The renderer's first material follows the
        // index: Estilo-5, then Estilo-4 after one step back.
        Escena.iniciar("btnJugarCarrera", "seleccionarColorAnterior");
        Assert.Equal(0, datos.indiceMaterialJugadorH1);
        for (int i = 0; i < 7; i++)
        {
            Anfitrion.ejecutar("seleccionarColorSiguiente");
        }
        Assert.Equal(5, datos.indiceMaterialJugadorH1);
        Assert.Equal("Estilo-5", Escena.buscar<Renderer>("Jugador").materials[0].name);
        Anfitrion.ejecutar("seleccionarColorAnterior");
        Assert.Equal("Estilo-4", Escena.buscar<Renderer>("Jugador").materials[0].name);
    }

    [Fact]
    public void ListaDeEventosLlenaUnPanelPorEvento()
    {
        // Each panel shows the event with its own index. Event 0's time reads 1:02:05 while event
        // 1's reads in days, and event 0's sponsor colour (1, 0.5, 0) tints its panel.
        Escena.iniciar("btnJugarEventoPatrocinado");
        Assert.Equal("Gran Premio de Sumas", Escena.buscar<Text>("LblNombre-0").text);
        Assert.Equal("Librería Central", Escena.buscar<Text>("LblPatrocinador-0").text);
        Assert.Equal("1:02:05", Escena.buscar<Text>("LblTiempo-0").text);
        Assert.Equal("1 días", Escena.buscar<Text>("LblTiempo-1").text);
        Assert.Equal(new Color(1f, 0.5f, 0f), Escena.buscar<Image>("PanelEvento-0").color);
        Assert.False(Escena.visible("BtnInfo-1"));
        Assert.True(Escena.visible("BtnInfo-0"));
        // PanelEventoPatrocinado.evaluarTiempo leaves the play button interactable only for a
        // remaining time above 0. So event 2 is expected to be over and event 3 still running.
        Assert.False(Escena.buscar<Button>("BtnJugar-2").interactable);
        Assert.True(Escena.buscar<Button>("BtnJugar-3").interactable);
        Assert.NotNull(Escena.buscar<RawImage>("ImgBanner-4").texture);
        // The container fits every panel. Five events at a height of 600 plus 20 spacing give 620
        // * 5 = 3100.
        Assert.Equal(new Vector2(0, (600 + 20) * 5), Escena.buscar<RectTransform>("ContenedorEventos").sizeDelta);
    }

    [Fact]
    public void IconoSegunModoYObjetivo()
    {
        Escena.iniciar("btnJugarEventoPatrocinado");
        // Event i must show IconoDesafio-i, so together these five events cover every index from 0
        // to 4 of IconosDesafio's lists.
        string[] iconos = Enumerable.Range(0, 5).Select(i => Escena.buscar<Image>("ImgIcono-" + i).sprite.name).ToArray();
        Assert.Equal(new[] { "IconoDesafio-0", "IconoDesafio-1", "IconoDesafio-2", "IconoDesafio-3", "IconoDesafio-4" }, iconos);
    }

    [Fact]
    public void MasEventosQuePanelesMuestraLosPrimeros()
    {
        Escena.iniciar();
        EstructEventos eventos = Escena.buscar<AdministradorDatosOnline>("AdministradorDatosOnline").getEstructEventosPublicos();
        // Appends a second copy of event 0 to the public list before the event screen opens, which
        // makes six events.
        eventos.listaEventosPatrocinados.Add(eventos.listaEventosPatrocinados[0]);
        Anfitrion.ejecutar("btnJugarEventoPatrocinado");
        // Panel 4 still shows the fifth event, so the extra event does not displace the first
        // panels. The container height counts all six events: 620 * 6 = 3720.
        Assert.Equal("Duelo Blanco y Negro", Escena.buscar<Text>("LblNombre-4").text);
        Assert.Equal(new Vector2(0, (600 + 20) * 6), Escena.buscar<RectTransform>("ContenedorEventos").sizeDelta);
    }

    [Fact]
    public void InformacionAbreLaDireccionDelEvento()
    {
        // Single fails if any other address was opened, so the list must be empty at the start and
        // pressing BtnInfo-3 must open exactly one address, that of the fourth event.
        Escena.iniciar("btnJugarEventoPatrocinado", "btnInformacionEventoPatrocinado BtnInfo-3");
        Assert.Equal("https://example.org/eventos/evt-004", Application.openedURLs.Single());
    }

    [Fact]
    public void JugarEventoCopiaSusReglasYVolverAbreElTitulo()
    {
        // Playing event 0 copies its code, objective, sponsor colours, difficulty codes and
        // hidden-track flag into DatosPartida, then goes to character selection.
        Escena.iniciar("btnJugarEventoPatrocinado", "btnJugarEventoPatrocinado BtnJugar-0");
        Assert.Equal("EVT-001", datos.codigoEvento);
        Assert.Equal(ETipoObjetivo.posicion, datos.tipoObjetivo);
        Assert.Equal(new Color(0f, 0f, 1f), datos.colorPatrocinador2);
        Assert.Equal(new[] { "S-O2-001", "S-O2-002", "S-O2-003" }, datos.listaCodigosDificultad);
        Assert.True(datos.ocultarPista);
        Assert.Equal("SeleccionPersonaje", Application.loadedLevelName);

        Escena.iniciar("btnJugarEventoPatrocinado", "btnVolver");
        Assert.Equal("Titulo", Application.loadedLevelName);

        // Repeats the play under a culture with a comma as decimal separator and a dot as group
        // separator. Colour 1 must still come out as (1, 0.5, 0), so reading the colour must not
        // depend on the current culture.
        CultureInfo anterior = CultureInfo.CurrentCulture;
        CultureInfo cultura = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        cultura.NumberFormat.NumberDecimalSeparator = ",";
        cultura.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.CurrentCulture = cultura;
        try
        {
            Escena.iniciar("btnJugarEventoPatrocinado", "btnJugarEventoPatrocinado BtnJugar-0");
            Assert.Equal(new Color(1f, 0.5f, 0f), datos.colorPatrocinador1);
        }
        finally
        {
            // Restoring the culture in finally keeps a failed assertion from leaving the comma
            // culture in place for the tests that follow.
            CultureInfo.CurrentCulture = anterior;
        }
    }

    [Fact]
    public void SeleccionDeNivelResuelvePrefabsSoloParaCarreraEventoEInfinito()
    {
        // From infinite mode, level selection sets the track and object prefabs, TA-002 and
        // TA-002-Obj-001, and loads Juego. From progressive levels the track prefab must stay
        // null.
        Escena.iniciar("btnJugarModoInfinito", "cargar SeleccionNivel", "btnJugar_Click");
        Assert.Equal("TA-002", datos.prefabPista.name);
        Assert.Equal("TA-002-Obj-001", datos.prefabObjetos.name);
        Assert.Equal("Juego", Application.loadedLevelName);

        Escena.iniciar("btnJugarNivelesProgresivos", "btnJugar_Click");
        Assert.Null(datos.prefabPista);
        Escena.iniciar("btnJugarNivelesProgresivos", "btnRegresar_Click");
        Assert.Equal("Titulo", Application.loadedLevelName);
    }

    [Fact]
    public void MultijugadorResaltaYEligeDesafio()
    {
        // On opening, the first track and first challenge buttons carry the selected colour (1,
        // 0.8, 0). The containers fit four tracks at 220 + 10 = 230 each, for 920, and three
        // challenges at 150 + 10 = 160 each, for 480.
        Escena.iniciar("btnJugarMultijugador");
        Color seleccionado = new Color(1f, 0.8f, 0f);
        Assert.Equal(seleccionado, Escena.buscar<Image>("BtnPista-0").color);
        Assert.Equal(seleccionado, Escena.buscar<Image>("BtnModo-0").color);
        Assert.Equal(new Vector2(0, (220 + 10) * 4), Escena.buscar<RectTransform>("ContenedorPistas").sizeDelta);
        Assert.Equal(new Vector2(0, (150 + 10) * 3), Escena.buscar<RectTransform>("ContenedorDesafios").sizeDelta);
        Assert.Equal("Pista", Escena.buscar<Text>("lblPista").text);

        // Choosing track 2 with code R-003 moves the highlight from button 0 to button 2. Choosing
        // challenge 2 highlights that button the same way.
        Anfitrion.ejecutar("btnSeleccionPista_Click BtnPista-2 R-003");
        Assert.Equal(seleccionado, Escena.buscar<Image>("BtnPista-2").color);
        Assert.NotEqual(seleccionado, Escena.buscar<Image>("BtnPista-0").color);
        Anfitrion.ejecutar("btnSeleccionDesafio BtnModo-2");
        Assert.Equal(seleccionado, Escena.buscar<Image>("BtnModo-2").color);
    }

    [Theory]
    [InlineData("BtnModo-1", EModoJuego.timeAttack, ETipoObjetivo.vueltas)]
    [InlineData("BtnModo-2", EModoJuego.carrera, ETipoObjetivo.dueloBlancoNegro)]
    [InlineData("BtnModo-7", EModoJuego.carrera, ETipoObjetivo.ninguno)]
    public void JugarMultijugadorEntregaLaEleccion(string desafio, EModoJuego modo, ETipoObjetivo objetivo)
    {
        Escena.iniciar("btnJugarMultijugador", "btnSeleccionDesafio BtnModo-1");
        // A bare BtnModo-7 object gives a challenge index with no defined mode. The third data row
        // expects it to fall back to carrera and ninguno.
        new GameObject("BtnModo-7");
        // The slider is set before btnJugar, and the expected objects code R-003-Obj-003 is
        // checked with it at 3 and the track index at 2.
        Escena.buscar<Slider>("SliderVariante").value = 3;
        Anfitrion.ejecutar("btnSeleccionPista_Click BtnPista-2 R-003");
        Anfitrion.ejecutar("btnSeleccionDesafio " + desafio);
        Anfitrion.ejecutar("btnJugar");
        Assert.Equal("R-003", datos.codigoPista);
        Assert.Equal("R-003-Obj-003", datos.codigoObjetos);
        Assert.Equal(modo, datos.modoJuego);
        Assert.Equal(objetivo, datos.tipoObjetivo);
        Assert.Equal(2, datos.indicePista);
        Assert.Equal("Juego", Application.loadedLevelName);

        // After a trip to the title and back, playing with no new selection still gives R-003, so
        // the earlier track choice is still in effect after the scene change.
        Anfitrion.ejecutar("cargar Titulo");
        Anfitrion.ejecutar("btnJugarMultijugador");
        Anfitrion.ejecutar("btnJugar");
        Assert.Equal("R-003", datos.codigoPista);
    }

    [Fact]
    public void BotonDeDesafioMuestraNivelNuevoYMarcasAcumuladas()
    {
        // Commands take their arguments after the object name. Level 2 passed, not new, a red icon
        // and no outline.
        Escena.iniciar("btnJugarNivelesProgresivos", "mostrarDificultadSuperada BtnDesafio-1 2", "mostrarNuevo BtnDesafio-1 false",
            "setColorIcono BtnDesafio-1 1,0,0", "setOutline BtnDesafio-1 false");
        BtnDesafio boton = Escena.buscar<BtnDesafio>("BtnDesafio-1");
        Assert.Equal("Nivel 2", boton.lblNivel.text);
        Assert.Equal("Nuevo", boton.lblNuevo.text);
        Assert.False(boton.lblNuevo.gameObject.activeSelf);
        // With 2 passed, easy and normal take their passed colours while hard and champion keep
        // the not-passed ones. mostrarNuevo false hides the Nuevo label but leaves its text in
        // place.
        Assert.Equal(boton.colorFacilSuperado, boton.imgFacil.color);
        Assert.Equal(boton.colorNormalSuperado, boton.imgNormal.color);
        Assert.Equal(boton.colorNoSuperado, boton.imgDificil.color);
        Assert.Equal(boton.colorOutlineNoSuperado, boton.imgCampeon.GetComponent<Outline>().effectColor);
        Assert.Equal(new Color(1f, 0f, 0f), boton.icono.color);
        Assert.Equal(0f, boton.outline.effectColor.a);
    }

    [Fact]
    public void HeliceGiraSinParar()
    {
        Escena.iniciar("btnJugarNivelesProgresivos", "btnJugar_Click");
        Transform helice = GameObject.Find("Helice").transform;
        float antes = helice.eulerAngles.y;
        Engine.Frame();
        // One more frame at time scale 1 must turn Helice about y by 360 * 0.02 = 7.2 degrees,
        // which is a full turn per second of game time. The angle wraps at 360 and is compared to
        // two decimal places.
        Assert.Equal((antes + 360f * Engine.frameTime) % 360f, helice.eulerAngles.y, 2);
    }
}
