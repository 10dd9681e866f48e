/*
 * Checks the game's rules by driving the real scenes through the SceneTest helpers. Each test
 * builds a board or game state, steps frames, taps at screen points and then reads start_s fields,
 * found objects, recorded draws, captured console output or stored prefs. Board places blocks
 * during play and waits 40 frames, so scans and falls have settled before score and colours are
 * read.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : SceneTest
{
    [Fact]
    public void Scans_clear_runs_of_three_in_rows_columns_and_both_diagonals_but_not_of_two()
    {
        // A cleared block scores one point here: a run of three gives 3, and a run of two (the
        // last case) gives 0.
        Assert.Equal(3, Board((0, 0, 0), (1, 0, 0), (2, 0, 0)).score);
        Assert.Equal(3, Board((4, 0, 1), (4, 1, 1), (4, 2, 1)).score);
        // The colour-0 blocks at (0,2), (1,1) and (2,0) form a diagonal falling to the right and
        // are cleared. The colour-1 and colour-2 blocks below them in column 0 stay in place.
        var down = Board((0, 0, 1), (0, 1, 2), (0, 2, 0), (1, 0, 2), (1, 1, 0), (2, 0, 0));
        Assert.Equal(3, down.score);
        Assert.Equal(1, Colour(down, 0, 0));
        Assert.Equal(2, Colour(down, 0, 1));
        // The colour-0 blocks at (0,0), (1,1) and (2,2) form the rising diagonal.
        Assert.Equal(3, Board((0, 0, 0), (1, 0, 2), (1, 1, 0), (2, 0, 1), (2, 1, 2), (2, 2, 0)).score);
        Assert.Equal(0, Board((0, 0, 0), (1, 0, 0), (2, 0, 1)).score);
    }

    [Fact]
    public void A_run_between_other_colours_is_cleared_whole_and_the_others_stay()
    {
        // Columns 1 to 3 hold colour 0 between colour 1 and colour 2. Only those three are
        // cleared, so the score is 3 and cell (3,0) is empty.
        var start = Board((0, 0, 1), (1, 0, 0), (2, 0, 0), (3, 0, 0), (4, 0, 2));
        Assert.Equal(3, start.score);
        Assert.Equal(1, Colour(start, 0, 0));
        Assert.Null(start.all_blocks[3, 0]);
        Assert.Equal(2, Colour(start, 4, 0));
    }

    [Fact]
    public void Blocks_that_fall_into_a_gap_and_form_a_run_are_cleared_in_turn()
    {
        // Row 0 clears first. The colour-1 blocks from row 1 then drop beside (3,0,1) and clear as
        // a second run, which gives a score of 6.
        var start = Board((0, 0, 0), (1, 0, 0), (2, 0, 0), (3, 0, 1), (0, 1, 2), (1, 1, 1), (2, 1, 1));
        Assert.Equal(6, start.score);
        Assert.Equal(2, Colour(start, 0, 0));
        Assert.Null(start.all_blocks[1, 0]);
    }

    [Fact]
    public void A_triple_stays_inside_the_board_and_out_of_taken_columns_and_lands_on_blocks()
    {
        var start = Play();
        // Column 1 alternates colours to row 14, so it holds no run. x is column × 0.8, so 1.6 is
        // column 2, next to that full column.
        for (int row = 0; row < 15; row++) Block(start, 1, row, row % 2);
        for (int row = 0; row < 3; row++) Block(start, 5, row, row % 2);
        Wait(13);
        var triple = GameObject.Find("triple_block(Clone)");
        Engine.Tap(180, 1850);
        Assert.Equal(1.6f, triple.transform.position.x, 3);
        // Four right taps stop at 4.0, which is column 5, the last column used here.
        for (int tap = 0; tap < 4; tap++) Engine.Tap(900, 1850);
        Assert.Equal(4.0f, triple.transform.position.x, 3);
        // An interval of 1 makes the triple fall fast. It rests on the three blocks in rows 3 to 5
        // while gameplay stays 1.
        start.interval = 1;
        Wait(15);
        Assert.NotNull(start.all_blocks[5, 3]);
        Assert.NotNull(start.all_blocks[5, 5]);
        Assert.Equal(1, start.gameplay);
    }

    [Fact]
    public void The_end_sequence_clears_every_block_before_the_end_buttons_come()
    {
        var start = Play();
        for (int row = 0; row < 12; row++) Block(start, 2, row, row % 2);
        // Row 0 alternates 0,1,0,1,0,1, so it holds no run.
        foreach (int column in new[] { 0, 1, 3, 4, 5 }) Block(start, column, 0, column % 2);
        start.interval = 1;
        while (GameObject.Find("again_button(Clone)") == null) Engine.Frame();
        Assert.Equal(0, start.gameplay);
        Assert.Empty(GameObject.FindGameObjectsWithTag("all_blocks"));
    }

    [Fact]
    public void At_a_low_frame_rate_no_submit_button_is_created()
    {
        // This must be set before EndGame, because the constructor resets the rate to 0.
        Application.targetFrameRate = 20;
        EndGame();
        Assert.Null(GameObject.Find("submit_button(Clone)"));
        Assert.Null(GameObject.Find("gui_eff(Clone)"));
        foreach (string button in new[] { "rateme_button", "menu_button", "again_button" })
            Assert.NotNull(GameObject.Find(button + "(Clone)"));
    }

    [Fact]
    public void The_rank_text_follows_the_score_bands()
    {
        var start = EndGame();
        // Each pair tests one edge of a band, for example 70 gives Beginner and 71 gives Student.
        var ranks = new[] { (70, "Beginner"), (71, "Student"), (140, "Student"), (141, "professional"),
            (400, "professional"), (401, "sage"), (600, "sage"), (601, "Impossible") };
        foreach (var (score, rank) in ranks)
        {
            start.score = score;
            Wait(1);
            Assert.Contains(Engine.Draws, d => d.what.StartsWith("score: " + score + "\n") && d.what.Contains(rank));
        }
    }

    [Fact]
    public void Speed_up_and_time_shorten_the_interval_and_the_scenery_changes_past_20()
    {
        var start = Play();
        start.speed_up = 20;
        Wait(1);
        Assert.Equal("sky1_mat", GameObject.Find("Plane_sky").GetComponent<Renderer>().material.name);
        // Each tuple is (interval set, speed_up, interval expected). A speed_up of 35 leaves 60
        // unchanged, 36 cuts 9 to 5, and 97 cuts 5 to 4.
        foreach (var (interval, speedUp, after) in new[] { (60, 35, 60), (9, 36, 5), (5, 96, 5), (5, 97, 4) })
        {
            start.interval = interval;
            start.speed_up = speedUp;
            Wait(1);
            Assert.Equal(after, start.interval);
        }
        // Time alone lowers the interval: 8 becomes 7 after 200 frames and 6 after 400 more.
        start.interval = 8;
        Wait(200);
        Assert.Equal(7, start.interval);
        Wait(400);
        Assert.Equal(6, start.interval);
    }

    [Fact]
    public void Menu_taps_in_the_first_frames_are_ignored()
    {
        Engine.LoadScene("menu");
        Wait(9);
        // This tap comes after 9 frames, yet the music pref stays "1".
        Engine.Tap(100, 1750);
        Assert.Equal("1", PlayerPrefs.GetString("music"));
        Engine.LoadScene("menu");
        Wait(3);
        Engine.Tap(540, 1300);
        Wait(1);
        Assert.Null(GameObject.Find("start"));
    }

    [Fact]
    public void A_stored_0_keeps_the_music_off_in_the_menu_and_the_game()
    {
        // output captures the console, so "plays" never appears there while the stored 0 holds.
        PlayerPrefs.SetString("music", "0");
        Engine.LoadScene("menu");
        Wait(1);
        Engine.LoadScene("scene1");
        Wait(5);
        Assert.DoesNotContain("plays", output.ToString());
        Assert.Equal("0", PlayerPrefs.GetString("music"));
    }

    [Fact]
    public void Round_keeps_one_decimal_from_0_1_up_and_gives_0_below()
    {
        Engine.LoadScene("scene1");
        var start = Start();
        // 1.66 rounds to 1.7. Values below 0.1, negatives included, give 0.
        Assert.Equal(1.7f, start.round(1.66f));
        Assert.Equal(0.1f, start.round(0.1f));
        Assert.Equal(0f, start.round(0.09f));
        Assert.Equal(0f, start.round(-3f));
    }
}
