/*
 * Averages a frame-rate sample from each frame over every updateInterval window. While
 * verefy_enabled is 1, it lowers fps_verefy by 0.3 per frame when the average is below 23 and
 * raises it by 0.1 otherwise. start_s reads fps_verefy at game end.
 */
using UnityEngine;

[System.Serializable]
public class fps_s : MonoBehaviour {
	public GUIStyle current_font;
	public float updateInterval=0.5f;
	private float accum;
	private int frames;
	private float timeleft;
	private string fps_text;
	private int step;
	private start_s start_s;
	public float fps_verefy;
	private float curr_fps;
	public int verefy_enabled=1;
	public virtual void  Start (){
		this.start_s = GameObject.Find("start").GetComponent("start_s") as start_s;
	}

	public virtual void  Update (){
		timeleft -= Time.deltaTime;
		accum+=Time.timeScale/Time.deltaTime;
		frames++;
		if (timeleft<=0)
		{
			// Each sample is timeScale/deltaTime. At timeScale 1 and 0.04 s per frame every sample
			// is 25, so curr_fps becomes 25 and fps_text becomes "fps:25".
			curr_fps = (accum/frames);
			fps_text=("fps:"+curr_fps.ToString("f0"));
			timeleft=updateInterval;
			accum=0;
			frames=0;
		}
		if (Input.GetKeyDown(KeyCode.F12))
		{
		}
		if (verefy_enabled==1)
		{
			if (curr_fps<23)	fps_verefy-=0.3f;
			else	fps_verefy+=0.1f;
		}
	}

	public virtual void  OnGUI (){
	}
	public virtual void  Main (){
		Application.targetFrameRate=30;
	}

}
