/*
 * A music on/off toggle drawn in the bottom-left corner. Start sizes it from the screen and reads
 * the "music" PlayerPrefs string, writing "1" when it is empty. If the stored value is 1, Start
 * plays mus1 on the attached AudioSource. After ten frames, Update flips value on any touch that
 * begins inside the mask rectangle, saves "1" or "0" and starts or stops the audio. OnGUI draws
 * image_on or image_off, enlarged while a finger is on it. pause and play turn the whole component
 * off and on.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;
using UnityScript.Lang;

[Serializable]
public class button_music_s : MonoBehaviour
{
    public Texture2D image_on;
    public Texture2D image_off;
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
    int value = 1;
    int step;
    public AudioClip mus1;
    public virtual void Start()
    {
        // On a 1280x720 screen the button is about 297.7 wide and 110.8 high, and y = 720 - 110.8
        // = 609.2, so the button sits on the bottom edge.
        width = UnityEngine.Screen.width/4.3f;
        height = UnityEngine.Screen.height/6.5f;
        x = 0;
        y = UnityEngine.Screen.height-height;
        mask_width = width;
        mask_height = height;
        mask_x = x;
        mask_y = y;
        // The mask equals the button here, so neither branch runs. If the mask were made larger,
        // it is shifted back by half the difference to stay centred: a mask 100 wider moves mask_x
        // 50 to the left.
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
        if(UnityEngine.PlayerPrefs.GetString("music") == string.Empty)
{
            UnityEngine.MonoBehaviour.print("none");
            UnityEngine.PlayerPrefs.SetString("music","1");
            value = 1;
        }
else
{
            // The stored string is parsed as a float and truncated, so "1" gives 1 and "0" gives
            // 0.
            value = (int)System.Single.Parse(UnityEngine.PlayerPrefs.GetString("music"));
        }
        // The saved string is read again rather than value. On a first run the "1" just written
        // makes the music start.
        if(System.Single.Parse(UnityEngine.PlayerPrefs.GetString("music"))==1)
{
            GetComponent<AudioSource>().clip = mus1;
            GetComponent<AudioSource>().Play();
        }
    }
    public virtual void Update()
    {
        step++;
        // step keeps rising every frame, so touches are ignored only during the first ten frames
        // after Start.
        if(step>10)
{
            float mouse_x = UnityEngine.Input.mousePosition.x;
            float mouse_y = UnityEngine.Screen.height-UnityEngine.Input.mousePosition.y;
            int i = 0;
            scale = 1;
            for(i=0; i < UnityEngine.Input.touchCount; i++)
{
                touch_x = UnityEngine.Input.GetTouch(i).position.x;
                // Touch positions count up from the bottom of the screen while GUI rects count
                // down from the top. On a 720-high screen, a touch at y 50 becomes 670.
                touch_y = UnityEngine.Screen.height-UnityEngine.Input.GetTouch(i).position.y;
                // The comparisons are strict, so a touch exactly on an edge of the mask does not
                // count.
                if(touch_x > mask_x)
{
                    if(touch_x < mask_x+mask_width)
{
                        if(touch_y > mask_y)
{
                            if(touch_y < mask_y+mask_height)
{
                                // The enlargement lasts for as long as the finger stays on the
                                // button. Only the Began phase toggles, so holding does not flip
                                // the value again.
                                scale = 1.1f;
                                if(UnityEngine.Input.GetTouch(i).phase==UnityEngine.TouchPhase.Began)
{
                                    if(value==0)
{
                                        value = 1;
                                        UnityEngine.PlayerPrefs.SetString("music","1");
                                        GetComponent<AudioSource>().Play();
                                    }
else
{
                                        value = 0;
                                        UnityEngine.PlayerPrefs.SetString("music","0");
                                        GetComponent<AudioSource>().Stop();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    public virtual void OnGUI()
    {
        UnityEngine.GUI.depth = -1;
        // Scaling around the button centre makes the 1.1 press scale grow it evenly on all sides.
        GUIUtility.ScaleAroundPivot(new Vector2(scale,scale),new Vector2(x+width/2,y+height/2));
        if(value==1)
{
            // Width is used for both sides, so the drawn image is square even though the hit area
            // uses height.
            UnityEngine.GUI.DrawTexture(new Rect(x,y,width,width),image_on);
        }
else
{
            UnityEngine.GUI.DrawTexture(new Rect(x,y,width,width),image_off);
        }
    }
    /// <summary>
    /// A disabled MonoBehaviour gets no Update or OnGUI calls, so the button is neither drawn nor
    /// touchable until play.
    /// </summary>
    public virtual void pause()
    {
        enabled = false;
    }
    public virtual void play()
    {
        enabled = true;
    }
}
