/*
 * The loading panel shown while a scene loads.
 */
using UnityEngine;

public class PanelLoading : MonoBehaviour
{
    public void mostrar()
    {
        gameObject.SetActive(true);
    }
}
