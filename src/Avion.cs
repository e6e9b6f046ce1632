/*
 * Moves the object forward along local z for time_dif seconds, then turns it 180° about y at a
 * fixed x and moves it back for another time_dif seconds, then snaps it to a fixed start point and
 * repeats. Nothing moves until wait_time seconds after level load. The audio is paused while
 * timeScale is zero and resumes on the next unpaused frame.
 */
using UnityEngine;

[System.Serializable]
public class Avion : MonoBehaviour {
    public float speed;
    public bool act = true;
    public bool dife = true;
    public float time;
    public float time_dif;
    public float dif;
    [HideInInspector]
    public int count;
    [HideInInspector]
    public float position;
    public bool sonido = true;
    public int wait_time;
    public bool star;

    public virtual void Star ()
    {
    }

    public virtual void Update (){
	
	// The first unpaused frame stops the audio once, and star keeps it from stopping again.
	if(Time.timeScale!=0&&!star)
		{audio.Stop();star=true;}
	if(Time.timeSinceLevelLoad>wait_time)
	{
		if (Time.timeScale==0)
			{audio.Pause();sonido=true;}
		else if(sonido)
			{audio.Play();sonido=false;}
		// act marks the start of a cycle, and only the reset branch sets it again. Example: with
		// time 5 and time_dif 10, the plane goes out until 15, comes back until 25, and resets
		// after that.
		if(act==true)
			{time=Time.timeSinceLevelLoad;act=false;}
		
		if(Time.timeSinceLevelLoad<time+time_dif)
		{
			Vector3 pos=this.transform.localPosition;
			pos.z=pos.z + speed*Time.deltaTime;
			this.transform.localPosition=pos;
		}
		else if(Time.timeSinceLevelLoad>=time+time_dif&&Time.timeSinceLevelLoad<time+(time_dif*2))
		{
			Vector3 pos=this.transform.localPosition;
			pos.x=49.3738f;
			this.transform.localPosition=pos;
			this.transform.rotation=Quaternion.Euler(0,180,0);
			pos=this.transform.localPosition;
			pos.z=pos.z - speed*Time.deltaTime;
			this.transform.localPosition=pos;
		}
		else
		{
			Vector3 pos=this.transform.localPosition;
			pos.z=-119.9931f;
			this.transform.localPosition=pos;
			pos=this.transform.localPosition;
			pos.x=29.3738f;
			this.transform.localPosition=pos;
			this.transform.rotation=Quaternion.identity;
			count=1;dife=true;act=true;
		}
	}
    }

    public virtual void Main (){
    }
}
