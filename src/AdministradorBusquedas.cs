/*
 * Finds the managers for the screens. It lives on the first scene's object of the same name, which
 * stays loaded from scene to scene with the managers beneath it; each getter returns the scene
 * object named after the manager it holds, so Juego is found in whichever game scene is open.
 */
using UnityEngine;

public class AdministradorBusquedas : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    public GameObject getAdministradorSonidos()
    {
        return GameObject.Find("AdministradorSonidos");
    }

    public GameObject getJuego()
    {
        return GameObject.Find("Juego");
    }

    public GameObject getEstilosJugadores()
    {
        return GameObject.Find("EstilosJugadores");
    }

    public GameObject getAdministradorDatosOnline()
    {
        return GameObject.Find("AdministradorDatosOnline");
    }

    public GameObject getAdministradorDatos()
    {
        return GameObject.Find("AdministradorDatos");
    }
}
