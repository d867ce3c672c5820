/*
 * Holds the text of the current language for every screen; Awake makes it the instance the
 * screens read.
 */
using UnityEngine;

public class AdministradorStrings : MonoBehaviour
{
    public static AdministradorStrings instancia;

    public EstructLenguaje estructLenguaje = new EstructLenguaje();

    void Awake()
    {
        instancia = this;
    }
}
