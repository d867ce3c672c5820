/*
 * The kind of game the player chose on the title screen.
 */
public enum ETipoPartida
{
    progresivo,
    practica,
    infinito,
    evento,
    multijugador,
    carrera
}
