/*
 * Runs a block-matching game on a 6-column grid of block objects and draws its loading screen,
 * score box and end screen. Update does no game work until a click on the loading screen sets time
 * to 1000. When the board is idle, verefy makes the next Update scan every diagonal, row and
 * column for runs of three or more blocks with the same index and flag them for removal, and a
 * second idle check in a row spawns a triple block. The public speed_up counter drives interval
 * cuts and scenery stages, and end_ef starts the game-over walk that ends in the result buttons
 * and rank text.
 */
using UnityEngine;

[System.Serializable]
public class start_s : MonoBehaviour {
	public GameObject triple_block;
	public int i;
	public int i2;
	public int[,] grid=new int[6,18];
	private block_s my_block_s;
	/// <summary>
	/// Blocks indexed [column 0–5, row 0–17], where null is an empty cell. The scans treat blocks
	/// with equal block_s.index as matching.
	/// </summary>
	public GameObject[,] all_blocks=new GameObject[6,18];
	private int k;
	private int count;
	private int curr_index;
	/// <summary>
	/// Holds the blocks of the run being counted on the current scan line.
	/// </summary>
	private GameObject[] count_arr=new GameObject[15];
	/// <summary>
	/// Collects the blocks from every run of three or more found in one scan, and for_del_step is
	/// how many are filled.
	/// </summary>
	private GameObject[] for_del=new GameObject[300];
	private int for_del_step;
	private int arr_step;
	/// <summary>
	/// Set to 1 once a run of three or more is closed, so later cells on the same line are not
	/// added to it.
	/// </summary>
	private int end_arr;
	private int x;
	private int y;
	private block_s block_s;
	/// <summary>
	/// A value of 1 makes the next Update run the match scan, and the scan clears it as it starts.
	/// </summary>
	public int verefy;
	/// <summary>
	/// Counts Updates so that the idle check runs on every sixth one.
	/// </summary>
	public int create_rel;
	/// <summary>
	/// Counts idle checks in a row, and the second one spawns a triple block.
	/// </summary>
	public int create;
	public GameObject block;
	public int gameplay=1;
	public int interval=60;
	public int score;
	public int speed_up;
	private int speed_up_step;
	private GameObject my_camera;
	public GameObject test;
	private gui_s gui_s;
	public int end_ef;
	public GUIStyle current_font;
	public GameObject submit_button;
	public GameObject rateme_button;
	public GameObject menu_button;
	public GameObject again_button;
	/// <summary>
	/// Becomes 1 once the end-screen buttons exist, and OnGUI then shows the rank text instead of
	/// the score box.
	/// </summary>
	private int one_button_create;
	public AudioClip mus1;
	public AudioClip mus2;
	public AudioClip mus3;
	public GameObject sound_exp;
	/// <summary>
	/// Stays 0 when idle. A scan that collects three or more blocks sets it to 1, and the explosion
	/// sound plays when it counts up to 15.
	/// </summary>
	private int exp_sound_step;
	public int music;
	public Texture2D loading_text;
	public Texture2D loading_continue;
	public Texture2D loading_back;
	/// <summary>
	/// Loading state that counts from 0 to 5 and holds there until the click in OnGUI sets it to
	/// 1000, which enables the game logic in Update.
	/// </summary>
	private int time;
	/// <summary>
	/// alpha, up and down drive the pulsing fade of the continue prompt in OnGUI.
	/// </summary>
	private float alpha;
	private float up=0.0f;
	private float down=0.0f;
	private int one_loaded;
	public Texture2D score_border;
	public GUIStyle score_font;
	private float border_x;
	private float border_y;
	private float border_width;
	private float border_height;
	private float score_font1_x;
	private float score_font1_y;
	private float score_font1_width;
	private float score_font1_height;
	private float score_font2_x;
	private float score_font2_y;
	private float score_font2_width;
	private float score_font2_height;
	private int gameplay_time;
	private GameObject ad_controller;
	public GameObject gui_eff;
	private int one_ad;
	private GameObject plane_sky;
	private GameObject plane_back;
	private GameObject sphere_left;
	private GameObject sphere_right;
	/// <summary>
	/// One flag per scenery stage. A nonzero entry stops that stage from reapplying until the
	/// interval cut resets all six.
	/// </summary>
	private int[] one_change=new int[6];
	/// <summary>
	/// Caches scene objects by name and lays out the score box as fractions of the screen. On a
	/// 1000×600 screen the box is 300×78 at x 700, with the label slightly left of it and narrower.
	/// </summary>
	public virtual void  Start (){
		plane_sky = GameObject.Find("Plane_sky");
		plane_back = GameObject.Find("Plane_back");
		sphere_left = GameObject.Find("sphere_left");
		sphere_right = GameObject.Find("sphere_right");
		ad_controller = GameObject.Find("ad_controller");
		this.gui_s = GameObject.Find("gui_drawer").GetComponent("gui_s") as gui_s;
		my_camera = GameObject.Find("camera");
		// The stored setting is parsed as a number and truncated, and a value of 1 lets the
		// explosion sound play in Update.
		music = (int)(UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("music")));
		border_x=Screen.width*0.7f;
		border_y=0;
		border_width=Screen.width*0.3f;
		border_height=Screen.height*0.13f;
		score_font1_x=Screen.width*0.695f;
		score_font1_y=0;
		score_font1_width=Screen.width*0.29f;
		score_font1_height=Screen.height*0.128f;
		score_font2_x=Screen.width*0.695f;
		score_font2_y=0;
		score_font2_width=Screen.width*0.29f;
		score_font2_height=Screen.height*0.128f;
	}

	/// <summary>
	/// Holds the per-frame game logic. Nothing beyond the time counter runs until time is 1000.
	/// </summary>
	public virtual void  Update (){
		if (time<5)	time++;
		if (time==1000)
		{
			if (verefy==1)
			{
				verefy=0;
				for_del_step=0;
				// Pass 1 covers cells with x + y = i, for i from 15 down to 2, read from column 0
				// rightward. On an index change with fewer than three counted, i2-- makes the loop
				// revisit the same cell, which now equals curr_index and starts a new run. For
				// example, indices 1,2,2,2,0 count 1, then restart on the first 2, reach 3 on the
				// third 2, and the 0 closes a run of three.
				i=15;
				while (i>1)
				{
					count=0;
					end_arr=0;
					arr_step=0;
					i2=0;
					for (; i2<6; i2++)
					{
						// Cells with y below 0 lie off the grid and are skipped, which leaves the
						// current run untouched instead of breaking it.
						if (i-i2>=0)
						{
							x=i2;
							y=i-i2;
							if (all_blocks[x,y]!=null)
							{
								this.block_s = all_blocks[x,y].GetComponent("block_s") as block_s;
								if (i2==0)	curr_index=this.block_s.index;
								if (curr_index!=this.block_s.index)
								{
									curr_index=this.block_s.index;
									if (count<3)
									{
										i2--;
										count=0;
										k=0;
										arr_step=0;
										for (; k<10; k++)
										{
											count_arr[k]=null;
										}
									}
									else
									{
										end_arr=1;
									}
								}
								else if (end_arr==0)
								{
									count++;
									count_arr[arr_step]=all_blocks[x,y];
									arr_step++;
								}
							}
							else
							{
								// An empty cell drops a run shorter than three or closes a run of
								// three or more.
								if (count<3)
								{
									count=0;
									k=0;
									arr_step=0;
									for (; k<10; k++)
									{
										count_arr[k]=null;
									}
								}
								else
								{
									end_arr=1;
								}
							}
						}
					}
					// Blocks are copied into for_del only when the line's run reached three.
					k=0;
					for (; k<15; k++)
					{
						if (count_arr[k]!=null && count>=3)
						{
							this.block_s = count_arr[k].GetComponent("block_s") as block_s;
							for_del[for_del_step]=count_arr[k];
							for_del_step++;
						}
					}
					i--;
				}
				// Pass 2 covers cells with y − x = i − 5, for i from 16 down to 2, read from
				// column 5 leftward. Here i2++ revisits a cell, as i2-- does in pass 1.
				i=16;
				while (i>1)
				{
					count=0;
					end_arr=0;
					arr_step=0;
					i2=5;
					for (; i2>-1; i2--)
					{
						if (i>0)
						{
							x=i2;
							y=i-(5-i2);
							// A negative row is clamped to 0 so the array read stays in range. The
							// second test in the condition below still treats that cell as empty.
							if (y<0)
							{
								y=0;
							}
							if (all_blocks[x,y]!=null && i-(5-i2)>-1)
							{
								this.block_s = all_blocks[x,y].GetComponent("block_s") as block_s;
								if (i2==5)	curr_index=this.block_s.index;
								if (curr_index!=this.block_s.index)
								{
									curr_index=this.block_s.index;
									if (count<3)
									{
										i2++;
										count=0;
										k=0;
										arr_step=0;
										for (; k<10; k++)
										{
											count_arr[k]=null;
										}
									}
									else
									{
										end_arr=1;
									}
								}
								else if (end_arr==0)
								{
									count++;
									count_arr[arr_step]=all_blocks[x,y];
									arr_step++;
								}
							}
							else
							{
								if (count<3)
								{
									count=0;
									k=0;
									arr_step=0;
									for (; k<10; k++)
									{
										count_arr[k]=null;
									}
								}
								else
								{
									end_arr=1;
								}
							}
						}
					}
					k=0;
					for (; k<15; k++)
					{
						if (count_arr[k]!=null && count>=3)
						{
							this.block_s = count_arr[k].GetComponent("block_s") as block_s;
							for_del[for_del_step]=count_arr[k];
							for_del_step++;
						}
					}
					i--;
				}
				// Pass 3 reads each row y from 16 down to 0, left to right.
				i=16;
				while (i>-1)
				{
					count=0;
					end_arr=0;
					arr_step=0;
					i2=0;
					while (i2<6)
					{
						x=i2;
						y=i;
						if (y<0)
						{
							y=0;
						}
						if (all_blocks[x,y]!=null)
						{
							this.block_s = all_blocks[x,y].GetComponent("block_s") as block_s;
							if (i2==0)	curr_index=this.block_s.index;
							if (curr_index!=this.block_s.index)
							{
								curr_index=this.block_s.index;
								if (count<3)
								{
									i2--;
									count=0;
									k=0;
									arr_step=0;
									for (; k<10; k++)
									{
										count_arr[k]=null;
									}
								}
								else
								{
									end_arr=1;
								}
							}
							else if (end_arr==0)
							{
								count++;
								count_arr[arr_step]=all_blocks[x,y];
								arr_step++;
							}
						}
						else
						{
							if (count<3)
							{
								count=0;
								k=0;
								arr_step=0;
								for (; k<10; k++)
								{
									count_arr[k]=null;
								}
							}
							else
							{
								end_arr=1;
							}
						}
						i2++;
					}
					k=0;
					for (; k<15; k++)
					{
						if (count_arr[k]!=null && count>=3)
						{
							this.block_s = count_arr[k].GetComponent("block_s") as block_s;
							for_del[for_del_step]=count_arr[k];
							for_del_step++;
						}
					}
					i--;
				}
				// Pass 4 reads each column x from row 0 to row 15.
				i=0;
				while (i<6)
				{
					count=0;
					end_arr=0;
					arr_step=0;
					i2=0;
					while (i2<16)
					{
						x=i;
						y=i2;
						if (y<0)
						{
							y=0;
						}
						if (all_blocks[x,y]!=null)
						{
							this.block_s = all_blocks[x,y].GetComponent("block_s") as block_s;
							if (i2==0)	curr_index=this.block_s.index;
							if (curr_index!=this.block_s.index)
							{
								curr_index=this.block_s.index;
								if (count<3)
								{
									i2--;
									count=0;
									k=0;
									arr_step=0;
									for (; k<10; k++)
									{
										count_arr[k]=null;
									}
								}
								else
								{
									end_arr=1;
								}
							}
							else if (end_arr==0)
							{
								count++;
								count_arr[arr_step]=all_blocks[x,y];
								arr_step++;
							}
						}
						else
						{
							if (count<3)
							{
								count=0;
								k=0;
								arr_step=0;
								for (; k<10; k++)
								{
									count_arr[k]=null;
								}
							}
							else
							{
								end_arr=1;
							}
						}
						i2++;
					}
					k=0;
					for (; k<15; k++)
					{
						if (count_arr[k]!=null && count>=3)
						{
							this.block_s = count_arr[k].GetComponent("block_s") as block_s;
							for_del[for_del_step]=count_arr[k];
							for_del_step++;
						}
					}
					i++;
				}
				// Any scan that collects three or more blocks starts the delayed explosion sound
				// counter.
				if (for_del_step>=3)	exp_sound_step=1;
				i=0;
				// Each collected block is marked, and its block_s scores and clears it.
				for (; i<for_del_step; i++)
				{
					this.block_s = for_del[i].GetComponent("block_s") as block_s;
					this.block_s.end = 1;
				}
			}
			// On every sixth Update, the board counts as idle when no tagged block has no_active
			// equal to 0 and no triple block clone exists. An idle check requests a scan, two in a
			// row spawn a triple block, and any active block resets the count.
			if (gameplay==1)
			{
				create_rel++;
				if (create_rel>5)
				{
					create_rel=0;
					GameObject[] blocks = GameObject.FindGameObjectsWithTag ("all_blocks");
					int active=0;
					i=0;
					while (i<blocks.Length)
					{
						this.block_s = blocks[i].GetComponent("block_s") as block_s;
						if (this.block_s.no_active==0)	active=1;
						i++;
					}
					// The name test works because Unity names instantiated copies with a "(Clone)"
					// suffix.
					if (active==0 && GameObject.Find("triple_block(Clone)")==null)
					{
						verefy=1;
						create++;
						if (create==2)
						{
							create=0;
							triple_block_s triple = ((GameObject) Instantiate(triple_block,   new Vector3( 1.6f , 11.2f , 0 ) , Quaternion.Euler( 0 , 0 , 0 ) )).GetComponent("triple_block_s") as triple_block_s;
							// For example, Random.value 0.5 gives ceil(1.5) − 1 = 1.
							triple.index=(int)(Mathf.Ceil(Random.value*3)-1);
							Vector3 position= triple.transform.position;
							// The spawn x of 1.6 passes through round unchanged, since round keeps
							// one decimal place.
							position.x= round(position.x);
							triple.transform.position = position;
						}
					}
					else
					{
						create=0;
					}
				}
			}
			// While interval is above 8, each step of more than 35 speed-up points since the last
			// cut cuts it by 4. The scenery flags are reset at the same time. After that, each step
			// of more than 60 points cuts it by 1, down to a minimum of 2. speed_up itself keeps
			// rising, for the scenery stages below.
			if (interval>8)
			{
				if (speed_up-speed_up_step>35)
				{
					speed_up_step=speed_up;
					if (interval>8)	interval-=4;
					i=0;
					for (; i<6; i++)
					{
						one_change[i]=0;
					}
				}
			}
			else
			{
				if (speed_up-speed_up_step>60)
				{
					speed_up_step=speed_up;
					if (interval>2)	interval--;
				}
			}
			// The stages run in order within one Update. After a flag reset, every threshold
			// already passed fires again, and the last one's materials and sky placement remain.
			if (speed_up>20 &&one_change[0]==0)
			{
				one_change[0]=1;
				plane_sky.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/sky2_mat") as Material;
				plane_back.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/back2_mat") as Material;
				plane_sky.GetComponent<Renderer>().transform.position = new Vector3(2.5f,75.2f,170);
				plane_sky.GetComponent<Renderer>().transform.localScale = new Vector3(69.6f,48.1f,26.3f);
				sphere_left.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block5_mat") as Material;
				sphere_right.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block5_mat") as Material;
			}
			if (speed_up>95 &&one_change[1]==0)
			{
				one_change[1]=2;
				plane_sky.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/sky3_mat") as Material;
				plane_back.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/back3_mat") as Material;
				plane_sky.GetComponent<Renderer>().transform.position = new Vector3(6.2f,63.38f,154.05f);
				plane_sky.GetComponent<Renderer>().transform.localScale = new Vector3(23,50,10.8f);
				sphere_left.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block3_mat") as Material;
				sphere_right.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block3_mat") as Material;
			}
			if (speed_up>185 &&one_change[2]==0)
			{
				one_change[2]=3;
				plane_sky.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/sky4_mat") as Material;
				plane_back.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/back4_mat") as Material;
				plane_sky.GetComponent<Renderer>().transform.position = new Vector3(6.2f,68.3f,154.05f);
				plane_sky.GetComponent<Renderer>().transform.localScale = new Vector3(21,50,8.6f);
				sphere_left.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block1_mat") as Material;
				sphere_right.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block1_mat") as Material;
			}
			if (speed_up>270 &&one_change[3]==0)
			{
				one_change[3]=4;
				plane_sky.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/sky1_mat") as Material;
				plane_back.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/back5_mat") as Material;
				plane_sky.GetComponent<Renderer>().transform.position = new Vector3(7.93f,58.9f,154.05f);
				plane_sky.GetComponent<Renderer>().transform.localScale = new Vector3(19.73f,50,11);
				sphere_left.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block4_mat") as Material;
				sphere_right.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block4_mat") as Material;
			}
			if (speed_up>370 &&one_change[4]==0)
			{
				one_change[4]=5;
				plane_sky.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/sky3_mat") as Material;
				plane_back.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/back6_mat") as Material;
				plane_sky.GetComponent<Renderer>().transform.position = new Vector3(-5.18f,49.4f,154.05f);
				plane_sky.GetComponent<Renderer>().transform.localScale = new Vector3(26.97f,50.4f,13.17f);
				sphere_left.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block3_mat") as Material;
				sphere_right.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block3_mat") as Material;
			}
			if (speed_up>460 &&one_change[5]==0)
			{
				one_change[5]=6;
				plane_sky.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/sky7_mat") as Material;
				plane_back.GetComponent<Renderer>().material = Resources.Load("backgrounds_res/back7_mat") as Material;
				plane_sky.GetComponent<Renderer>().transform.position = new Vector3(8.35f,65.28f,154.05f);
				plane_sky.GetComponent<Renderer>().transform.localScale = new Vector3(18.54f,48.2f,8.7f);
				sphere_left.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block2_mat") as Material;
				sphere_right.GetComponent<Renderer>().material = Resources.Load("block_textures_res/block_mats/block2_mat") as Material;
			}
			// Every 200 Updates, interval drops by 1 while it is above 6.
			gameplay_time++;
			if (gameplay_time==200)
			{
				gameplay_time=0;
				if (interval>6)	interval--;
			}
			// At game over the banner is requested once, and the camera eases 5% per Update toward
			// a 2.5° yaw. i and i2 continue from their current values, stepping one cell per
			// Update along each row to set game_end on blocks.
			if (end_ef==1)
			{
				if (one_ad==0)
				{
					one_ad=1;
					ad_controller.SendMessage("ShowBanner");
				}
				my_camera.transform.rotation=Quaternion.Slerp(my_camera.transform.rotation,Quaternion.Euler(0,2.5f,0),0.05f);
				if (i2<16)
				{
					i++;
					// For example, i 5 and i2 3 become i 0 and i2 4, so cell [0,4] is flagged
					// next.
					if (i>5)
					{
						i=0;
						if (i2<16)
						{
							i2++;
						}
					}
					if (all_blocks[i,i2]!=null)
					{
						this.block_s = all_blocks[i,i2].GetComponent("block_s") as block_s;
						this.block_s.game_end=1;
					}
				}
				else
				{
					// Once i2 reaches 16, the end screen is built a single time. gui_eff and the
					// submit button appear only if fps_s.fps_verefy ended above 0.
					if (one_button_create==0)
					{
						one_button_create=1;
						fps_s fps_s=GameObject.Find("fps").GetComponent("fps_s") as fps_s;
						if (fps_s.fps_verefy>0)
						{
							Instantiate(gui_eff,transform.position,transform.rotation);
							Instantiate(submit_button,transform.position,transform.rotation);
						}
						Instantiate(rateme_button,transform.position,transform.rotation);
						Instantiate(menu_button,transform.position,transform.rotation);
						Instantiate(again_button,transform.position,transform.rotation);
						// Instantiated copies carry a "(Clone)" suffix, so this matches an object
						// named exactly menu_button and never a copy made here.
						Destroy(GameObject.Find("menu_button"));
					}
				}
			}
			// The counter starts at 1 and reaches 15 thirteen Updates after the scan. The sound
			// plays then if music is 1, and its object is destroyed after 0.4 s.
			if (exp_sound_step>0)
			{
				exp_sound_step++;
				if (exp_sound_step==15 && music==1)
				{
					Destroy(Instantiate(sound_exp,transform.position,transform.rotation),0.4f);
				}
			}
		}
	}

	/// <summary>
	/// Keeps one decimal place by formatting with "#.#" and parsing the text back, so 2.47 gives
	/// "2.5" and returns 2.5. Values below 0.1, negatives included, return 0.
	/// </summary>
	public virtual float round (float num){
		if (num>=0.1f)
		{
			return UnityScript.Lang.UnityBuiltins.parseFloat(num.ToString("#.#"));
		}
		else
		{
			return 0;
		}
	}
	/// <summary>
	/// Draws the loading screen until the click that sets time to 1000, then the score box, and
	/// after game over the score with its rank.
	/// </summary>
	public virtual void  OnGUI (){
		if (one_button_create==1)
		{
			// Ranks cover up to 70, 71–140, 141–400, 401–600 and above 600, so a score of 150 gets
			// the third message.
			string rank=string.Empty;
			if (score<=70)	rank="Beginner rank...not good!";
			if (score>70 && score<=140)	rank="Student, that's better.";
			if (score>140 && score<=400)	rank="Wow, now you're professional!";
			if (score>400 && score<=600)	rank="We have to learn from you, sage!";
			if (score>600)	rank="Impossible level!";
			GUI.Label(new Rect(0,Screen.height*0.50f,Screen.width,Screen.height*0.38f),"score: "+score.ToString()+"\n .: "+rank+" :.", current_font);
		}
		// A lower depth draws this GUI over the OnGUI output of scripts with a higher depth.
		GUI.depth=-10;
		if (time!=1000)
		{
			// Before the click time never exceeds 5, so this test always holds in this branch.
			if (time<200)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loading_back);
				GUI.DrawTexture(new Rect(Screen.width*0.18f,Screen.height*0.76f,Screen.width*0.7f,Screen.height*0.07f),loading_text);
			}
			if (time==5)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loading_back);
				GUI.color=new Color(1,1,1,alpha);
				GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.56f,Screen.width*0.8f,Screen.height*0.05f),loading_continue);
				GUI.color=new Color(1,1,1,1);
				// Alpha climbs by a growing step. Once alpha is past 1, up grows by 0.02 per call
				// until alpha falls to 0 or below, and then both steps reset for the next pulse.
				// OnGUI runs for more than one event per frame, so the pulse can advance several
				// times a frame.
				down+=0.006f;
				alpha+=down;
				alpha-=up;
				if (alpha>1)	up+=0.02f;
				if (alpha<=0)
				{
					down=0;
					up=0;
				}
				// Music starts once, only if the stored setting parses to 1. For example,
				// Random.value 0.4 gives ceil(1.2) = 2, which picks mus2.
				if (one_loaded==0)
				{
					one_loaded=1;
					if (UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("music"))==1)
					{
						int track=(int)(Mathf.Ceil(Random.value*3));
						if (track==1)	GetComponent<AudioSource>().clip=mus1;
						if (track==2)	GetComponent<AudioSource>().clip=mus2;
						if (track==3)	GetComponent<AudioSource>().clip=mus3;
						GetComponent<AudioSource>().Play();
					}
				}
				// A click while the prompt shows starts the game by enabling Update's logic.
				if (Input.GetMouseButtonDown(0))	time=1000;
			}
		}
		else
		{
			// The score box stays visible only until the end-screen buttons are created.
			if (one_button_create==0)
			{
				GUI.DrawTexture(new Rect(border_x,border_y,border_width,border_height),score_border);
				GUI.Label(new Rect(score_font1_x,score_font1_y,score_font1_width,score_font1_height),score.ToString(),score_font);
			}
		}
	}
	public virtual void  Main (){
	}

}
