/*
 * Runs a patrol loop. Once sumaP seconds have passed since the loop start, the object moves back
 * along local z at half speed, and also along -x between sumaD and sumaH. dif seconds after the
 * start it snaps to a fixed point and the loop begins again.
 */
using UnityEngine;

[System.Serializable]
public class Patrulla_Aliado_2 : MonoBehaviour {
	public float speed;
    public bool act = true;
    public bool dife = true;
    public float time;
    public float time_dif;
    public float dif;
    public float sumaP;
    public float sumaD;
    public float sumaH;

    public virtual void Update()
    {
        if (dife == true)
        { time_dif = Time.timeSinceLevelLoad; dife = false; }
        if (act == true)
        { time = Time.timeSinceLevelLoad; act = false; }
        // time_dif and time are stamped in the same frame. sumaP only delays the movement, so the
        // moving part of each cycle lasts dif minus sumaP seconds.
        if (Time.timeSinceLevelLoad >= time_dif+sumaP)
        {
            if (Time.timeSinceLevelLoad < time + dif)
            {
                Vector3 pos = this.transform.localPosition;
                pos.z = pos.z - speed * Time.deltaTime / 2;
                this.transform.localPosition = pos;
                if (Time.timeSinceLevelLoad > time_dif + sumaD && Time.timeSinceLevelLoad <= time_dif + sumaH)
                {
                    pos = this.transform.localPosition;
                    pos.x = pos.x - speed * Time.deltaTime / 2;
                    this.transform.localPosition = pos;
                }
            }
            else
            {
                // The first cycle uses the Inspector values. Every later cycle uses dif 176 with
                // sideways drift from 165 to 168 s, which is 3 s of drift at speed/2 per second.
                dif = 176; sumaD = 165; sumaH = 168;
                Vector3 pos = this.transform.localPosition;
                pos.z = 168.9835f;
                this.transform.localPosition = pos;
                pos = this.transform.localPosition;
                pos.x = 34.19507f;
                this.transform.localPosition = pos;
                dife = true; act = true;
            }
        }
    }

    public virtual void Main (){
    }
}
