/*
 * Runs the same out-and-back loop as Avion, with a dip in height on each leg at fixed offsets from
 * the cycle start. On the outward leg it descends nose down from +16.1957 to +17.7957 s and climbs
 * nose up from +20.2361 to +21.2361 s. The return leg does the same from +38.1957 and +42.2361 s.
 * dos lets the height be pinned only once on the return leg, and the reset restores position,
 * height and all flags.
 */
using UnityEngine;

[System.Serializable]
public class Avion2 : MonoBehaviour {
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
    public bool sonido=true;
    public int wait_time;
    public bool star;
    public bool dos=true;

    public virtual void Star ()
    {
    }

    public virtual void Update (){
	
	if(Time.timeScale!=0&&!star)
		{audio.Stop();star=true;}
	
	if(Time.timeSinceLevelLoad>wait_time)
	{
		if (Time.timeScale==0)
			{audio.Pause();sonido=true;}
		else if(sonido)
			{audio.Play();sonido=false;}
		if(act==true)
			{time=Time.timeSinceLevelLoad;act=false;}
		
		if(Time.timeSinceLevelLoad<time+time_dif)
		{
			// From +15.1957 to +20.2361 s the plane is in its dip window. Outside it, only the
			// second after the window changes height, and every other time the pitch is levelled.
			if(Time.timeSinceLevelLoad>time+15.1957f&&Time.timeSinceLevelLoad<time+20.2361f)
			    {
				    // Local z is cut here by the same step that the forward move after this block
				    // adds. During the descent the plane therefore holds its z and only loses
				    // height.
				    if(Time.timeSinceLevelLoad>time+16.1957f&&Time.timeSinceLevelLoad<time+17.7957f)
				    {
					    // Height moves at the plane's speed per second, so the depth of the dip is
					    // the same at any frame rate.
					    Vector3 wpos=this.transform.position;
					    wpos.y=wpos.y - speed*Time.deltaTime;
					    this.transform.position=wpos;
					    this.transform.eulerAngles=new Vector3(27,0,0);
					    Vector3 lpos=this.transform.localPosition;
					    lpos.z=lpos.z - speed*Time.deltaTime;
					    this.transform.localPosition=lpos;
				    }
				    else
					    this.transform.eulerAngles=new Vector3(0,0,0);
			    }else{
					    // For one second after the window closes, the plane climbs at speed per
					    // second with its nose pitched up 27°.
					    if(Time.timeSinceLevelLoad<time+21.2361f&&Time.timeSinceLevelLoad>=time+20.2361f)
					    {
						    Vector3 wpos=this.transform.position;
						    wpos.y=wpos.y + speed*Time.deltaTime;
						    this.transform.position=wpos;
						    this.transform.eulerAngles=new Vector3(-27,0,0);
					    }
					    else
					    {
						    this.transform.eulerAngles=new Vector3(0,0,0);
					    }
				    }
			Vector3 pos=this.transform.localPosition;
			pos.z=pos.z + speed*Time.deltaTime;
			this.transform.localPosition=pos;
		}
		else if(Time.timeSinceLevelLoad>=time+time_dif&&Time.timeSinceLevelLoad<time+(time_dif*2))
		{
			// On the return leg, z is not held during the descent, so the plane keeps moving back
			// in z while it drops.
			if(Time.timeSinceLevelLoad>time+38.1957f&&Time.timeSinceLevelLoad<time+42.2361f)
			    {
				    if(Time.timeSinceLevelLoad>time+38.1957f&&Time.timeSinceLevelLoad<time+39.7957f)
				    {
					    Vector3 wpos=this.transform.position;
					    wpos.y=wpos.y - speed*Time.deltaTime;
					    this.transform.position=wpos;
					    this.transform.eulerAngles=new Vector3(27,180,0);
				    }
				    else
					    this.transform.eulerAngles=new Vector3(0,180,0);
			    }else{
					    if(Time.timeSinceLevelLoad<time+43.2361f && Time.timeSinceLevelLoad>=time+42.2361f)
					    {
						    Vector3 wpos=this.transform.position;
						    wpos.y=wpos.y + speed*Time.deltaTime;
						    this.transform.position=wpos;
						    this.transform.eulerAngles=new Vector3(-27,180,0);
					    }
					    else
					    {
						    // This branch also runs from the start of the return leg until the
						    // window opens, which makes it the step that turns the plane around.
						    // Each frame it sets x and the facing-back rotation. The height is
						    // pinned once per cycle, because dos is cleared here and set again
						    // only by the reset.
						    this.transform.eulerAngles=new Vector3(0,0,0);

						    Vector3 lpos=this.transform.localPosition;
						    lpos.x=30.3738f;
						    this.transform.localPosition=lpos;
						    this.transform.rotation=Quaternion.Euler(0,180,0);
						    if(dos)
						    {
							    Vector3 wpos=this.transform.position;
							    wpos.y=88.71473f;
							    this.transform.position=wpos;
							    dos=false;
						    }
					    }
				    }
		    Vector3 pos=this.transform.localPosition;
		    pos.z=pos.z - speed*Time.deltaTime;
		    this.transform.localPosition=pos;
		}
		else
		{
			// The reset puts z, x, height and rotation back to the start and re-arms act, dife and
			// dos for the next cycle.
			Vector3 pos=this.transform.localPosition;
			pos.z=-119.9931f;
			this.transform.localPosition=pos;
			pos=this.transform.localPosition;
			pos.x=49.3738f;
			this.transform.localPosition=pos;
			this.transform.rotation=Quaternion.identity;
			Vector3 wpos=this.transform.position;
			wpos.y=88.71473f;
			this.transform.position=wpos;
			count=1;dife=true;act=true;dos=true;
		}
	}
    }

    public virtual void Main (){
    }
}
