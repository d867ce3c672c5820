/*
 * The colour styles a player can choose, in the order the colour selection steps through them.
 */
using System.Collections.Generic;
using UnityEngine;

public class EstilosJugadores : MonoBehaviour
{
    public List<EstiloJugador> listaEstilosJugador = new List<EstiloJugador>();
}
