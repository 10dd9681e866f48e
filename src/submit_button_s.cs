/*
 * A button that submits the score to a leaderboard. Awake caches start_s from the "start" object,
 * and Start finds the ad and plugin controllers. Start also sizes the button, centred
 * horizontally. It destroys this GameObject if more than one object is tagged "ad_contr". A touch
 * that begins on the button sends plugin_controller three messages in order: connect, submit
 * start_s.score, then show the leaderboard. It also sets leaderboard_alpha, which makes OnGUI draw
 * leaderboard_text below the button.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using UnityScript.Lang;

[Serializable]
public class submit_button_s : MonoBehaviour
{
    public Texture2D image;
    [HideInInspector]
    public float touch_x;
    [HideInInspector]
    public float touch_y;
    [HideInInspector]
    public float width;
    [HideInInspector]
    public float height;
    [HideInInspector]
    public float mask_width;
    [HideInInspector]
    public float mask_height;
    [HideInInspector]
    public float x;
    [HideInInspector]
    public float y;
    [HideInInspector]
    public float mask_x;
    [HideInInspector]
    public float mask_y;
    float scale = 1;
    start_s start_s;
    public Texture2D leaderboard_text;
    float leaderboard_alpha;
    GameObject plugin_controller;
    GameObject ad_controller;
    public virtual void Awake()
    {
        // Done in Awake so the reference exists before any Start or Update. GameObject.Find
        // returns null when no "start" object exists, and the GetComponent call then throws.
        this.start_s = (start_s)UnityEngine.GameObject.Find("start").GetComponent("start_s");
    }
    public virtual void Start()
    {
        ad_controller = UnityEngine.GameObject.Find("ad_controller");
        plugin_controller = UnityEngine.GameObject.Find("plugin_controller");
        // On a 1280x720 screen: width 853.3, height 288, x (1280 - 853.3) / 2 = 213.3, y 144.
        width = UnityEngine.Screen.width/1.5f;
        height = UnityEngine.Screen.height/2.5f;
        x = (UnityEngine.Screen.width-width)/2;
        y = UnityEngine.Screen.height*0.2f;
        mask_width = width;
        mask_height = height;
        mask_x = x;
        mask_y = y;
        if(mask_width!=width)
{
            float dif_mask_w = mask_width-width;
            mask_x -= dif_mask_w/2;
        }
        if(mask_height!=height)
{
            float dif_mask_h = mask_height-height;
            mask_y -= dif_mask_h/2;
        }
        // Once a second object carries the "ad_contr" tag, this whole GameObject is removed in
        // Start.
        if(UnityEngine.GameObject.FindGameObjectsWithTag("ad_contr").Length>1)
{
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual void Update()
    {
        float mouse_x = UnityEngine.Input.mousePosition.x;
        float mouse_y = UnityEngine.Screen.height-UnityEngine.Input.mousePosition.y;
        int i = 0;
        scale = 1;
        for(i=0; i < UnityEngine.Input.touchCount; i++)
        {
            touch_x = UnityEngine.Input.GetTouch(i).position.x;
            touch_y = UnityEngine.Screen.height-UnityEngine.Input.GetTouch(i).position.y;
            if(touch_x > mask_x)
{
                if(touch_x < mask_x+mask_width)
{
                    if(touch_y > mask_y)
{
                        if(touch_y < mask_y+mask_height)
{
                            scale = 1.1f;
                            if(UnityEngine.Input.GetTouch(i).phase==UnityEngine.TouchPhase.Began)
{
                                // Connecting is sent before the submit and show messages. With the
                                // default SendMessage options, a target with no matching method
                                // logs an error.
                                plugin_controller.SendMessage("plugin_connect");
                                plugin_controller.SendMessage("submit",start_s.score);
                                plugin_controller.SendMessage("show_leaderboard");
                                // leaderboard_alpha is never set back to 0 here, so the label
                                // stays once the button has been pressed.
                                leaderboard_alpha = 1;
                            }
                        }
                    }
                }
            }
        }
    }
    public virtual void OnGUI()
    {
        GUI.color = new Color(1,1,1,1);
        // Shrinks everything drawn after this to 90% around the button centre, times the press
        // scale from Update, so the label under the button is scaled too.
        GUIUtility.ScaleAroundPivot(new Vector2(scale*0.9f,scale*0.9f),new Vector2(x+width/2,y+height/2));
        GUI.DrawTexture(new Rect(x,y,width,height),image);
        if(leaderboard_alpha==1)
{
            // The label spans 80% of the button width, is inset by 10% on each side, and is a
            // quarter of the button height tall, right under its bottom edge.
            GUI.DrawTexture(new Rect(x+width*0.1f,y+height,width*0.8f,height/4),leaderboard_text);
        }
    }
    public virtual void pause()
    {
        enabled = false;
    }
    public virtual void play()
    {
        enabled = true;
    }
}
