/*
 * Reads the data the game stores on the device.
 */
using UnityEngine;

public class AdministradorDatos : MonoBehaviour
{
    /// <summary>
    /// The stored score of the event, 0 when it has none.
    /// </summary>
    public float obtenerPuntuacionEvento(string codigo)
    {
        return PlayerPrefs.GetFloat(codigo, 0);
    }
}
