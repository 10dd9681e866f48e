// The start: does the engine's part. It builds the two scenes, loads the menu, then reads commands
// until the end of its input: `wait N` runs N frames, `tap X Y` runs one frame with a tap at GUI point
// (X, Y), `show` prints the last frame's draws and the scene's objects.
using System;
using System.Globalization;
using UnityEngine;

Scenes.Register();
Engine.LoadScene("menu");
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    switch (words[0])
    {
        case "wait" when words.Length == 2 && int.TryParse(words[1], out int frames):
            for (; frames > 0; frames--) Engine.Frame();
            break;
        case "tap" when words.Length == 3 && float.TryParse(words[1], CultureInfo.InvariantCulture, out float x)
                && float.TryParse(words[2], CultureInfo.InvariantCulture, out float y):
            Engine.Tap(x, y);
            break;
        case "show":
            foreach (var (what, rect) in Engine.Draws) Console.WriteLine("draw " + what.Replace("\n", " ") + " " + rect);
            foreach (var gameObject in Engine.Objects)
            {
                var renderer = gameObject.GetComponent<Renderer>();
                Console.WriteLine("object " + gameObject.name + " " + gameObject.transform.position + " " + gameObject.transform.rotation
                    + (renderer == null ? "" : " " + renderer.material?.name + " " + renderer.material?.mainTextureOffset));
            }
            break;
        default:
            Console.WriteLine("commands: wait N, tap X Y, show");
            break;
    }
}
