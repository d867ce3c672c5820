/*
 * Writes the multiplayer screen's choice into the game setup.
 */
using UnityEngine;

public class GUIDatosPartidaMultiplayer : MonoBehaviour
{
    /// <summary>
    /// Overwrites four fields of the shared DatosPartida.instancia with the arguments as given; its
    /// other fields keep their earlier values.
    /// </summary>
    public void actualizarDatosPartida(string codigoPista, string codigoObjetos, EModoJuego modoJuego, ETipoObjetivo tipoObjetivo)
    {
        DatosPartida.instancia.codigoPista = codigoPista;
        DatosPartida.instancia.codigoObjetos = codigoObjetos;
        DatosPartida.instancia.modoJuego = modoJuego;
        DatosPartida.instancia.tipoObjetivo = tipoObjetivo;
    }
}
