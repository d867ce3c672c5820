/*
 * Lets the player step through colour styles. Start finds the sound and style managers through the
 * scene object named AdministradorBusquedas, restores the saved style index from DatosPartida and
 * applies it. The previous and next handlers move the index within its limits. aplicarMaterial
 * hands that style's materials to jugadorColor and writes the index back to DatosPartida.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUISeleccionColor : MonoBehaviour {

    public JugadorColor jugadorColor;
    
    private AdministradorBusquedas administradorBusquedas;
    private AdministradorSonidos administradorSonidos;
    private EstilosJugadores estilosJugadores;
    /// <summary>
    /// Index into estilosJugadores.listaEstilosJugador, kept between 0 and Count-3 by the two
    /// buttons.
    /// </summary>
    private int indiceMaterial;
    
	// Use this for initialization
	void Start () {
        administradorBusquedas = GameObject.Find("AdministradorBusquedas").GetComponent<AdministradorBusquedas>();
        administradorSonidos = administradorBusquedas.getAdministradorSonidos().GetComponent<AdministradorSonidos>();
        estilosJugadores = administradorBusquedas.getEstilosJugadores().GetComponent<EstilosJugadores>();
        indiceMaterial = DatosPartida.instancia.indiceMaterialJugadorH1;
        aplicarMaterial();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void seleccionarColorAnterior() {
        administradorSonidos.playSonidoGUIBtn2();
        // The click sound plays even at index 0, where nothing else changes.
        if (indiceMaterial > 0) {
            indiceMaterial--;
            aplicarMaterial();
        }
    }

    public void seleccionarColorSiguiente() {
        administradorSonidos.playSonidoGUIBtn2();
        // The highest reachable index is Count-3. With 8 styles, next stops at 5, so the last two
        // entries are never picked from this screen.
        if (indiceMaterial < estilosJugadores.listaEstilosJugador.Count-3) {
            indiceMaterial++;
            aplicarMaterial();
        }
    }

    private void aplicarMaterial() {
        List<Material> listaMateriales = this.estilosJugadores.listaEstilosJugador[this.indiceMaterial].listaMateriales;
        this.jugadorColor.asignarNuevoColor(listaMateriales);
        // Keeps the shared game data in step with the colour now shown, so later scenes can read
        // the same choice.
        DatosPartida.instancia.indiceMaterialJugadorH1 = this.indiceMaterial;
    }

}
