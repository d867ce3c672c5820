/*
 * An event's banner once it is downloaded, with the code of its event.
 */
using System;
using UnityEngine;

[Serializable]
public class ImagenCargada
{
    public string codigo;
    public Texture2D texturaBanner;
}
