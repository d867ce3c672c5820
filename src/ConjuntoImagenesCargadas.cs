/*
 * The event banners downloaded so far. Awake makes it the instance the screens read.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConjuntoImagenesCargadas : MonoBehaviour
{
    public static ConjuntoImagenesCargadas instancia;

    public List<ImagenCargada> listaImagenesCargadas = new List<ImagenCargada>();

    void Awake()
    {
        instancia = this;
    }

    /// <summary>
    /// The position of the event's banner in the list, or -1 when it is not there yet.
    /// </summary>
    public int obtenerIndiceCodigo(string codigo)
    {
        return listaImagenesCargadas.FindIndex(imagen => imagen.codigo == codigo);
    }
}
