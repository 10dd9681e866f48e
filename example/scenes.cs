/*
 * Registers the menu and scene1 builders with Engine, which has to happen before any
 * Engine.LoadScene call. Each builder only creates objects and fills in their scripts' public
 * fields, and the scripts start on the next Engine.Frame. Objects made by Engine.Prefab stay out
 * of the scene and serve only as originals for Instantiate.
 */
using UnityEngine;

// The two scenes and their prefabs, as the editor's scene files would hold them. The textures, clips
// and fonts are blank placeholders named after their field.
public static class Scenes
{
    public static void Register()
    {
        Engine.AddScene("menu", Menu);
        Engine.AddScene("scene1", Scene1);
    }

    /// <summary>
    /// Each call makes a fresh texture, and GUI.DrawTexture records a draw under this name, which
    /// is the name the tests look for.
    /// </summary>
    static Texture2D Texture(string name) => new Texture2D { name = name };

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static void Menu()
    {
        new GameObject("back").AddComponent<back_image_s>().back_image = Texture("back_image");
        var play = new GameObject("button_play").AddComponent<button_play_s>();
        play.button_image = Texture("button_image");
        play.loading_back = Texture("loading_back");
        play.loading_text = Texture("loading_text");
        var music = new GameObject("button_music");
        music.AddComponent<AudioSource>();
        var musicButton = music.AddComponent<button_music_s>();
        musicButton.image_on = Texture("image_on");
        musicButton.image_off = Texture("image_off");
        musicButton.mus1 = Clip("mus1");
        new GameObject("music_by").AddComponent<music_by_s>().current_font = new GUIStyle();
        new GameObject("set_fps").AddComponent<set_fps_s>();
    }

    static void Scene1()
    {
        var startObject = new GameObject("start");
        startObject.AddComponent<AudioSource>();
        var start = startObject.AddComponent<start_s>();
        // A prefab is out of the scene, so scripts added to it are never queued for Start or
        // Update. Only an Instantiate copy, which joins the scene, runs them.
        start.triple_block = Engine.Prefab("triple_block");
        start.triple_block.AddComponent<triple_block_s>();
        start.block = Engine.Prefab("block");
        // Clone copies the tag, so every block instance carries all_blocks and
        // FindGameObjectsWithTag can find the stacked blocks.
        start.block.tag = "all_blocks";
        start.block.AddComponent<block_s>();
        // block_s.Update sets this Renderer's material every frame. Without it,
        // GetComponent<Renderer>() gives null and that line throws.
        start.block.AddComponent<Renderer>();
        start.submit_button = Engine.Prefab("submit_button");
        var submit = start.submit_button.AddComponent<submit_button_s>();
        submit.image = Texture("image");
        submit.leaderboard_text = Texture("leaderboard_text");
        start.rateme_button = Engine.Prefab("rateme_button");
        // This prefab shares the name menu_button with the scene's own object made below.
        // GameObject.Find sees only the scene one, because Prefab takes its object out of the
        // scene list.
        start.menu_button = Engine.Prefab("menu_button");
        start.again_button = Engine.Prefab("again_button");
        start.gui_eff = Engine.Prefab("gui_eff");
        start.sound_exp = Engine.Prefab("sound_exp");
        // Clone rebuilds each component and copies its public fields, so every sound_exp copy gets
        // its own AudioSource.
        start.sound_exp.AddComponent<AudioSource>();
        start.mus1 = Clip("mus1");
        start.mus2 = Clip("mus2");
        start.mus3 = Clip("mus3");
        start.loading_text = Texture("loading_text");
        start.loading_continue = Texture("loading_continue");
        start.loading_back = Texture("loading_back");
        start.score_border = Texture("score_border");
        start.current_font = new GUIStyle();
        start.score_font = new GUIStyle();

        var gui = new GameObject("gui_drawer").AddComponent<gui_s>();
        gui.left_image = Texture("left_image");
        gui.turn_image = Texture("turn_image");
        gui.right_image = Texture("right_image");
        new GameObject("camera");
        new GameObject("fps").AddComponent<fps_s>().current_font = new GUIStyle();
        var sky = new GameObject("Plane_sky");
        sky.AddComponent<Renderer>().material = new Material { name = "sky1_mat" };
        sky.AddComponent<scroll_s>();
        new GameObject("Plane_back").AddComponent<Renderer>().material = new Material { name = "back1_mat" };
        foreach (string name in new[] { "sphere_left", "sphere_right" })
        {
            var sphere = new GameObject(name);
            sphere.AddComponent<Renderer>().material = new Material { name = "block1_mat" };
            sphere.AddComponent<sphere_rot_s>();
        }
        // The object initializer runs after the constructor has joined the object to the scene, so
        // the tag is in place before any frame can look it up.
        new GameObject("ad_controller") { tag = "ad_contr" }.AddComponent<AdService>();
        new GameObject("plugin_controller").AddComponent<LeaderboardService>();
        new GameObject("menu_button").AddComponent<touch_button_script>().image = Texture("image");
    }
}
