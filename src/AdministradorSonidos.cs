/*
 * Plays the interface sounds through its AudioSource: sonidoGUIBtn for buttons that open a scene,
 * sonidoGUIBtn2 for buttons that change something on the open screen.
 */
using UnityEngine;

public class AdministradorSonidos : MonoBehaviour
{
    public AudioSource audioSource;
    public AudioClip sonidoGUIBtn;
    public AudioClip sonidoGUIBtn2;

    public void playSonidoGUIBtn()
    {
        audioSource.PlayOneShot(sonidoGUIBtn);
    }

    public void playSonidoGUIBtn2()
    {
        audioSource.PlayOneShot(sonidoGUIBtn2);
    }
}
