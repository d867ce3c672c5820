/*
 * The track and objects prefabs of the races, each named by its code.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConjuntoDatosPartida : MonoBehaviour
{
    public List<GameObject> listaPistas = new List<GameObject>();
    public List<GameObject> listaObjetos = new List<GameObject>();

    public GameObject getPista(string codigo)
    {
        return listaPistas.Find(pista => pista.name == codigo);
    }

    public GameObject getObjetos(string codigo)
    {
        return listaObjetos.Find(objetos => objetos.name == codigo);
    }
}
