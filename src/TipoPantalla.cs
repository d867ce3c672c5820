/*
 * Screen size classes, from the largest.
 */
public enum TipoPantalla
{
    XL,
    L,
    M,
    S
}
