/*
 * Does Unity's part for the game, which has no scenes here: builds the managers object of the
 * first scene, builds each scene's objects when SceneManager.LoadScene names it, wired as the
 * scene would wire them (scene data such as sprites, materials and colours are blank
 * placeholders), runs frames, and presses buttons: a typed line names a handler of the open
 * screen, optionally the pressed object (the EventSystem's selection) and the handler's argument.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Anfitrion
{
    /// <summary>
    /// Shared grey, used both for the multiplayer screen's deselected button colour and for
    /// BtnDesafio's not-passed colour.
    /// </summary>
    private static readonly Color gris = new Color(0.5f, 0.5f, 0.5f);

    /// <summary>Starts the game afresh: empty engine and managers object; the first frame loads the title.</summary>
    public static void iniciar()
    {
        Engine.Reset();
        // Registering construirEscena before the LoadScene at the end lets every scene name,
        // including the title, be built by the switch below.
        Engine.sceneBuilder = construirEscena;
        // The root of every manager: each one below is created as its child. describir skips this
        // root by name, so no manager shows in the printed screen.
        GameObject busquedas = crear("AdministradorBusquedas", null, typeof(AdministradorBusquedas));
        AdministradorSonidos sonidos = crear("AdministradorSonidos", busquedas, typeof(AdministradorSonidos), typeof(AudioSource)).GetComponent<AdministradorSonidos>();
        // crear only adds components, so the references a scene would set are assigned by hand.
        // The clips are named click and click2, and describir's Sonidos line prints those names.
        sonidos.audioSource = sonidos.GetComponent<AudioSource>();
        sonidos.sonidoGUIBtn = new AudioClip { name = "click" };
        sonidos.sonidoGUIBtn2 = new AudioClip { name = "click2" };
        crear("AdministradorDatos", busquedas, typeof(AdministradorDatos));
        // The file URI of servidor/eventosPublicos.json under the program's base directory.
        // AdministradorDatosOnline resolves relative banner addresses against this URI, so
        // relative banner files are read from the same servidor folder.
        crear("AdministradorDatosOnline", busquedas, typeof(AdministradorDatosOnline)).GetComponent<AdministradorDatosOnline>().urlEventosPublicos =
            new Uri(Path.Combine(AppContext.BaseDirectory, "servidor", "eventosPublicos.json")).AbsoluteUri;
        crear("AdministradorStrings", busquedas, typeof(AdministradorStrings));
        crear("DatosPartida", busquedas, typeof(DatosPartida));
        crear("AdministradorAnuncios", busquedas, typeof(AdministradorAnuncios));
        crear("ConjuntoImagenesCargadas", busquedas, typeof(ConjuntoImagenesCargadas));
        EstilosJugadores estilos = crear("EstilosJugadores", busquedas, typeof(EstilosJugadores)).GetComponent<EstilosJugadores>();
        // Eight styles, each with one material named Estilo-0 to Estilo-7. describir lists a
        // Renderer's material names, so the chosen style shows up by index.
        for (int i = 0; i < 8; i++)
        {
            estilos.listaEstilosJugador.Add(new EstiloJugador { listaMateriales = { new Material { name = "Estilo-" + i } } });
        }
        SceneManager.LoadScene(Escenas.titulo);
    }

    /// <summary>
    /// A name with no case builds nothing. Escenas.configuracion and Escenas.verificarControles
    /// have no case here, and "SeleccionEvento" is a literal because Escenas has no constant for
    /// it.
    /// </summary>
    public static void construirEscena(string escena)
    {
        switch (escena)
        {
            case Escenas.titulo:
                GUITitulo titulo = crear("GUITitulo", null, typeof(GUITitulo)).GetComponent<GUITitulo>();
                titulo.logoJuego = crear("LogoJuego", titulo.gameObject);
                // The logo starts hidden, so describir prints it as (oculto) until something
                // activates it.
                titulo.logoJuego.SetActive(false);
                // Hidden until DialogosTitulo.mostrarDialogo calls SetActive(true).
                titulo.dialogosTitulo = oculto("DialogosTitulo", titulo.gameObject, typeof(DialogosTitulo)).GetComponent<DialogosTitulo>();
                titulo.panelLoading = panelLoading(titulo.gameObject);
                titulo.panelBotonesMobil = crear("PanelBotonesMovil", titulo.gameObject);
                titulo.panelBotonesPC = crear("PanelBotonesPC", titulo.gameObject);
                // The four mode buttons start unusable. AdministradorDatosOnline.Update calls
                // habilitarBtnTimeAttack and habilitarBtnEventos only once the events have loaded.
                titulo.btnTimeAttackMovil = boton("BtnTimeAttackMovil", titulo.panelBotonesMobil, false);
                titulo.btnEventosMovil = boton("BtnEventosMovil", titulo.panelBotonesMobil, false);
                titulo.btnTimeAttackPC = boton("BtnTimeAttackPC", titulo.panelBotonesPC, false);
                titulo.btnEventosPC = boton("BtnEventosPC", titulo.panelBotonesPC, false);
                // The mobile panel gets three labels. The PC panel also gets LblMultiplayer2.
                titulo.lblNiveles = texto("LblNiveles", titulo.panelBotonesMobil);
                titulo.lblModoInfinito = texto("LblModoInfinito", titulo.panelBotonesMobil);
                titulo.lblEventos = texto("LblEventos", titulo.panelBotonesMobil);
                titulo.lblNiveles2 = texto("LblNiveles2", titulo.panelBotonesPC);
                titulo.lblModoInfinito2 = texto("LblModoInfinito2", titulo.panelBotonesPC);
                titulo.lblEventos2 = texto("LblEventos2", titulo.panelBotonesPC);
                titulo.lblMultiplayer2 = texto("LblMultiplayer2", titulo.panelBotonesPC);
                titulo.lblNuevo = texto("LblNuevo", titulo.gameObject);
                // lblNuevo starts hidden.
                titulo.lblNuevo.gameObject.SetActive(false);
                break;
            case Escenas.seleccionNivel:
                GUISeleccionNivel nivel = crear("GUISeleccionNivel", null, typeof(GUISeleccionNivel)).GetComponent<GUISeleccionNivel>();
                nivel.panelLoading = panelLoading(nivel.gameObject);
                // A hidden holder for four track objects and four objects objects, from
                // conjuntoPistas below.
                nivel.conjuntoPistasCarrera = conjuntoPistas(nivel.gameObject);
                // Four challenge buttons are made, but no field of the screen is assigned them
                // here.
                for (int i = 0; i < 4; i++)
                {
                    btnDesafio("BtnDesafio-" + i, nivel.gameObject);
                }
                break;
            case Escenas.seleccionNivelMulti:
                // GUIDatosPartidaMultiplayer sits on the same object as the screen and is fetched
                // from it on the next line.
                GUISeleccionNivelMulti multi = crear("GUISeleccionNivelMulti", null, typeof(GUISeleccionNivelMulti), typeof(GUIDatosPartidaMultiplayer)).GetComponent<GUISeleccionNivelMulti>();
                multi.guiDatosPartidaMultiplayer = multi.GetComponent<GUIDatosPartidaMultiplayer>();
                multi.conjuntoPistasCarrera = conjuntoPistas(multi.gameObject);
                // The same gold as BtnDesafio's colorCampeonSuperado.
                multi.colorBtnSeleccionado = new Color(1f, 0.8f, 0f);
                multi.colorBtnDeseleccionado = gris;
                multi.panelLoading = panelLoading(multi.gameObject);
                multi.contenedorPistas = crear("ContenedorPistas", multi.gameObject, typeof(RectTransform), typeof(VerticalLayoutGroup));
                multi.contenedorPistas.GetComponent<VerticalLayoutGroup>().spacing = 10;
                multi.contenedorDesafios = crear("ContenedorDesafios", multi.gameObject, typeof(RectTransform));
                // Four usable track buttons, one per track code in conjuntoPistas, then three
                // usable mode buttons.
                for (int i = 0; i < 4; i++)
                {
                    boton("BtnPista-" + i, multi.contenedorPistas, true);
                }
                for (int i = 0; i < 3; i++)
                {
                    boton("BtnModo-" + i, multi.contenedorDesafios, true);
                }
                multi.sliderVariante = crear("SliderVariante", multi.gameObject, typeof(Slider)).GetComponent<Slider>();
                // The slider starts at 1.
                multi.sliderVariante.value = 1;
                // Reflection gives every public Text field of the screen a label named after the
                // field. A new Text field therefore gets an object here with no edit to this
                // switch.
                foreach (FieldInfo campo in typeof(GUISeleccionNivelMulti).GetFields().Where(c => c.FieldType == typeof(Text)))
                {
                    campo.SetValue(multi, texto(campo.Name, multi.gameObject));
                }
                break;
            case "SeleccionEvento":
                GUISeleccionEvento evento = crear("GUISeleccionEvento", null, typeof(GUISeleccionEvento), typeof(IconosDesafio)).GetComponent<GUISeleccionEvento>();
                evento.iconosDesafio = evento.GetComponent<IconosDesafio>();
                for (int i = 0; i < 5; i++)
                {
                    evento.iconosDesafio.listaIconosTipoDesafio.Add(new Sprite { name = "IconoDesafio-" + i });
                    // Colour i goes from (0, 0.5, 1) at i = 0 to (1, 0.5, 0) at i = 4; i = 2 gives
                    // (0.5, 0.5, 0.5).
                    evento.iconosDesafio.listaColoresTipoDesafio.Add(new Color(i / 4f, 0.5f, 1f - i / 4f));
                }
                evento.lblTitulo = texto("LblTitulo", evento.gameObject);
                evento.lblPublicos = texto("LblPublicos", evento.gameObject);
                evento.lblPrivados = texto("LblPrivados", evento.gameObject);
                evento.panelLoading = panelLoading(evento.gameObject);
                evento.contenedorPanelesEventos = crear("ContenedorEventos", evento.gameObject, typeof(RectTransform), typeof(VerticalLayoutGroup));
                evento.contenedorPanelesEventos.GetComponent<VerticalLayoutGroup>().spacing = 20;
                // Each panel's children carry the panel index, so names stay unique. That way a
                // typed line such as "x BtnJugar-2" finds exactly one object through
                // GameObject.Find.
                for (int i = 0; i < 5; i++)
                {
                    PanelEventoPatrocinado panel = crear("PanelEvento-" + i, evento.contenedorPanelesEventos, typeof(PanelEventoPatrocinado), typeof(Image)).GetComponent<PanelEventoPatrocinado>();
                    panel.imgFondo = panel.GetComponent<Image>();
                    panel.lblNombre = texto("LblNombre-" + i, panel.gameObject);
                    panel.lblPatrocinador = texto("LblPatrocinador-" + i, panel.gameObject);
                    panel.lblDescripcion = texto("LblDescripcion-" + i, panel.gameObject);
                    panel.lblTiempo = texto("LblTiempo-" + i, panel.gameObject);
                    panel.imgIcono = crear("ImgIcono-" + i, panel.gameObject, typeof(Image)).GetComponent<Image>();
                    panel.imgBanner = crear("ImgBanner-" + i, panel.gameObject, typeof(RawImage)).GetComponent<RawImage>();
                    // Stored as the button's GameObject, not as the Button.
                    panel.btnInformacionEvento = boton("BtnInfo-" + i, panel.gameObject, true).gameObject;
                    panel.btnJugar = boton("BtnJugar-" + i, panel.gameObject, true);
                }
                break;
            case Escenas.seleccionPersonaje:
                GUISeleccionColor color = crear("GUISeleccionColor", null, typeof(GUISeleccionColor)).GetComponent<GUISeleccionColor>();
                // The player model is a root of its own, not a child of the screen. describir
                // prints its Renderer's material names.
                color.jugadorColor = crear("Jugador", null, typeof(JugadorColor), typeof(Renderer)).GetComponent<JugadorColor>();
                color.jugadorColor.rendererModelo = color.jugadorColor.GetComponent<Renderer>();
                break;
            case Escenas.juego:
                // Named "Juego" so AdministradorBusquedas.getJuego can find it by name.
                crear("Juego", null, typeof(Juego));
                GUIPausa pausa = crear("GUIPausa", null, typeof(GUIPausa)).GetComponent<GUIPausa>();
                pausa.lblContinuar = texto("LblContinuar", pausa.gameObject);
                pausa.lblReintentar = texto("LblReintentar", pausa.gameObject);
                pausa.lblSalir = texto("LblSalir", pausa.gameObject);
                pausa.panelLoading = panelLoading(pausa.gameObject);
                crear("Helice", null, typeof(HeliceContinua));
                break;
        }
    }

    /// <summary>Presses a button: the handler, then the pressed object's name and the argument, each optional.</summary>
    public static void ejecutar(string linea)
    {
        // Splits into at most three parts and drops empty ones. "jugar BtnJugar-2 a  b" gives
        // ["jugar", "BtnJugar-2", "a  b"]; an empty line gives no parts.
        string[] partes = linea.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        GameObject presionado = partes.Length > 1 ? GameObject.Find(partes[1]) : null;
        // With no object named by the second word, everything after the handler becomes the
        // argument: "elegir 1,0,0" passes "1,0,0". With an object named, only the third part is
        // the argument, or empty if there is none.
        string argumento = presionado == null ? string.Join(" ", partes.Skip(1)) : partes.Length > 2 ? partes[2] : string.Empty;
        // An empty line calls nothing but still runs the frames. Program relies on this for the
        // first frames after iniciar.
        if (partes.Length == 0)
        {
        }
        else if (partes[0] == "cargar")
        {
            // The scene is one that another screen of the game, not in this project, would open.
            SceneManager.LoadScene(argumento);
        }
        else
        {
            // Set before the handler runs, so the handler sees the pressed object as the
            // selection, or null when none was named.
            EventSystem.current.currentSelectedGameObject = presionado;
            MonoBehaviour[] scripts = Engine.objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
            // A script on the pressed object that has the handler wins. Otherwise the first script
            // anywhere with that method is used, in Engine.objects order.
            MonoBehaviour propio = presionado == null ? null : scripts.FirstOrDefault(s => s.gameObject == presionado && tieneMetodo(s, partes[0]));
            MonoBehaviour destino = propio ?? scripts.FirstOrDefault(s => tieneMetodo(s, partes[0]));
            if (destino == null)
            {
                Console.WriteLine("Nada en la escena responde a " + partes[0]);
                // Returning here also skips the frames.
                return;
            }
            invocar(destino, partes[0], argumento);
        }
        // Each line advances at most 30 frames. It stops early once Application.Quit has been
        // requested.
        for (int i = 0; i < 30 && !Application.quitRequested; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>What a player would see: the open scene, the shown objects, and the game setup.</summary>
    public static string describir()
    {
        StringBuilder texto = new StringBuilder("Escena: " + Application.loadedLevelName + "  timeScale: " + Time.timeScale + "\n");
        // Only roots are walked, and children are reached by recursion. Skipping
        // AdministradorBusquedas hides every manager created beneath it.
        foreach (GameObject raiz in Engine.objects.Where(o => o.transform.parent == null && o.name != "AdministradorBusquedas"))
        {
            describir(raiz, texto, 1);
        }
        AudioSource audio = GameObject.Find("AdministradorSonidos").GetComponent<AudioSource>();
        texto.Append("Sonidos: " + string.Join(", ", audio.played.Select(c => c.name)) + "\n");
        // Clearing the played list means each description shows only the sounds since the previous
        // one. Find needs iniciar to have run, or GetComponent is called on null.
        audio.played.Clear();
        texto.Append("DatosPartida:");
        foreach (FieldInfo campo in typeof(DatosPartida).GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object valor = campo.GetValue(DatosPartida.instancia);
            // Lists print comma-joined and GameObjects print by name. Anything else uses its
            // ToString, and null adds nothing after the "=".
            texto.Append(" " + campo.Name + "=" + (valor is System.Collections.IList lista ? string.Join(",", lista.Cast<object>()) : valor is GameObject objeto ? objeto.name : valor));
        }
        return texto.Append('\n').ToString();
    }

    private static void describir(GameObject objeto, StringBuilder texto, int nivel)
    {
        // Two spaces per level, so roots, called with level 1, are indented by two.
        texto.Append(new string(' ', nivel * 2) + objeto.name);
        // For an inactive object, only the name and (oculto) are printed; its components and
        // children are skipped.
        if (!objeto.activeSelf)
        {
            texto.Append(" (oculto)\n");
            return;
        }
        foreach (Component c in objeto.components)
        {
            // One fragment per component, in the object's component order; components not matched
            // add nothing.
            texto.Append(c switch
            {
                Text t => " \"" + t.text + "\"",
                Button b => b.interactable ? " [usable]" : " [no usable]",
                Image i => " color" + i.color + (i.sprite != null ? " " + i.sprite.name : ""),
                RawImage r => r.texture != null ? " [banner]" : "",
                Slider s => " valor=" + s.value,
                RectTransform r => " tamaño=" + r.sizeDelta,
                Renderer r => " materiales=" + string.Join(",", r.materials.Select(m => m.name)),
                HeliceContinua h => " rotación=" + h.transform.eulerAngles,
                Juego j => " estado=" + j.estado,
                _ => ""
            });
        }
        texto.Append('\n');
        // Children are printed after their parent, one level deeper.
        for (int i = 0; i < objeto.transform.childCount; i++)
        {
            describir(objeto.transform.GetChild(i).gameObject, texto, nivel + 1);
        }
    }

    private static bool tieneMetodo(MonoBehaviour script, string metodo)
    {
        // Looks at public methods, inherited ones included, but ignores any declared on
        // MonoBehaviour itself.
        return script.GetType().GetMethods().Any(m => m.Name == metodo && m.DeclaringType != typeof(MonoBehaviour));
    }

    private static void invocar(MonoBehaviour script, string metodo, string argumento)
    {
        // Overloads are tried fewest parameters first, and the first that fits is invoked. With
        // elegir() and elegir(int), "elegir" calls the first; "elegir 2" skips it and passes 2 to
        // the second.
        foreach (MethodInfo info in script.GetType().GetMethods().Where(m => m.Name == metodo).OrderBy(m => m.GetParameters().Length))
        {
            ParameterInfo[] parametros = info.GetParameters();
            object[] valores = parametros.Length == 0 ? new object[0] : new[] { convertir(argumento, parametros[0].ParameterType) };
            // An overload is skipped if it has more than one parameter, takes none while an
            // argument was given, or its argument did not convert. An empty argument still fits a
            // string parameter.
            if (parametros.Length > 1 || (parametros.Length == 0 && argumento != string.Empty) || valores.Contains(null))
            {
                continue;
            }
            try
            {
                info.Invoke(script, valores);
            }
            catch (TargetInvocationException e)
            {
                // The handler's own exception is logged, and the return below still runs, so no
                // further overload is tried.
                Debug.Log(e.InnerException.ToString());
            }
            return;
        }
        // Reached only when every overload was skipped.
        Console.WriteLine("El argumento no sirve para " + metodo);
    }

    /// <summary>
    /// Returns null when a value can't be made, and invocar reads that as "doesn't fit".
    /// </summary>
    private static object convertir(string argumento, Type tipo)
    {
        if (tipo == typeof(string))
        {
            return argumento;
        }
        if (tipo == typeof(Sprite))
        {
            return new Sprite { name = argumento };
        }
        if (tipo == typeof(Color))
        {
            float[] c = argumento.Split(',').Select(float.Parse).ToArray();
            // Three or four comma-separated numbers. "1,0.8,0" gives (1, 0.8, 0, 1), so alpha
            // defaults to 1.
            return new Color(c[0], c[1], c[2], c.Length > 3 ? c[3] : 1f);
        }
        try
        {
            // Covers numbers, bools and enums. "" or "abc" for an int throws and becomes null.
            return Convert.ChangeType(argumento, tipo);
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static GameObject crear(string nombre, GameObject padre, params Type[] componentes)
    {
        GameObject objeto = new GameObject(nombre, componentes);
        // A null parent leaves the object a root.
        objeto.transform.parent = padre?.transform;
        return objeto;
    }

    private static GameObject oculto(string nombre, GameObject padre, params Type[] componentes)
    {
        GameObject objeto = crear(nombre, padre, componentes);
        // Deactivated after creation, so its components are already added.
        objeto.SetActive(false);
        return objeto;
    }

    private static PanelLoading panelLoading(GameObject padre)
    {
        // Every loading panel is created hidden and named PanelLoading.
        return oculto("PanelLoading", padre, typeof(PanelLoading)).GetComponent<PanelLoading>();
    }

    private static Text texto(string nombre, GameObject padre)
    {
        return crear(nombre, padre, typeof(Text)).GetComponent<Text>();
    }

    private static Button boton(string nombre, GameObject padre, bool usable)
    {
        Button boton = crear(nombre, padre, typeof(Button), typeof(Image)).GetComponent<Button>();
        // Sets whether the button is usable.
        boton.interactable = usable;
        return boton;
    }

    private static ConjuntoDatosPartida conjuntoPistas(GameObject padre)
    {
        ConjuntoDatosPartida conjunto = oculto("ConjuntoPistasCarrera", padre, typeof(ConjuntoDatosPartida)).GetComponent<ConjuntoDatosPartida>();
        // Each code gives a track object named by the code and an objects object named code +
        // "-Obj-001". getPista("R-002") finds the second track, while getObjetos("R-002") finds
        // nothing, because the names differ.
        foreach (string codigo in new[] { "R-001", "R-002", "R-003", "TA-002" })
        {
            conjunto.listaPistas.Add(crear(codigo, conjunto.gameObject));
            conjunto.listaObjetos.Add(crear(codigo + "-Obj-001", conjunto.gameObject));
        }
        return conjunto;
    }

    private static void btnDesafio(string nombre, GameObject padre)
    {
        BtnDesafio btn = crear(nombre, padre, typeof(BtnDesafio), typeof(Button), typeof(Outline)).GetComponent<BtnDesafio>();
        btn.outline = btn.GetComponent<Outline>();
        // Child names include the button's name, so the four challenge buttons' children stay
        // unique for GameObject.Find.
        btn.icono = crear("Icono-" + nombre, btn.gameObject, typeof(Image)).GetComponent<Image>();
        btn.lblNivel = texto("LblNivel-" + nombre, btn.gameObject);
        btn.lblNuevo = texto("LblNuevo-" + nombre, btn.gameObject);
        // Four marks in the order Facil, Normal, Dificil, Campeon, assigned by index below.
        Image[] marcas = new[] { "Facil", "Normal", "Dificil", "Campeon" }.Select(m => crear("Img" + m + "-" + nombre, btn.gameObject, typeof(Image), typeof(Outline)).GetComponent<Image>()).ToArray();
        btn.imgFacil = marcas[0];
        btn.imgNormal = marcas[1];
        btn.imgDificil = marcas[2];
        btn.imgCampeon = marcas[3];
        // Passed marks are green, blue, red and gold; not-passed ones are grey. The outline is
        // white when passed and black when not.
        btn.colorFacilSuperado = new Color(0f, 1f, 0f);
        btn.colorNormalSuperado = new Color(0f, 0f, 1f);
        btn.colorDificilSuperado = new Color(1f, 0f, 0f);
        btn.colorCampeonSuperado = new Color(1f, 0.8f, 0f);
        btn.colorNoSuperado = gris;
        btn.colorOutlineSuperado = new Color(1f, 1f, 1f);
        btn.colorOutlineNoSuperado = new Color(0f, 0f, 0f);
    }
}
