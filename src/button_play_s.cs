/*
 * A menu play button that loads "scene1". Start places it at fixed fractions of the screen. From
 * the fifth frame on, Update waits for a touch that begins and then tests every touch against the
 * mask rectangle. In the Windows or macOS editor it also tests the mouse for hover and click.
 * press loads the scene and sets loading. This makes OnGUI draw a full-screen loading image and
 * text over the button.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public class button_play_s : MonoBehaviour
{
    public Texture2D button_image;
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
    float test_x;
    float test_y;
    float test_width;
    float test_height;
    int time;
    int i;
    float mouse_x;
    float mouse_y;
    int activate;
    int loading;
    public Texture2D loading_back;
    public Texture2D loading_text;
    GameObject ad_controller;
    int hide_rel;
    public virtual void Start()
    {
        // On a 1280x720 screen this gives roughly x 281.6, y 375.8, width 747.5 and height 266.4.
        x = UnityEngine.Screen.width*0.2200001f;
        y = UnityEngine.Screen.height*0.5220004f;
        width = UnityEngine.Screen.width*0.5839996f;
        height = UnityEngine.Screen.height*0.3700004f;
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
    }
    public virtual void Update()
    {
        // time stops at 5, so the input checks below run on the fifth frame and on every frame
        // after it.
        if(time < 5)
{
            time++;
        }
        if(time==5)
{
            if(loading==0)
{
            }
            mouse_x = UnityEngine.Input.mousePosition.x;
            mouse_y = UnityEngine.Screen.height-UnityEngine.Input.mousePosition.y;
            scale = 1;
            // activate latches to 1 the first time touch 0 begins and is never reset. A finger
            // already down when the scene starts is ignored until some touch begins.
            if(UnityEngine.Input.touchCount > 0)
{
                if(UnityEngine.Input.GetTouch(0).phase==UnityEngine.TouchPhase.Began)
{
                    activate = 1;
                }
            }
            if(activate==1)
{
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
                                    UnityEngine.MonoBehaviour.print("pressed");
                                    // Only the frame a touch begins calls press. A held finger
                                    // just keeps the button enlarged.
                                    if(UnityEngine.Input.GetTouch(i).phase==UnityEngine.TouchPhase.Began)
{
                                        press();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This editor-only mouse test uses the drawn x, y, width and height rather than the
            // mask. Its negated comparisons include the edges.
            if((UnityEngine.Application.platform==UnityEngine.RuntimePlatform.WindowsEditor || UnityEngine.Application.platform==UnityEngine.RuntimePlatform.OSXEditor))
{
                if(!(UnityEngine.Screen.height-UnityEngine.Input.mousePosition.y < y))
{
                    if(!(UnityEngine.Screen.height-UnityEngine.Input.mousePosition.y > y+height))
{
                        if(!(UnityEngine.Input.mousePosition.x < x))
{
                            if(!(UnityEngine.Input.mousePosition.x > x+width))
{
                                scale = 1.05f;
                                if(UnityEngine.Input.GetMouseButton(0))
{
                                    scale = 1.1f;
                                }
                                if(UnityEngine.Input.GetMouseButtonDown(0))
{
                                    press();
                                }
                                // Returning keeps the hover or press scale for this frame.
                                return ;
                            }
                        }
                    }
                }
                // When the mouse is outside the button in the editor, scale is forced back to 1.
                // This also cancels any touch enlargement set above.
                scale = 1;
            }
        }
    }
    public virtual void OnGUI()
    {
        UnityEngine.GUI.depth = 0;
        GUIUtility.ScaleAroundPivot(new Vector2(scale,scale),new Vector2(x+width/2,y+height/2));
        // The texture is drawn width by width, while the hit tests use height.
        UnityEngine.GUI.DrawTexture(new Rect(x,y,width,width),button_image);
        if(loading==1)
{
            UnityEngine.GUI.depth = -10;
            // Resetting the GUI matrix undoes the button's ScaleAroundPivot, so the loading screen
            // is drawn unscaled at full size.
            UnityEngine.GUI.matrix = Matrix4x4.identity;
            UnityEngine.GUI.DrawTexture(new Rect(0,0,UnityEngine.Screen.width,UnityEngine.Screen.height),loading_back);
            UnityEngine.GUI.DrawTexture(new Rect(UnityEngine.Screen.width*0.18f,UnityEngine.Screen.height*0.76f,UnityEngine.Screen.width*0.7f,UnityEngine.Screen.height*0.07f),loading_text);
        }
    }
    /// <summary>
    /// loading is set right after the load request, so until this object is gone OnGUI covers the
    /// screen with the loading images.
    /// </summary>
    public virtual void press()
    {
        UnityEngine.Application.LoadLevel("scene1");
        loading = 1;
    }
}
