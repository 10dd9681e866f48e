/*
 * Draws a fixed music credit label across the full screen in current_font, with GUI depth -1.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public class music_by_s : MonoBehaviour
{
    public GUIStyle current_font;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        UnityEngine.GUI.depth = -1;
        GUI.Label(new Rect(0,0,UnityEngine.Screen.width,UnityEngine.Screen.height),"Music: Sample Composer",current_font);
    }
}
