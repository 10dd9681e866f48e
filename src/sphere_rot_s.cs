/*
 * Turns the object 3 degrees about its local z axis each frame, so spin speed follows frame rate.
 */
using UnityEngine;

[System.Serializable]
public class sphere_rot_s : MonoBehaviour {
	public virtual void  Start (){
	}

	public virtual void  Update (){
		transform.Rotate(0, 0, 3);
	}

	public virtual void  Main (){
	}

}
