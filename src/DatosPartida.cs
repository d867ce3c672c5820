/*
 * The setup of the next game, written by the menus and read by the scenes after them. It lives on
 * the managers object, so it stays from scene to scene; Awake makes it the instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class DatosPartida : MonoBehaviour
{
    public static DatosPartida instancia;

    public ETipoPartida tipoPartida;
    public EModoJuego modoJuego;
    public ETipoObjetivo tipoObjetivo;
    public int objetivo;
    public int cantidadJugadores;
    public string codigoNivel = string.Empty;
    public string codigoPista = string.Empty;
    public string codigoObjetos = string.Empty;
    public GameObject prefabPista;
    public GameObject prefabObjetos;
    public int indicePista;
    public string codigoPistaMultijugador = "R-001";
    public int indiceDesafio;
    public int indiceMaterialJugadorH1;
    public int totalVueltas;
    public int dificultad;
    public bool incrementarDificultadSegunTiempo;
    public float segundosIncrementoDificultad;
    public List<string> listaCodigosDificultad = new List<string>();
    public bool suma;
    public bool resta;
    public bool multiplicacion;
    public bool division;
    public bool utilizarJugadoresPC;
    public bool utilizarGamePad;
    public bool ocultarPista;
    public bool permitirConfiguracion;

    public bool eventoPatrocinado;
    public string codigoEvento = string.Empty;
    public string nombreEvento = string.Empty;
    public string descripcionEvento = string.Empty;
    public string nombrePatrocinador = string.Empty;
    public string urlImagenPatrocinador = string.Empty;
    public Color colorPatrocinador1;
    public Color colorPatrocinador2;

    void Awake()
    {
        instancia = this;
    }
}
