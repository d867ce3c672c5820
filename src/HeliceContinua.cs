/*
 * Keeps its object spinning: on Start, iTween rotates it by rotacionPorUnidadTiempo around the
 * axis named in eje over unidadTiempo seconds, repeating according to loopType with the chosen
 * easing.
 */
using UnityEngine;

public class HeliceContinua : MonoBehaviour
{

    public string eje = "y";
    public float rotacionPorUnidadTiempo = 1f;
    public float unidadTiempo = 1f;

    public iTween.EaseType easeType = iTween.EaseType.linear;
    public iTween.LoopType loopType = iTween.LoopType.loop;
    
    // Use this for initialization
    void Start () {
        girar();
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void girar()
    {
        iTween.RotateBy(this.gameObject,
            iTween.Hash(eje, rotacionPorUnidadTiempo, "time", unidadTiempo, "loopType", loopType, "easetype", easeType));
    }
}
