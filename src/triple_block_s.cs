using UnityEngine;

[System.Serializable]
public class triple_block_s : MonoBehaviour {
	public int index;
	private start_s start_s;
	private block_s[] blocks;
	private int x;
	private int y;
	private int k;
	private int step;
	public virtual void  Start (){
		this.start_s = GameObject.Find("start").GetComponent("start_s") as start_s;
		x=(int)(transform.position.x/0.8f+0.5f);
		y=(int)(transform.position.y/0.8f+0.5f);
		// Three blocks stacked upward from its cell, each one colour on from the one below.
		blocks=new block_s[3];
		k=0;
		for (; k<3; k++)
		{
			blocks[k]=((GameObject) Instantiate(start_s.block, new Vector3(x*0.8f,(y+k)*0.8f,0), transform.rotation)).GetComponent("block_s") as block_s;
			blocks[k].index=(index+k)%3;
		}
	}

	public virtual void  Update (){
		step++;
		if (step>=start_s.interval)
		{
			step=0;
			if (y>0 && start_s.all_blocks[x,y-1]==null)
			{
				y--;
				place();
			}
			else
			{
				k=0;
				for (; k<3; k++)
				{
					start_s.all_blocks[x,y+k]=blocks[k].gameObject;
				}
				// A block left in the spawn row or above ends the game. The end sequence steps i
				// before it reads a cell, and the scans leave i2 at 16.
				if (y+2>=14)
				{
					start_s.end_ef=1;
					start_s.gameplay=0;
					start_s.i=-1;
					start_s.i2=0;
				}
				Destroy(gameObject);
			}
		}
	}

	public virtual void  move (int dir){
		// A triple spawned in this frame has no blocks before its Start.
		if (blocks!=null && x+dir>-1 && x+dir<6 && start_s.all_blocks[x+dir,y]==null)
		{
			x+=dir;
			place();
		}
	}

	public virtual void  turn (){
		if (blocks!=null)
		{
			k=blocks[2].index;
			blocks[2].index=blocks[1].index;
			blocks[1].index=blocks[0].index;
			blocks[0].index=k;
		}
	}

	private void  place (){
		transform.position=new Vector3(x*0.8f,y*0.8f,0);
		k=0;
		for (; k<3; k++)
		{
			blocks[k].transform.position=new Vector3(x*0.8f,(y+k)*0.8f,0);
		}
	}

}
