/*
 * Dresses the player model in a colour style by putting its materials on the model's renderer.
 */
using System.Collections.Generic;
using UnityEngine;

public class JugadorColor : MonoBehaviour
{
    public Renderer rendererModelo;

    public void asignarNuevoColor(List<Material> listaMateriales)
    {
        rendererModelo.materials = listaMateriales.ToArray();
    }
}
