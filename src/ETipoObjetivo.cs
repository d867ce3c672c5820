/*
 * What the player must reach in a game; ninguno is a free race.
 */
public enum ETipoObjetivo
{
    ninguno,
    posicion,
    vueltas,
    monedasDoradas,
    monedasAzules,
    dueloBlancoNegro
}
