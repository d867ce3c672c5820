/*
 * The names of the game's scenes.
 */
public static class Escenas
{
    /// <summary>
    /// These are the names Anfitrion.construirEscena switches on. configuracion and
    /// verificarControles have no case there, so loading them builds no objects.
    /// </summary>
    public const string titulo = "Titulo";
    public const string seleccionNivel = "SeleccionNivel";
    public const string seleccionNivelMulti = "SeleccionNivelMulti";
    public const string seleccionPersonaje = "SeleccionPersonaje";
    public const string juego = "Juego";
    public const string configuracion = "Configuracion";
    public const string verificarControles = "VerificarControles";
}
