/*
 * A generic touch button. Start gives it zero size at the screen origin and a mask 100 pixels
 * larger, centred on it. Update sets a 1.1 scale while any touch is inside the mask, but its Began
 * branch does nothing. OnGUI draws the image without applying that scale. pause and play disable
 * and re-enable the component, which stops and restarts its Update and OnGUI.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public class touch_button_script : MonoBehaviour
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
    public virtual void Start()
    {
        width = 0;
        height = 0;
        x = 0;
        y = 0;
        // With width 0, mask_width is 100 and the difference is 100, so mask_x becomes -50. The
        // hit area spans -50 to 50 on both axes around the top-left corner.
        mask_width = width+100;
        mask_height = height+100;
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
    }
    public virtual void Update()
    {
        float mouse_x = UnityEngine.Input.mousePosition.x;
        float mouse_y = UnityEngine.Screen.height-UnityEngine.Input.mousePosition.y;
        int i = 0;
        scale = 1;
        // Each touch position is flipped to top-down GUI coordinates before the strict
        // inside-the-mask test.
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
                            }
                        }
                    }
                }
            }
        }
    }
    public virtual void OnGUI()
    {
        // With width and height at 0 from Start, the rect has no area.
        UnityEngine.GUI.DrawTexture(new Rect(x,y,width,height),image);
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
