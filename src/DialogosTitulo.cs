/*
 * The dialog shown over the title screen when it opens.
 */
using UnityEngine;

public class DialogosTitulo : MonoBehaviour
{
    public void mostrarDialogo()
    {
        gameObject.SetActive(true);
    }
}
