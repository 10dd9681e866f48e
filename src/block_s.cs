using UnityEngine;

[System.Serializable]
public class block_s : MonoBehaviour {
	public int index;
	public int no_active;
	public int end;
	public int game_end;
	private int x;
	private int y;
	private start_s start_s;
	public virtual void  Start (){
		this.start_s = GameObject.Find("start").GetComponent("start_s") as start_s;
	}

	public virtual void  Update (){
		GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block"+(index+1)+"_mat") as Material;
		// The cell is read from the position, 0.8 units a cell.
		x=(int)(transform.position.x/0.8f+0.5f);
		y=(int)(transform.position.y/0.8f+0.5f);
		// While it belongs to a falling triple it is not in all_blocks, and the triple moves it.
		if (start_s.all_blocks[x,y]!=gameObject)	return;
		if (end==1)
		{
			start_s.score++;
			start_s.speed_up++;
			start_s.all_blocks[x,y]=null;
			Destroy(gameObject);
		}
		else if (game_end==1)
		{
			start_s.all_blocks[x,y]=null;
			Destroy(gameObject);
		}
		// It drops into a gap only while play lasts, so that the end sequence meets every block.
		else if (start_s.gameplay==1 && y>0 && start_s.all_blocks[x,y-1]==null)
		{
			no_active=0;
			start_s.all_blocks[x,y]=null;
			y--;
			start_s.all_blocks[x,y]=gameObject;
			transform.position=new Vector3(x*0.8f,y*0.8f,0);
		}
		else	no_active=1;
	}

}
