// Does the engine's part in place of Unity: builds the game's scenes from the real classes of src/,
// runs the stand-in's frames and turns typed commands into taps and button clicks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Game
{
    /// <summary>
    /// Printed at start-up and returned by Command for any line it does not recognise, including an
    /// empty line or a click or wait with no argument.
    /// </summary>
    public const string Commands = "commands: tap, click NAME, wait SECONDS, offline, online, quit";
    /// <summary>
    /// Every object made through Panel, and so every Button, in creation order; Screen walks it to
    /// list what is showing, and Build empties it before making a scene's panels so objects from an
    /// earlier build are not listed.
    /// </summary>
    static readonly List<GameObject> ui = new List<GameObject>();

    public static void Main()
    {
        Console.WriteLine(Commands);
        Launch();
        Console.WriteLine(Screen());
        string line;
        // Ends on quit or at the end of input, when ReadLine gives null; each other line goes
        // through Command and its result is printed.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            Console.WriteLine(Command(line));
        }
    }

    /// Starts the game as a phone would: scene 0, which loads scene 1.
    public static void Launch()
    {
        // Clears what a previous launch left and reseeds the random numbers with 1, so the same
        // commands give the same run.
        Engine.Reset();
        SceneManager.AddScene("Loading", () => Make("Loading").AddComponent<loading_scene>());
        SceneManager.AddScene("Game", Build);
        // The frames run next let the Loading scene start and hand over to Game; until both the
        // score manager and the runner exist, Screen prints loading.
        SceneManager.LoadScene("Loading");
        Engine.Run(3 * Engine.Step);
    }

    public static string Command(string line)
    {
        // At most two parts: the command word and everything after the first space, so click Skin1
        // gives click and Skin1; an empty line gives one empty word and falls to the command list.
        string[] word = line.Trim().Split(' ', 2);
        switch (word[0])
        {
            case "tap":
                // Frame clears anyKeyDown at its end, so a tap is seen for exactly one frame.
                Input.anyKeyDown = true;
                Engine.Frame();
                break;
            case "click" when word.Length == 2:
                // Two buttons are named Restart, so this takes whichever FindObjectsOfType returns
                // first; an unknown name clicks nothing, but a frame still runs.
                Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == word[1])?.Click();
                Engine.Frame();
                break;
            // Invariant culture, so 0.5 parses with a dot on any machine; Run steps in frames of
            // 1/60 second, so wait 1 is about sixty frames, and a number that fails to parse goes
            // to the default case.
            case "wait" when word.Length == 2 && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Engine.Run(seconds);
                break;
            case "offline":
            case "online":
                // Only the flag changes and no frame runs; the ad service reads it and treats any
                // value but NotReachable as ready.
                Application.internetReachability = word[0] == "online" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                break;
            default:
                // Unknown commands run no frame and return the command list instead of the screen.
                return Commands;
        }
        return Screen();
    }

    /// One line of what the screen shows.
    public static string Screen()
    {
        var score = Object.FindObjectOfType<Score_Manager>();
        var runner = Object.FindObjectOfType<Player_0position>();
        // Both exist only once the Game scene is built; before that the screen is just loading.
        if (score == null || runner == null) return "loading";
        float y = runner.transform.position.y;
        // The next three lights of either kind, from one unit below the runner upward, nearest
        // first. Each reads lane-colour, then a star once lit (Light_Void moves a lit light to
        // layer 13), then the distance above the runner rounded to a whole unit and never below 0:
        // an unlit red light at x -1.5 that is 7.4 above shows L-red@7.
        string lights = string.Join(" ", Object.FindObjectsOfType<Light_Void>().Select(l => (l.transform, l.TAG))
            .Concat(Object.FindObjectsOfType<Light_Void_Tutorial>().Select(l => (l.transform, l.TAG)))
            .Where(l => l.transform.position.y > y - 1f).OrderBy(l => l.transform.position.y).Take(3)
            .Select(l => $"{Lane(l.transform)}-{Colour(l.TAG)}{(l.transform.gameObject.layer == 13 ? "*" : "")}@{Math.Max(0f, l.transform.position.y - y):0}"));
        // Active panels and buttons in creation order, each with its Image's sprite name when it
        // has one and (off) for a disabled button, for example Skin2:icon_2(off).
        string shown = string.Join(" ", ui.Where(g => g.activeInHierarchy)
            .Select(g => g.name + (g.GetComponent<Image>()?.sprite is Sprite icon ? ":" + icon.name : "") + (g.GetComponent<Button>()?.enabled == false ? "(off)" : "")));
        // light shows the last Score_Text and stage the last Num_Stage that FindObjectsOfType
        // returns, or - when there is none; time is the time scale to two places.
        return $"score {score.Score_Text.text} best {score.BestScore.text} | light {Object.FindObjectsOfType<Score_Text>().LastOrDefault()?.Score_txt.text ?? "-"}"
            + $" stage {Object.FindObjectsOfType<Num_Stage>().LastOrDefault()?.GetComponent<TextMesh>().text ?? "-"}"
            + $" | blue {Lane(runner.Player_B)} red {Lane(runner.Player_R)} {runner.GetComponent<Player_Skin>().Skin_B.sprite?.name} | ahead {lights} | {shown} | time {Time.timeScale:0.00}";
    }

    /// <summary>
    /// An inactive player shows as gone; otherwise any x below 0 is the left lane, and 0 or more is
    /// the right.
    /// </summary>
    static string Lane(Transform t) => !t.gameObject.activeInHierarchy ? "gone" : t.position.x < 0 ? "L" : "R";

    /// <summary>
    /// Any tag other than Player_BLUE reads as red.
    /// </summary>
    static string Colour(string tag) => tag == "Player_BLUE" ? "blue" : "red";

    static GameObject Make(string name, float x = 0f, float y = 0f, GameObject parent = null)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.transform.position = new Vector3(x, y, 0f);
        return g;
    }

    /// <summary>
    /// Registers the object in ui so Screen lists it whenever it is active; shown false is for
    /// panels the game turns on later.
    /// </summary>
    static GameObject Panel(string name, bool shown, GameObject parent = null)
    {
        var g = Make(name, 0f, 0f, parent);
        g.SetActive(shown);
        ui.Add(g);
        return g;
    }

    /// <summary>
    /// Made as an active panel under parent; onClick is assigned, replacing any handler, and a
    /// button made with enabled false shows as (off) until something enables it.
    /// </summary>
    static Button Button(string name, GameObject parent, Action click, bool enabled = true)
    {
        var b = Panel(name, true, parent).AddComponent<Button>();
        b.onClick = click;
        b.enabled = enabled;
        return b;
    }

    /// <summary>
    /// The tag and box size are what the trigger pass uses: two boxes touch when their centres are
    /// closer than half their summed sizes on both axes.
    /// </summary>
    static GameObject Box(GameObject g, float width, float height, string tag)
    {
        g.tag = tag;
        g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return g;
    }

    /// <summary>
    /// Kept out of the scene for Instantiate to copy; a text adds a TextMesh, even an empty one,
    /// for the copies' labels.
    /// </summary>
    static GameObject Prefab(string name, string text = null)
    {
        var g = Engine.Prefab(name);
        if (text != null) g.AddComponent<TextMesh>().text = text;
        return g;
    }

    /// <summary>
    /// The light's TAG names the player of its own colour, so only that player lights it, and its
    /// box tag is Light_ plus the colour. It starts on the dark sprite and switches to s_ when lit,
    /// and each copy spawns its own copy of the label below itself.
    /// </summary>
    static GameObject LightPrefab(string colour, GameObject label, GameObject distortion)
    {
        var g = Prefab("Light_" + colour);
        var light = Box(g, 1f, 1f, "Light_" + colour).AddComponent<Light_Void>();
        light.G_Object = g.AddComponent<SpriteRenderer>();
        light.G_Object.sprite = new Sprite("light_dark_" + colour);
        light.s_ = new Sprite("light_bright_" + colour);
        light.TAG = "Player_" + colour;
        light.sfx = "light";
        light.Light_num = label;
        light.Distortion_Field = distortion;
        return g;
    }

    /// Scene 1, wired as the Unity scene would be.
    static void Build()
    {
        ui.Clear();
        var sfx = Make("Sfx_manager").AddComponent<Sfx_manager>();
        // These are the names the code plays: a lit light plays its sfx, light, and a light that
        // beats the best plays New_best.
        sfx.sounds = new[] { "move", "Player_destroy", "Stage_up", "New_best", "light" }
            .Select(n => new Sounds { name = n, clip = new AudioClip(n), volume = 1f, pitch = 1f }).ToArray();
        Make("Skin_Manager").AddComponent<Skin_Manager>();

        // The runner and its two players, one a lane; the spawner and the stage gate run ahead of them.
        var runner = Make("Player");
        runner.AddComponent<Rigidbody2D>();
        var move = runner.AddComponent<MoveForward>();
        // Off at the start; start.MF below holds it.
        move.enabled = false;
        var start = runner.AddComponent<Player_0position>();
        var skin = runner.AddComponent<Player_Skin>();
        // A child of the runner, 30 units ahead; SpawnLight puts each light at its y and at x -1.5
        // or 1.5, the players' two lanes.
        var spawner = Make("Spawn_light", 0f, 30f, runner);
        var light_num = Prefab("Light_num", "");
        light_num.AddComponent<Score_Text>().Score_txt = light_num.GetComponent<TextMesh>();
        var distortion = Prefab("Distortion_Field");
        // Blue is index 0 and red index 1; both share the label and distortion prefabs, and
        // SpawnLight draws one of the two at random.
        spawner.AddComponent<SpawnLight>().Lights = new[] { LightPrefab("BLUE", light_num, distortion), LightPrefab("RED", light_num, distortion) };
        var num = Prefab("Num_Stage", "");
        num.AddComponent<Num_Stage>();
        var gate = Prefab("Stage");
        // At 4 wide the gate spans x -2 to 2, so it reaches a 1-wide player in either lane at x
        // -1.5 or 1.5.
        var stage = Box(gate, 4f, 1f, "effect").AddComponent<Stage>();
        stage.Num_stage = num;
        stage.Stage_text = Prefab("Stage_text", "STAGE");
        Make("Stage_effect", 0f, 30f, runner).AddComponent<Stage_effect>().effect_s = gate;
        var players = new List<PlayerCollision>();
        // Blue starts in the left lane and red in the right, both 10 below the runner; each
        // player's TAG names the light of the other colour.
        foreach (var (colour, other, x) in new[] { ("BLUE", "RED", -1.5f), ("RED", "BLUE", 1.5f) })
        {
            var p = Make("Player_" + colour, x, -10f, runner);
            var hit = Box(p, 1f, 1f, "Player_" + colour).AddComponent<PlayerCollision>();
            hit.TAG = "Light_" + other;
            // Both fields get the same spawner.
            hit.Spawnlight = hit.Spawn_Light = spawner;
            hit.Prefabs_Blast_BLUE = Prefab("Blast_BLUE");
            hit.Prefabs_Blast_RED = Prefab("Blast_RED");
            hit.Clear_Optik = Prefab("Clear_Optik");
            p.AddComponent<SpriteRenderer>();
            p.AddComponent<TouchMovement>().enabled = false;
            players.Add(hit);
        }
        // A second pass, because each player's collision needs both players and the red one does
        // not exist until the first loop ends.
        foreach (var hit in players)
        {
            hit.Player_B = players[0].gameObject;
            hit.Player_R = players[1].gameObject;
            hit.Player_BLUE = players[0].transform;
            hit.Player_RED = players[1].transform;
        }
        start.Player_B = players[0].transform;
        start.Player_R = players[1].transform;
        start.MF = move;
        // P_0p is the component itself.
        start.P_0p = start;
        skin.Skin_B = players[0].GetComponent<SpriteRenderer>();
        skin.Skin_R = players[1].GetComponent<SpriteRenderer>();
        skin.Skin_1 = new Sprite("skin_1"); skin.Skin_2 = new Sprite("skin_2"); skin.Skin_3 = new Sprite("skin_3"); skin.Skin_4 = new Sprite("skin_4");
        skin.Skin_5 = new Sprite("skin_5"); skin.Skin_6 = new Sprite("skin_6"); skin.Skin_7 = new Sprite("skin_7");

        // The camera, with the box around its view that removes what falls behind.
        var camera = Make("Main Camera", 0f, 4f);
        // Camera_Player keeps the offset between camera and runner that it finds at Start, 4 units
        // here.
        camera.AddComponent<Camera_Player>().Player = runner.transform;
        // A 10 by 24 box around the camera view. Light_Void destroys a light and its label when it
        // leaves a box tagged Destroy_Obs, and the trigger pass sends a leave only after an
        // overlap has begun.
        Box(Make("Destroy_Obs", 0f, 4f, camera), 10f, 24f, "Destroy_Obs");
        var particles = camera.AddComponent<Spawn_Particle>();
        particles.particle = Prefab("Particle");
        particles.Time_time = particles.timePast = 1f;

        // The tutorial at the start of the track: tap in the touch area so the red player takes the red light.
        Make("Tutorial").AddComponent<Tutorial>();
        var hint = Panel("Touch_hint", false);
        // The touch area covers the left lane from y 9 to 15; Touch_B and Touch_R are the two
        // TouchMovement components left off above.
        var touch = Box(Make("Touch_area", -1.5f, 12f), 1f, 6f, "Untagged").AddComponent<Touch_Anim_ON>();
        touch.Touch_mode = hint;
        touch.Touch_B = players[0].GetComponent<TouchMovement>();
        touch.Touch_R = players[1].GetComponent<TouchMovement>();
        // 4 by 4 around y 22, the height of the first light, spanning both lanes.
        Box(Make("SlowDown_Area", 0f, 22f), 4f, 4f, "Untagged").AddComponent<SlowDown_Area>();
        // It sits in the left lane although red starts on the right, and its tags let only the red
        // player light it. Light_Void_Tutorial gets its label made here rather than copied, at
        // 20.9, the same 1.1 below that Light_Void uses.
        var first = Box(Make("Light_tutorial", -1.5f, 22f), 1f, 1f, "Light_RED").AddComponent<Light_Void_Tutorial>();
        first.G_Object = first.gameObject.AddComponent<SpriteRenderer>();
        first.s_ = new Sprite("light_bright_RED");
        first.TAG = "Player_RED";
        first.sfx = "light";
        first.Distortion_Field = distortion;
        first.Prefab_Light_num = Make("Light_tutorial_label", -1.5f, 20.9f);
        first.Prefab_Light_num.AddComponent<TextMesh>().text = "TAP";

        // The game's managers and the HUD.
        var manager = Make("GameManager");
        manager.AddComponent<Level_Manager>().Spawn_light = spawner;
        var restart = manager.AddComponent<Restart_Game>();
        manager.AddComponent<check_ads>();
        var buy = manager.AddComponent<ads_buy>();
        var popup = manager.AddComponent<ads_popUP>();
        var score = manager.AddComponent<Score_Manager>();
        // Score and best show from the start; New_best stays hidden.
        score.Score_Text = Panel("Score", true).AddComponent<Text>();
        score.BestScore = Panel("Best", true).AddComponent<Text>();
        score.NBESTSCORE = Panel("New_best", false);
        var star = Make("Score_star", 1f, 0f).AddComponent<Rotate_Around_obj>();
        star.Score = score.Score_Text.gameObject;
        star.spd = 90f;
        star.z = 1;

        // After a death: the Continue panel or the After-dead panel, and the countdown after a continue.
        var continue_panel = Panel("Continue_panel", false);
        // Hidden until Continue shows it; its Time_Bar child is active, so it appears along with
        // the panel.
        var countdown = Panel("Countdown", false).AddComponent<Play_AfterPause>();
        countdown.Time_Bar = Panel("Time_Bar", true, countdown.gameObject).AddComponent<Image>();
        countdown.SpawnLight = spawner;
        // Once the ad is watched or ads are bought, Continue destroys every Light_Void and its
        // label, then hides continue_panel, turns both players on again and shows the countdown.
        var cont = manager.AddComponent<Continue>();
        cont.Continue_Button = continue_panel;
        cont.Player_B = players[0].gameObject;
        cont.Player_R = players[1].gameObject;
        cont.Play_AfterPause = countdown.gameObject;
        Button("Continue", continue_panel, cont.Continue_Game);
        Button("Restart", continue_panel, restart.Restart);
        var dead = Panel("After_dead", false);
        // A second button named Restart, inside After_dead.
        Button("Restart", dead, restart.Restart);
        // Time_Normal holds both death panels.
        var normal = manager.AddComponent<Time_Normal>();
        normal.Continue_Button = continue_panel;
        normal.After_dead = dead;

        // The menu: skins, sound, remove ads and the popup ad.
        var skins_menu = Panel("Skins_menu", false);
        // onClick first opens the menu; the += adds showads after that handler.
        var counter = Button("Skins", null, () => skins_menu.SetActive(true)).gameObject.AddComponent<ads_popup_count>();
        counter.GetComponent<Button>().onClick += counter.showads;
        var used = skins_menu.AddComponent<Skin_Used>();
        // Skin1 to Skin7, in Skin_Used's order; only Skin1 starts enabled, and the rest show
        // (off).
        var skin_buttons = new Action[] { used.Pressed_Skin1, used.Pressed_Skin2, used.Pressed_Skin3, used.Pressed_Skin4, used.Pressed_Skin5, used.Pressed_Skin6, used.Pressed_Skin7 }
            .Select((press, i) => Button("Skin" + (i + 1), skins_menu, press, i == 0)).ToArray();
        var icons = skins_menu.AddComponent<Skin_Icon_manager>();
        Image[] img = skin_buttons.Select(b => b.gameObject.AddComponent<Image>()).ToArray();
        // Range(2, 6) counts six values, 2 to 7, giving one cover, Lock2 to Lock7, for each skin
        // but the first.
        GameObject[] cover = Enumerable.Range(2, 6).Select(i => Panel("Lock" + i, true, skins_menu)).ToArray();
        (icons.img1, icons.img2, icons.img3, icons.img4, icons.img5, icons.img6, icons.img7) = (img[0], img[1], img[2], img[3], img[4], img[5], img[6]);
        (icons.s_2, icons.s_3, icons.s_4, icons.s_5, icons.s_6, icons.s_7) = (skin_buttons[1], skin_buttons[2], skin_buttons[3], skin_buttons[4], skin_buttons[5], skin_buttons[6]);
        (icons._2, icons._3, icons._4, icons._5, icons._6, icons._7) = (cover[0], cover[1], cover[2], cover[3], cover[4], cover[5]);
        (icons.spr1, icons.spr2, icons.spr3, icons.spr4, icons.spr5, icons.spr6, icons.spr7) = (new Sprite("icon_1"), new Sprite("icon_2"), new Sprite("icon_3"), new Sprite("icon_4"), new Sprite("icon_5"), new Sprite("icon_6"), new Sprite("icon_7"));
        (icons.spr1_t, icons.spr2_t, icons.spr3_t, icons.spr4_t, icons.spr5_t, icons.spr6_t, icons.spr7_t) = (new Sprite("icon_1_used"), new Sprite("icon_2_used"), new Sprite("icon_3_used"), new Sprite("icon_4_used"), new Sprite("icon_5_used"), new Sprite("icon_6_used"), new Sprite("icon_7_used"));
        Button("Close", skins_menu, skins_menu.AddComponent<Turn_OFF>().turnoff);

        // Made with no handler because the Sound component must be on the button's object first;
        // onClick is then replaced with its handler.
        var sound_button = Button("Sound", null, null);
        var sound = sound_button.gameObject.AddComponent<Sound>();
        sound_button.onClick = sound.Sound_Button;
        sound.image_music = sound_button.gameObject.AddComponent<Image>();
        sound.Sound_ON = new Sprite("sound_on");
        sound.Sound_OFF = new Sprite("sound_off");
        // Toggle_Sound reads the saved Sound value at Start and sets the listener volume to 1 or
        // 0.
        sound.toggle_button = sound_button.gameObject.AddComponent<Toggle_Sound>();

        var no_ads = Button("No_ads", null, buy.Buy_NoAds);
        var restore = Button("Restore", null, buy.Restore);
        // check_if_adsFREE gets both buttons, the restore button's object, the no-ads image and
        // its icon panel.
        var ads_free = manager.AddComponent<check_if_adsFREE>();
        ads_free.no_ads = no_ads;
        ads_free.restore = restore;
        ads_free.restore_obj = restore.gameObject;
        ads_free.noAds = no_ads.gameObject.AddComponent<Image>();
        ads_free.image_noads = Panel("No_ads_icon", true, no_ads.gameObject);
        ads_free.restoreAds = new Sprite("restore_ads");

        // The popup ad starts hidden; close_ads is given its own panel to close, and the link
        // button opens the link set below.
        popup.obj = Panel("Popup_ad", false);
        var close = popup.obj.AddComponent<close_ads>();
        close.obj = popup.obj;
        Button("Close_ad", popup.obj, close.close);
        var link = popup.obj.AddComponent<ads_link>();
        link.link = "https://example.com/advertised-game";
        Button("Ad_link", popup.obj, link.Open_URL);

        // The rate prompt and, above all, the terms until they are accepted.
        var rate_panel = Panel("Rate_panel", false);
        manager.AddComponent<rate_Manager>().rate_panel = rate_panel;
        var rate = rate_panel.AddComponent<rate_it>();
        rate.rate_p = rate_panel;
        Button("Rate", rate_panel, rate.rate);
        var never = rate_panel.AddComponent<never_rate>();
        never.rate_p = rate_panel;
        Button("Never", rate_panel, never.never);
        // Made last and hidden; terms_agreement holds it, and Accept turns it off.
        var terms = Panel("Terms", false);
        manager.AddComponent<terms_agreement>().terms_ = terms;
        var accept = terms.AddComponent<turn_off_spesific>();
        accept.obj = terms;
        Button("Accept", terms, accept.turnOff);
    }
}
