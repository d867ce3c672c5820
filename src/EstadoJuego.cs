/*
 * Whether the race runs or is paused.
 */
public enum EstadoJuego
{
    Activo,
    EnPausa
}
