// Test helper: starts the game through the example host and reads the open scene.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Escena
{
    public static void iniciar(params string[] lineas)
    {
        Anfitrion.iniciar();
        Anfitrion.ejecutar(string.Empty);
        foreach (string linea in lineas)
        {
            Anfitrion.ejecutar(linea);
        }
    }

    public static T buscar<T>(string nombre)
    {
        return GameObject.Find(nombre).GetComponent<T>();
    }

    public static bool visible(string nombre)
    {
        return GameObject.Find(nombre) != null;
    }
}
