/*
 * Drives one challenge button in a menu. On start it labels itself with a one-based level number,
 * taken from its GameObject name, and with a localized "new" tag. Callers then set its icon, icon
 * colour, outline, "new" visibility and how many of the four difficulty markers count as beaten.
 * The int overload of mostrarDificultadSuperada first calls the bool overload to activate the
 * marker row, then recolours the markers. Each marker image needs its own Outline component.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BtnDesafio : MonoBehaviour {
    
    public Image icono;
    public Outline outline;
    public Text lblNivel;
    public Text lblNuevo;
    public Image imgFacil;
    public Image imgNormal;
    public Image imgDificil;
    public Image imgCampeon;

    /// <summary>
    /// Fill colours for markers whose difficulty is beaten. colorNoSuperado covers any marker not
    /// reached, and the two outline colours mark the same split.
    /// </summary>
    public Color colorFacilSuperado;
    public Color colorNormalSuperado;
    public Color colorDificilSuperado;
    public Color colorCampeonSuperado;
    public Color colorNoSuperado;
    public Color colorOutlineSuperado;
    public Color colorOutlineNoSuperado;

    // Start is called before the first frame update
    void Start() {
        // The name must hold a '-' followed by a zero-based integer. A name like X-2 gives index
        // 2, shown as level 3. A name without a '-', or with a non-numeric part after it, throws.
        string[] arrDatos = gameObject.name.Split('-');
        int indice = Convert.ToInt32(arrDatos[1]);
        indice += 1;

        this.lblNivel.text = AdministradorStrings.instancia.estructLenguaje.level + " " + indice.ToString();
        this.lblNuevo.text = AdministradorStrings.instancia.estructLenguaje.new1;
    }

    // Update is called once per frame
    void Update() {
        
    }

    /// <summary>
    /// Resets all four markers to the not-beaten colours, then lights them cumulatively. A value of
    /// 1 lights Facil, 2 adds Normal, and 4 lights all four. A value of 0 or less leaves all of
    /// them grey, and values above 4 act like 4.
    /// </summary>
    public void mostrarDificultadSuperada(int indiceDificultad) {
        // Activates the marker row first so the recoloured images are visible.
        mostrarDificultadSuperada(true);
        this.imgFacil.color = this.colorNoSuperado;
        this.imgNormal.color = this.colorNoSuperado;
        this.imgDificil.color = this.colorNoSuperado;
        this.imgCampeon.color = this.colorNoSuperado;
        this.imgFacil.GetComponent<Outline>().effectColor = this.colorOutlineNoSuperado;
        this.imgNormal.GetComponent<Outline>().effectColor = this.colorOutlineNoSuperado;
        this.imgDificil.GetComponent<Outline>().effectColor = this.colorOutlineNoSuperado;
        this.imgCampeon.GetComponent<Outline>().effectColor = this.colorOutlineNoSuperado;
        if (indiceDificultad >= 1) {
            this.imgFacil.color = this.colorFacilSuperado;
            this.imgFacil.GetComponent<Outline>().effectColor = this.colorOutlineSuperado;
        }
        if (indiceDificultad >= 2) {
            this.imgNormal.color = this.colorNormalSuperado;
            this.imgNormal.GetComponent<Outline>().effectColor = this.colorOutlineSuperado;
        }
        if (indiceDificultad >= 3) {
            this.imgDificil.color = this.colorDificilSuperado;
            this.imgDificil.GetComponent<Outline>().effectColor = this.colorOutlineSuperado;
        }
        if (indiceDificultad >= 4) {
            this.imgCampeon.color = this.colorCampeonSuperado;
            this.imgCampeon.GetComponent<Outline>().effectColor = this.colorOutlineSuperado;
        }
    }

    /// <summary>
    /// Only swaps the sprite; the tint set by setColorIcono is kept.
    /// </summary>
    public void setIcono(Sprite sprite) {
        this.icono.sprite = sprite;
    }

    public void setColorIcono(Color color) {
        this.icono.color = color;
    }
    /// <summary>
    /// Shows or hides the button outline by alpha only. True gives opaque black, since the
    /// three-argument Color constructor sets alpha to 1. False gives fully transparent black, while
    /// the Outline component stays enabled.
    /// </summary>
    public void setOutline(bool mostrar) {
        if (mostrar) {
            this.outline.effectColor = new Color(0f, 0f, 0f);
        } else {
            this.outline.effectColor = new Color(0f, 0f, 0f, 0f);
        }
    }

    /// <summary>
    /// Both branches activate all four markers, so the row is visible whichever value is passed.
    /// </summary>
    public void mostrarDificultadSuperada(bool mostrar) {
        if (mostrar) {
            this.imgFacil.gameObject.SetActive(true);
            this.imgNormal.gameObject.SetActive(true);
            this.imgDificil.gameObject.SetActive(true);
            this.imgCampeon.gameObject.SetActive(true);
        } else {
            //Se debe mostar true
            this.imgFacil.gameObject.SetActive(true);
            this.imgNormal.gameObject.SetActive(true);
            this.imgDificil.gameObject.SetActive(true);
            this.imgCampeon.gameObject.SetActive(true);
        } 
    }

    /// <summary>
    /// Toggles the localized "new" label whose text Start sets.
    /// </summary>
    public void mostrarNuevo(bool mostrar) {
        if (mostrar) {
            this.lblNuevo.gameObject.SetActive(true);
        } else {
            this.lblNuevo.gameObject.SetActive(false);
        }
    }
}
