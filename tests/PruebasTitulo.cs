/*
 * Tests the title screen: each test starts the scene through Escena.iniciar, sometimes passing the
 * names of actions to run, and then checks the state it leaves behind. Checks cover the shared
 * DatosPartida instance, Application.loadedLevelName, and whether named UI objects are visible or
 * interactable. Anfitrion.ejecutar runs further steps on a scene that is already started.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PruebasTitulo
{
    /// <summary>
    /// Every test reads this single shared instance, so each assertion sees whatever the last
    /// button run wrote into it.
    /// </summary>
    private static DatosPartida datos => DatosPartida.instancia;

    [Fact]
    public void AbreConDialogoEtiquetasYPanelSegunPlataforma()
    {
        Escena.iniciar();
        Assert.True(Escena.visible("DialogosTitulo"));
        Assert.Equal("Niveles", Escena.buscar<Text>("LblNiveles").text);
        Assert.True(Escena.visible("PanelBotonesMovil"));
        Assert.False(Escena.visible("PanelBotonesPC"));

        // The platform is switched before the second start because the title picks its button
        // panel when it starts. It is then restored so later starts see the original platform
        // again.
        RuntimePlatform plataforma = Application.platform;
        Application.platform = RuntimePlatform.WindowsPlayer;
        Escena.iniciar();
        Application.platform = plataforma;
        Assert.True(Escena.visible("PanelBotonesPC"));
        Assert.False(Escena.visible("PanelBotonesMovil"));
        Assert.Equal("Multijugador", Escena.buscar<Text>("LblMultiplayer2").text);
    }

    [Fact]
    public void NivelesProgresivosVaASeleccionDeNivel()
    {
        Escena.iniciar("btnJugarNivelesProgresivos");
        Assert.Equal(ETipoPartida.progresivo, datos.tipoPartida);
        // The progressive mode turns on both difficulty growth over time and computer players.
        Assert.True(datos.incrementarDificultadSegunTiempo && datos.utilizarJugadoresPC);
        Assert.Equal("SeleccionNivel", Application.loadedLevelName);
        Assert.Equal("click", Escena.buscar<AudioSource>("AdministradorSonidos").played.Last().name);
    }

    [Fact]
    public void CarreraDePracticaPermiteConfigurar()
    {
        Escena.iniciar("btnJugarCarrera");
        Assert.Equal(ETipoPartida.practica, datos.tipoPartida);
        Assert.True(datos.permitirConfiguracion);
        Assert.False(datos.incrementarDificultadSegunTiempo);
        Assert.Empty(datos.listaCodigosDificultad);
        Assert.Equal("SeleccionPersonaje", Application.loadedLevelName);
    }

    [Fact]
    public void ModoInfinitoFijaSusTreintaYTresCodigos()
    {
        Escena.iniciar("btnJugarModoInfinito");
        Assert.Equal(EModoJuego.timeAttack, datos.modoJuego);
        Assert.Equal("TA-002-Obj-001", datos.codigoObjetos);
        // The infinite mode fills the difficulty list with exactly 33 codes, ending with the one
        // checked below. Practice mode leaves that list empty.
        Assert.Equal(33, datos.listaCodigosDificultad.Count);
        Assert.Equal("D-O2-004", datos.listaCodigosDificultad.Last());
        Assert.False(datos.permitirConfiguracion);
        Assert.Equal("SeleccionPersonaje", Application.loadedLevelName);
    }

    [Fact]
    public void EventosYMultijugadorAbrenSusEscenas()
    {
        Escena.iniciar("btnJugarEventoPatrocinado");
        Assert.True(datos.eventoPatrocinado);
        Assert.Equal(ETipoPartida.evento, datos.tipoPartida);
        Assert.Equal("SeleccionEvento", Application.loadedLevelName);

        Escena.iniciar("btnJugarMultijugador");
        Assert.Equal(ETipoPartida.multijugador, datos.tipoPartida);
        Assert.True(datos.utilizarGamePad);
        Assert.Equal("SeleccionNivelMulti", Application.loadedLevelName);

        // The steps open a sponsored event, play its first entry, reload the title and then choose
        // multiplayer. The checks below show that multiplayer clears the event flag, the event
        // code and the sponsor image URL left over from the event.
        Escena.iniciar("btnJugarEventoPatrocinado", "btnJugarEventoPatrocinado BtnJugar-0", "cargar Titulo", "btnJugarMultijugador");
        Assert.False(datos.eventoPatrocinado);
        Assert.Equal(string.Empty, datos.codigoEvento);
        Assert.Equal(string.Empty, datos.urlImagenPatrocinador);
    }

    [Fact]
    public void ConfiguracionControlesYSalirConUnaSolaCarga()
    {
        Escena.iniciar("btnVerificarControles_Click");
        Assert.Equal("VerificarControles", Application.loadedLevelName);

        // Both handlers run on one scene before the pending step is run. Only the configuration
        // scene loads, and no quit is requested. A quit is only requested when exit is the sole
        // action.
        Escena.iniciar();
        GUITitulo titulo = Object.FindObjectOfType<GUITitulo>();
        titulo.btnConfiguracion_Click();
        titulo.btnSalir_Click();
        Anfitrion.ejecutar(string.Empty);
        Assert.Equal("Configuracion", Application.loadedLevelName);
        Assert.False(Application.quitRequested);

        Escena.iniciar("btnSalir_Click");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void EventosCargadosHabilitanBotonesYMarcanNuevos()
    {
        Escena.iniciar();
        Assert.True(Escena.buscar<Button>("BtnTimeAttackMovil").interactable);
        Assert.True(Escena.buscar<Button>("BtnEventosMovil").interactable);
        Assert.True(Escena.visible("LblNuevo"));

        // A float is stored under each sponsored event's code. After returning to the title, the
        // "new" label is hidden, so these stored values mark every loaded event as already seen.
        foreach (EstructEvento evento in Escena.buscar<AdministradorDatosOnline>("AdministradorDatosOnline").getEstructEventosPublicos().listaEventosPatrocinados)
        {
            PlayerPrefs.SetFloat(evento.codigo, 10);
        }
        Anfitrion.ejecutar("btnJugarEventoPatrocinado");
        Anfitrion.ejecutar("btnVolver");
        Assert.Equal("Titulo", Application.loadedLevelName);
        Assert.False(Escena.visible("LblNuevo"));
    }

    /// <summary>
    /// One case points at a file that does not exist, and the other at a file that is not JSON.
    /// Both must leave the online data flagged as not loaded.
    /// </summary>
    [Theory]
    [InlineData("no-existe.json")]
    [InlineData("banner.png")]
    public void UnDocumentoQueNoCargaNiSeLeeDejaLosBotonesInactivos(string archivo)
    {
        Anfitrion.iniciar();
        AdministradorDatosOnline online = Escena.buscar<AdministradorDatosOnline>("AdministradorDatosOnline");
        // Only the file name at the end of the events URL is replaced, so the request goes to the
        // same location. The change is made before the pending load runs.
        online.urlEventosPublicos = online.urlEventosPublicos.Replace("eventosPublicos.json", archivo);
        Anfitrion.ejecutar(string.Empty);
        Assert.False(online.datosEventosPublicosCargados);
        Assert.False(Escena.buscar<Button>("BtnEventosMovil").interactable);
    }
}
