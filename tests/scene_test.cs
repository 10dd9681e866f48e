using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scenes that the start builds, driven by frames and taps as a user gives them.
public abstract class SceneTest : IDisposable
{
    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected SceneTest()
    {
        Engine.PrefsFile = Path.Combine(Path.GetTempPath(), "game_tests_prefs.txt");
        File.Delete(Engine.PrefsFile);
        Application.targetFrameRate = 0;
        Console.SetOut(output);
        Scenes.Register();
    }

    public void Dispose() => Console.SetOut(console);

    protected static void Wait(int frames)
    {
        for (; frames > 0; frames--) Engine.Frame();
    }

    protected static bool Drawn(string what) => Engine.Draws.Exists(d => d.what == what);

    protected static start_s Start() => GameObject.Find("start").GetComponent("start_s") as start_s;

    // scene1 past its loading screen: play has started.
    protected static start_s Play()
    {
        Engine.LoadScene("scene1");
        Wait(5);
        Engine.Tap(540, 960);
        return Start();
    }

    protected static void Block(start_s start, int column, int row, int index)
    {
        var block = (GameObject)UnityEngine.Object.Instantiate(start.block, new Vector3(column * 0.8f, row * 0.8f, 0), Quaternion.Euler(0, 0, 0));
        (block.GetComponent("block_s") as block_s).index = index;
        start.all_blocks[column, row] = block;
    }

    // Blocks (column, row, colour) put on the board during play, once they have settled and been
    // scanned.
    protected static start_s Board(params (int column, int row, int index)[] blocks)
    {
        var start = Play();
        foreach (var (column, row, index) in blocks) Block(start, column, row, index);
        Wait(40);
        return start;
    }

    protected static int Colour(start_s start, int column, int row) => (start.all_blocks[column, row].GetComponent("block_s") as block_s).index;

    protected static int[] FallingColours() => GameObject.FindGameObjectsWithTag("all_blocks")
        .OrderBy(b => b.transform.position.y).Select(b => (b.GetComponent("block_s") as block_s).index).ToArray();

    // A column of alternating colours up to row 11: the next triple lands in the spawn row.
    protected static start_s EndGame()
    {
        var start = Play();
        for (int row = 0; row < 12; row++) Block(start, 2, row, row % 2);
        start.interval = 1;
        Wait(150);
        return start;
    }
}
