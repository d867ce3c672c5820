/*
 * A list of sponsored events, as the game's server sends it.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class EstructEventos
{
    public List<EstructEvento> listaEventosPatrocinados = new List<EstructEvento>();
}
