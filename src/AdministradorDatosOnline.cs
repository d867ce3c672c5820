/*
 * Loads the public sponsored events from the game's server when it starts, then each event's
 * banner into ConjuntoImagenesCargadas. urlEventosPublicos is the address of the events document,
 * set on the scene object; banner addresses in it may be relative to that document. Once the
 * events are loaded, each title screen that opens gets its time-attack and events buttons enabled
 * and the check for new events.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

public class AdministradorDatosOnline : MonoBehaviour
{
    public string urlEventosPublicos;
    public bool datosEventosPublicosCargados = false;

    private EstructEventos estructEventosPublicos;
    private GUITitulo guiTituloAvisado;

    void Start()
    {
        StartCoroutine(cargarEventosPublicos());
    }

    void Update()
    {
        if (datosEventosPublicosCargados)
        {
            GUITitulo guiTitulo = FindObjectOfType<GUITitulo>();
            if (guiTitulo != null && guiTitulo != guiTituloAvisado)
            {
                guiTituloAvisado = guiTitulo;
                guiTitulo.habilitarBtnTimeAttack();
                guiTitulo.habilitarBtnEventos();
                guiTitulo.verificarEventosNuevos(estructEventosPublicos);
            }
        }
    }

    public EstructEventos getEstructEventosPublicos()
    {
        return estructEventosPublicos;
    }

    private IEnumerator cargarEventosPublicos()
    {
        UnityWebRequest www = UnityWebRequest.Get(urlEventosPublicos);
        yield return www.SendWebRequest();
        if (www.result != UnityWebRequest.Result.Success)
        {
            Debug.Log("No se pudieron cargar los eventos: " + www.error);
            yield break;
        }
        try
        {
            estructEventosPublicos = JsonUtility.FromJson<EstructEventos>(www.downloadHandler.text);
        }
        catch (Exception e)
        {
            Debug.Log("Los eventos no se pudieron leer: " + e.Message);
            yield break;
        }
        datosEventosPublicosCargados = true;

        foreach (EstructEvento evento in estructEventosPublicos.listaEventosPatrocinados)
        {
            Uri urlBanner = new Uri(new Uri(urlEventosPublicos), evento.urlImagenPatrocinadorBanner);
            UnityWebRequest wwwBanner = UnityWebRequestTexture.GetTexture(urlBanner.AbsoluteUri);
            yield return wwwBanner.SendWebRequest();
            if (wwwBanner.result == UnityWebRequest.Result.Success)
            {
                ConjuntoImagenesCargadas.instancia.listaImagenesCargadas.Add(new ImagenCargada { codigo = evento.codigo, texturaBanner = DownloadHandlerTexture.GetContent(wwwBanner) });
            }
            else
            {
                Debug.Log("No se pudo cargar el banner de " + evento.codigo + ": " + wwwBanner.error);
            }
        }
    }
}
