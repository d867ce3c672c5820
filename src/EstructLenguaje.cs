/*
 * The text of one language, one field a label. The game has one language, Spanish.
 */
using System;

/// <summary>
/// Serializable lets Unity store it as AdministradorStrings' public estructLenguaje field.
/// </summary>
[Serializable]
public class EstructLenguaje
{
    /// <summary>
    /// The initializers give every label its Spanish text as soon as an instance is made, with
    /// nothing loaded.
    /// </summary>
    public string level = "Nivel";
    /// <summary>
    /// new1 is the plain label; newEvent, further down, is a separate text with exclamation marks.
    /// </summary>
    public string new1 = "Nuevo";
    public string continueGame = "Continuar";
    public string retry = "Reintentar";
    public string quit = "Salir";
    public string sponsoredEvents = "Eventos patrocinados";
    /// <summary>
    /// publicEvents and privateEvents are the two list headings beneath sponsoredEvents.
    /// </summary>
    public string publicEvents = "Públicos";
    public string privateEvents = "Privados";
    public string days = "días";
    public string levels = "Niveles";
    public string infiniteMode = "Modo infinito";
    public string events = "Eventos";
    public string multiplayer = "Multijugador";
    public string newEvent = "¡Nuevo!";
    public string track = "Pista";
    public string variant = "Variante";
    public string challenge = "Desafío";
    public string humanPlayers = "Jugadores humanos";
    public string pcPlayers = "Jugadores PC";
    public string difficulty = "Dificultad";
    public string amount = "Cantidad";
    public string useGamepad = "Usar gamepad";
    public string usePCRunners = "Usar corredores PC";
    public string neuroSkills = "Neurohabilidades";
}
