/*
 * Runs the same patrol as Patrulla_Aliado_2 but with no start delay. It moves back along local z
 * at half speed for dif seconds, drifts along -x between sumaD and sumaH, then snaps to a fixed
 * point and restarts.
 */
using UnityEngine;

[System.Serializable]
public class Patrulla_Aliado_3 : MonoBehaviour {
    public float speed;
    public bool act = true;
    public float time;
    public float dif;
    public int count;
    public float sumaD;
    public float sumaH;

    public virtual void Update()
    {
        if (act == true)
        { time = Time.timeSinceLevelLoad; act = false; }
        if (Time.timeSinceLevelLoad < time + dif)
        {
            Vector3 pos = this.transform.localPosition;
            pos.z = pos.z - speed * Time.deltaTime / 2;
            this.transform.localPosition = pos;
            if (Time.timeSinceLevelLoad > time + sumaD && Time.timeSinceLevelLoad <= time + sumaH)
            {
                pos = this.transform.localPosition;
                pos.x = pos.x - speed / 2 * Time.deltaTime;
                this.transform.localPosition = pos;
            }
        }
        else
        {
            // Later cycles use dif 148 with drift from 140 to 148 s, so the sideways move lasts
            // until the cycle ends. At speed 10 that is 8 s at 5 units per second, or 40 units of
            // x.
            dif = 148; sumaD = 140; sumaH = 148;
            Vector3 pos = this.transform.localPosition;
            pos.z = 152.7921f;
            this.transform.localPosition = pos;
            pos = this.transform.localPosition;
            pos.x = 51.51916f;
            this.transform.localPosition = pos;
            act = true;
        }
    }

    public virtual void Main (){
    }
}
