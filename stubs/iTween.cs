// Stand-in for the iTween plug-in, which no registry serves: RotateBy turns the object's transform
// around the named axes by the given number of turns over "time" seconds, frame by frame, with
// linear easing, starting again from the beginning for a loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    public enum LoopType
    {
        none,
        loop
    }

    private Vector3 vueltas;
    private Vector3 inicio;
    private float duracion;
    private LoopType loopType;
    private float transcurrido;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable tabla = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            tabla[args[i]] = args[i + 1];
        }
        return tabla;
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.vueltas = new Vector3(valor(args, "x"), valor(args, "y"), valor(args, "z"));
        tween.inicio = target.transform.eulerAngles;
        tween.duracion = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.loopType = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
    }

    private static float valor(Hashtable args, string clave)
    {
        return args.Contains(clave) ? Convert.ToSingle(args[clave]) : 0f;
    }

    void Update()
    {
        transcurrido += Time.deltaTime;
        float fraccion = loopType == LoopType.loop ? transcurrido % duracion / duracion : Math.Min(transcurrido / duracion, 1f);
        transform.eulerAngles = new Vector3(girar(inicio.x, vueltas.x, fraccion), girar(inicio.y, vueltas.y, fraccion), girar(inicio.z, vueltas.z, fraccion));
    }

    private static float girar(float inicio, float vueltas, float fraccion)
    {
        return (inicio + vueltas * 360f * fraccion) % 360f;
    }
}
