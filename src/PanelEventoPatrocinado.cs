/*
 * One panel of the sponsored event list. Its index is the number after '-' in its object's name,
 * the same position as its event in the public event list.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class PanelEventoPatrocinado : MonoBehaviour
{
    public Text lblNombre;
    public Text lblPatrocinador;
    public Text lblDescripcion;
    public Text lblTiempo;
    public GameObject btnInformacionEvento;
    public Button btnJugar;
    public Image imgFondo;
    public Image imgIcono;
    public RawImage imgBanner;

    public int getIndice()
    {
        return Convert.ToInt32(gameObject.name.Split('-')[1]);
    }

    public void asignarColorFondoImagen(Color color)
    {
        imgFondo.color = color;
    }

    /// <summary>
    /// An event whose remaining time is 0 or less is over and can no longer be played.
    /// </summary>
    public void evaluarTiempo(float tiempo)
    {
        btnJugar.interactable = tiempo > 0;
    }

    public void setIcono(Sprite sprite)
    {
        imgIcono.sprite = sprite;
    }

    public void setColorIcono(Color color)
    {
        imgIcono.color = color;
    }

    public void asignarImagen(Texture2D textura)
    {
        imgBanner.texture = textura;
    }
}
