/*
 * The icon and its colour for each kind of challenge: 0 race, 1 time attack, 2 gold coins,
 * 3 blue coins, 4 black-and-white duel.
 */
using System.Collections.Generic;
using UnityEngine;

public class IconosDesafio : MonoBehaviour
{
    public List<Sprite> listaIconosTipoDesafio = new List<Sprite>();
    public List<Color> listaColoresTipoDesafio = new List<Color>();
}
