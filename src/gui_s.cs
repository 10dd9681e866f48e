using UnityEngine;

[System.Serializable]
public class gui_s : MonoBehaviour {
	public Texture2D left_image;
	public Texture2D turn_image;
	public Texture2D right_image;
	private float width;
	private float height;
	private float y;
	private float touch_x;
	private int i;
	private GameObject triple_block;
	public virtual void  Start (){
		// Three buttons across the bottom tenth of the screen, a third of its width each.
		width=(float)Screen.width/3;
		height=Screen.height*0.1f;
		y=Screen.height-height;
	}

	public virtual void  Update (){
		i=0;
		for (; i<Input.touchCount; i++)
		{
			// Input counts y from the bottom of the screen, so the buttons are below height.
			if (Input.GetTouch(i).phase==TouchPhase.Began && Input.GetTouch(i).position.y<height)
			{
				triple_block=GameObject.Find("triple_block(Clone)");
				if (triple_block!=null)
				{
					touch_x=Input.GetTouch(i).position.x;
					if (touch_x<width)	triple_block.SendMessage("move",-1);
					else if (touch_x<width*2)	triple_block.SendMessage("turn");
					else	triple_block.SendMessage("move",1);
				}
			}
		}
	}

	public virtual void  OnGUI (){
		GUI.DrawTexture(new Rect(0,y,width,height),left_image);
		GUI.DrawTexture(new Rect(width,y,width,height),turn_image);
		GUI.DrawTexture(new Rect(width*2,y,width,height),right_image);
	}

}
