/*
 * The start: plays the engine's part through Anfitrion. Reads one button press a line from
 * standard input and prints what the player then sees; ends on Application.Quit or end of input.
 * Options: --plataforma WindowsPlayer (or another RuntimePlatform), --pantalla 1280x720.
 */
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--plataforma")
            {
                Application.platform = Enum.Parse<RuntimePlatform>(args[i + 1]);
            }
            else if (args[i] == "--pantalla")
            {
                string[] tamano = args[i + 1].Split('x');
                Screen.width = int.Parse(tamano[0]);
                Screen.height = int.Parse(tamano[1]);
            }
        }
        Anfitrion.iniciar();
        Anfitrion.ejecutar(string.Empty);
        Console.Write(Anfitrion.describir());
        string linea;
        while (!Application.quitRequested && (linea = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + linea);
            Anfitrion.ejecutar(linea);
            Console.Write(Anfitrion.describir());
        }
    }
}
