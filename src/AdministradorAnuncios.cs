/*
 * Shows an interstitial ad between scenes when the ad service has one ready. Awake makes it the
 * instance the screens call.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdministradorAnuncios : MonoBehaviour
{
    public static AdministradorAnuncios instancia;

    void Awake()
    {
        instancia = this;
    }

    public void evaluarMostrarAnuncio()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
