/*
 * One sponsored event as the game's server sends it: what the list shows, the sponsor, and the
 * rules of its game. tiempoActual is the remaining time in seconds; colours are "r-g-b" and
 * listaCodigosDificultad is a comma-separated list.
 */
using System;

[Serializable]
public class EstructEvento
{
    public string codigo;
    public string nombreEvento;
    public string descripcionEvento;
    public string nombrePatrocinador;
    public string colorPatrocinador1;
    public string colorPatrocinador2;
    public string urlInformacionEvento;
    public string urlImagenPatrocinadorBanner;
    public float tiempoActual;
    public EModoJuego modoJuego;
    public ETipoObjetivo tipoObjetivo;
    public int objetivo;
    public string codigoPista;
    public string codigoObjetos;
    public int totalVueltas;
    public int dificultad;
    public bool incrementarDificultadSegunTiempo;
    public float segundosIncrementoDificultad;
    public bool utilizarJugadoresPC;
    public bool suma;
    public bool resta;
    public bool multiplicacion;
    public bool division;
    public string listaCodigosDificultad;
}
