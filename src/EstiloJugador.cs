/*
 * One colour style: the materials for the parts of the player model.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EstiloJugador
{
    public List<Material> listaMateriales = new List<Material>();
}
