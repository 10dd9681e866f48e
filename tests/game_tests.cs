/*
 * Drives the game through Engine. Each test loads a scene or starts play with the SceneTest
 * helpers, advances frames with Wait or Engine.Tap, then checks Engine.Draws, scene objects,
 * start_s fields, PlayerPrefs or the captured output. Tap points are GUI points with y from the
 * top of the 1080 by 1920 screen.
 */
using System;
using UnityEngine;
using Xunit;

// One test for each job of the game.
public class GameTests : SceneTest
{
    [Fact]
    public void Background_covers_the_screen()
    {
        Engine.LoadScene("menu");
        Wait(1);
        // The stub screen is 1080 by 1920, so a full-screen draw at GUI scale 1 has exactly this
        // rect.
        Assert.Contains(("back_image", new Rect(0, 0, 1080, 1920)), Engine.Draws);
    }

    [Fact]
    public void Credits_are_drawn()
    {
        Engine.LoadScene("menu");
        Wait(1);
        Assert.True(Drawn("Music: Sample Composer"));
    }

    [Fact]
    public void Music_switch_stores_and_toggles_music()
    {
        Engine.LoadScene("menu");
        Wait(11);
        Assert.Equal("1", PlayerPrefs.GetString("music"));
        Assert.Contains("button_music plays mus1", output.ToString());
        Engine.Tap(100, 1750);
        Assert.Equal("0", PlayerPrefs.GetString("music"));
        Assert.Contains("button_music stops", output.ToString());
        Engine.Tap(100, 1750);
        Assert.Equal("1", PlayerPrefs.GetString("music"));
        Engine.Tap(100, 1750);
        Engine.LoadScene("menu");
        Wait(1);
        // PlayerPrefs are read back from their file, so the 0 left by the third tap outlasts
        // reloading the menu, and the off image is drawn.
        Assert.Equal("0", PlayerPrefs.GetString("music"));
        Assert.True(Drawn("image_off"));
    }

    [Fact]
    public void Play_loads_scene1_under_the_loading_overlay()
    {
        Engine.LoadScene("menu");
        Wait(5);
        // Application.LoadLevel only marks the level, and Frame loads it after that frame's OnGUI
        // calls. So Draws still holds the menu's loading overlay while start already exists.
        Engine.Tap(540, 1300);
        Assert.True(Drawn("loading_back"));
        Assert.NotNull(GameObject.Find("start"));
    }

    [Fact]
    public void Menu_sets_the_frame_rate()
    {
        Engine.LoadScene("menu");
        Wait(1);
        Assert.Equal(30, Application.targetFrameRate);
    }

    [Fact]
    public void Loading_screen_gives_way_to_play_on_a_tap()
    {
        PlayerPrefs.SetString("music", "1");
        Engine.LoadScene("scene1");
        Wait(1);
        Assert.True(Drawn("loading_back") && Drawn("loading_text"));
        Wait(4);
        Assert.True(Drawn("loading_continue"));
        Assert.Matches("start plays mus[123]", output.ToString());
        Engine.Tap(540, 960);
        Wait(1);
        Assert.False(Drawn("loading_back"));
    }

    [Fact]
    public void Triples_spawn_fall_and_land()
    {
        var start = Play();
        Wait(13);
        var triple = GameObject.Find("triple_block(Clone)");
        // Position (1.6, 11.2) is cell (2, 14) at 0.8 units a cell. After 60 more frames the
        // triple is one cell lower: 11.2 - 0.8 = 10.4.
        Assert.Equal(new Vector3(1.6f, 11.2f, 0), triple.transform.position);
        Wait(60);
        Assert.Equal(10.4f, triple.transform.position.y, 3);
        start.interval = 1;
        // With interval 1 the triple steps every frame. Thirteen frames take it from row 13 to row
        // 0, and on the 14th it finds no gap and writes its blocks into all_blocks[2, 0..2].
        Wait(14);
        Assert.NotNull(start.all_blocks[2, 0]);
        Assert.NotNull(start.all_blocks[2, 2]);
    }

    [Fact]
    public void Buttons_move_and_turn_the_triple()
    {
        Play();
        Wait(13);
        // gui_s splits the bottom of the screen into thirds: width 1080 / 3 = 360, height 1920 ×
        // 0.1 = 192, top 1920 - 192 = 1728.
        Assert.Contains(("turn_image", new Rect(360, 1728, 360, 192)), Engine.Draws);
        var triple = GameObject.Find("triple_block(Clone)");
        // GUI y 1850 becomes input y 70, below the 192 button height. At x 180 < 360 this is the
        // left button, so move(-1) takes the triple from cell 2 to cell 1 (x 0.8). The two taps at
        // x 900 ≥ 720 then move it to cell 3 (x 2.4).
        Engine.Tap(180, 1850);
        Assert.Equal(0.8f, triple.transform.position.x, 3);
        Engine.Tap(900, 1850);
        Engine.Tap(900, 1850);
        Assert.Equal(2.4f, triple.transform.position.x, 3);
        int[] colours = FallingColours();
        Engine.Tap(540, 1850);
        // x 540 is in the middle third, so turn runs. Each block takes the colour of the one below
        // it and the bottom block takes the top one's, which gives colours[2], colours[0],
        // colours[1].
        Assert.Equal(new[] { colours[2], colours[0], colours[1] }, FallingColours());
    }

    [Fact]
    public void A_run_of_three_is_cleared_and_scored_and_the_block_above_falls()
    {
        PlayerPrefs.SetString("music", "1");
        var start = Play();
        Block(start, 0, 0, 0);
        Block(start, 1, 0, 0);
        Block(start, 2, 0, 0);
        Block(start, 0, 1, 1);
        Wait(12);
        // block_s adds one to score and one to speed_up for each cleared block it destroys, so
        // three blocks give 3 and 3.
        Assert.Equal(3, start.score);
        Assert.Equal(3, start.speed_up);
        Assert.Null(start.all_blocks[1, 0]);
        // The colour-1 block from (0, 1) has dropped into the emptied (0, 0), since block_s lets a
        // block fall into a gap below it while gameplay is 1.
        Assert.Equal(1, Colour(start, 0, 0));
        Wait(14);
        Assert.Contains(Engine.Objects, g => g.name == "sound_exp(Clone)");
    }

    [Fact]
    public void Score_is_drawn_at_the_top_right()
    {
        Play();
        Wait(1);
        Assert.Contains(Engine.Draws, d => d.what == "score_border" && d.rect.x > 700 && d.rect.y == 0);
        Assert.Contains(Engine.Draws, d => d.what == "0" && d.rect.x > 700 && d.rect.y == 0);
    }

    [Fact]
    public void Speed_up_shortens_the_interval_and_changes_the_scenery()
    {
        var start = Play();
        start.speed_up = 36;
        Wait(1);
        Assert.Equal(56, start.interval);
        start.speed_up = 21;
        Wait(1);
        Assert.Equal("sky2_mat", GameObject.Find("Plane_sky").GetComponent<Renderer>().material.name);
        Assert.Equal("back2_mat", GameObject.Find("Plane_back").GetComponent<Renderer>().material.name);
        Assert.Equal("block5_mat", GameObject.Find("sphere_right").GetComponent<Renderer>().material.name);
        for (int cleared = 0; cleared < 75; cleared++)
        {
            start.speed_up++;
            Wait(1);
        }
        Assert.Equal("sky3_mat", GameObject.Find("Plane_sky").GetComponent<Renderer>().material.name);
    }

    [Fact]
    public void Spheres_turn_and_the_sky_scrolls()
    {
        Engine.LoadScene("scene1");
        Wait(10);
        // A quaternion's z is the sine of half its angle about z, so sin 15° means a total turn of
        // 30°.
        Assert.Equal(MathF.Sin(15 * MathF.PI / 180), GameObject.Find("sphere_left").transform.rotation.z, 3);
        Assert.Equal(0.002f, GameObject.Find("Plane_sky").GetComponent<Renderer>().material.mainTextureOffset.x, 4);
    }

    [Fact]
    public void A_stack_in_the_spawn_row_ends_the_game()
    {
        var start = EndGame();
        Assert.Equal(0, start.gameplay);
        Assert.Contains("ad banner shown", output.ToString());
        Assert.NotEqual(0, GameObject.Find("camera").transform.rotation.y);
        Assert.Empty(GameObject.FindGameObjectsWithTag("all_blocks"));
        foreach (string button in new[] { "gui_eff", "submit_button", "rateme_button", "menu_button", "again_button" })
            Assert.NotNull(GameObject.Find(button + "(Clone)"));
        Assert.Null(GameObject.Find("menu_button"));
        Assert.True(Drawn("score: 0\n .: Beginner rank...not good! :."));
    }

    [Fact]
    public void Frame_rate_check_rises_at_23_fps_and_falls_below()
    {
        Engine.LoadScene("scene1");
        Wait(20);
        var fps = GameObject.Find("fps").GetComponent("fps_s") as fps_s;
        float high = fps.fps_verefy;
        Assert.True(high > 0);
        // The stub's Time.deltaTime becomes 1/20 s, so frames now pass at 20 a second, below 23.
        Application.targetFrameRate = 20;
        Wait(20);
        Assert.True(fps.fps_verefy < high);
    }

    [Fact]
    public void Submit_sends_the_score_to_the_leaderboard()
    {
        EndGame();
        Wait(1);
        Engine.Tap(540, 700);
        Assert.Contains("leaderboard connected", output.ToString());
        Assert.Contains("leaderboard: 0", output.ToString());
        Assert.True(Drawn("leaderboard_text"));
    }
}
