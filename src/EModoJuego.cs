/*
 * How a game is won: a race against the others or against the clock.
 */
public enum EModoJuego
{
    carrera,
    timeAttack
}
