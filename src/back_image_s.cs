/*
 * Stretches the back_image texture over the full screen on every GUI pass, so it covers any
 * resolution.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public class back_image_s : MonoBehaviour
{
    public Texture2D back_image;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(0,0,UnityEngine.Screen.width,UnityEngine.Screen.height),back_image);
    }
}
