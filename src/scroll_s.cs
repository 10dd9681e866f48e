/*
 * Slides the renderer's material texture sideways by 0.0002 each frame, so scroll speed follows
 * frame rate.
 */
using UnityEngine;

[System.Serializable]
public class scroll_s : MonoBehaviour {
	private float q=0.0f;
	public virtual void  Start (){
	}

	public virtual void  Update (){
		q+=0.0002f;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(q, 0);
	}

	public virtual void  Main (){
	}

}
