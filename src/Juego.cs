/*
 * The running game's state. Pausing stops game time by setting Time.timeScale to 0; resuming sets
 * it back to 1.
 */
using UnityEngine;

public class Juego : MonoBehaviour
{
    public EstadoJuego estado = EstadoJuego.Activo;

    public void setEstado(EstadoJuego estado)
    {
        this.estado = estado;
        Time.timeScale = estado == EstadoJuego.EnPausa ? 0 : 1;
    }
}
