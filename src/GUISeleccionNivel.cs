/*
 * Handles the single-player level screen's play and back buttons. For race, event and endless
 * games, play resolves the track and objects prefabs from the codes stored in DatosPartida. Both
 * buttons then run one coroutine that shows the loading panel, plays a click and loads the game or
 * title scene. A flag lets the coroutine act only once, so repeated clicks cannot start a second
 * load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GUISeleccionNivel : MonoBehaviour {

	public ConjuntoDatosPartida conjuntoPistasCarrera;
    public PanelLoading panelLoading;

	private bool cargandoNivel = false;

	private AdministradorBusquedas administradorBusquedas;
	private AdministradorSonidos administradorSonidos;

	// Use this for initialization
	void Start () {
		administradorBusquedas = GameObject.Find("AdministradorBusquedas").GetComponent<AdministradorBusquedas>();
		administradorSonidos = administradorBusquedas.getAdministradorSonidos().GetComponent<AdministradorSonidos>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void btnJugar_Click() {
        // Only these three game types have their prefabs looked up here. Any other type keeps
        // whatever prefabPista and prefabObjetos DatosPartida already holds.
        if (DatosPartida.instancia.tipoPartida == ETipoPartida.carrera || 
            DatosPartida.instancia.tipoPartida == ETipoPartida.evento || 
                DatosPartida.instancia.tipoPartida == ETipoPartida.infinito) {

            DatosPartida.instancia.prefabPista = this.conjuntoPistasCarrera.getPista(DatosPartida.instancia.codigoPista);
            DatosPartida.instancia.prefabObjetos = this.conjuntoPistasCarrera.getObjetos(DatosPartida.instancia.codigoObjetos);
        }

        // Started by name, so the string must match the coroutine's method name exactly.
        StartCoroutine("abrirEscena", Escenas.juego);
    }

    public void btnRegresar_Click() {
        StartCoroutine("abrirEscena", Escenas.titulo);
    }

    //*******************
    // Metodos Privados
    //*******************

    private IEnumerator abrirEscena(string nombreEscena) {
        // cargandoNivel is never reset here, so after the first call later clicks fall through
        // without doing anything.
        if (!cargandoNivel) {
            cargandoNivel = true;
            if (this.panelLoading != null) {
                this.panelLoading.mostrar();
            }

            administradorSonidos.playSonidoGUIBtn();
            // Hands control back to Unity for a frame before the scene is loaded.
            yield return new WaitForSeconds(0.0f);
            // A "quit" name closes the application instead of loading a scene.
            if (nombreEscena != "quit") {
                SceneManager.LoadScene(nombreEscena);
            } else {
                Application.Quit();
                Debug.Log("Have Quit");
            }
        }
    }
    
}
