/*
 * Asks Unity for a 30 frames-per-second target once, when the component starts.
 */
using UnityEngine;

[System.Serializable]
public class set_fps_s : MonoBehaviour {
	public virtual void  Start (){
		Application.targetFrameRate=30;
	}

	public virtual void  Update (){
	}

	public virtual void  Main (){
	}

}
