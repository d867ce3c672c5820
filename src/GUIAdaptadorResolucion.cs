/*
 * Classifies the screen by the height of its shorter side, scaled by escala: XL from 1440 pixels,
 * L from 1080, M from 720, S below.
 */
using UnityEngine;

public static class GUIAdaptadorResolucion
{
    public static TipoPantalla getTipoPantalla(float escala)
    {
        float lado = Mathf.Floor(System.Math.Min(Screen.width, Screen.height) * escala);
        if (lado >= 1440)
        {
            return TipoPantalla.XL;
        }
        if (lado >= 1080)
        {
            return TipoPantalla.L;
        }
        if (lado >= 720)
        {
            return TipoPantalla.M;
        }
        return TipoPantalla.S;
    }
}
