/*
 * End-to-end tests that drive the game through the Play base, where each test starts from a launch
 * with PlayerPrefs cleared and the game's statics reset. They send text commands through Do and
 * advance simulated time with Wait, Engine.Frame and Until. They read results from found
 * components, PlayerPrefs, static fields, the screen line through Shown, and console text captured
 * in output. Until takes Steer as its tap callback, so the runner taps only when the next light is
 * the wrong colour for its lane and the run survives; Die uses Misstep to crash on purpose. Start
 * accepts the terms and clears the tutorial, and the tests that need a live run call it first.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

public class GameplayTests : Play
{
    [Fact]
    public void Launch_loads_the_game_scene()
    {
        // The constructor's Relaunch has already run. Find only sees active objects in the
        // engine's list, so the null means no active loading_scene component is left after the
        // switch to Game.
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
        Assert.NotNull(Find<Score_Manager>());
        Assert.Null(Find<loading_scene>());
    }

    [Fact]
    public void Terms_show_until_accepted()
    {
        Engine.Frame();
        Assert.True(Shown("Terms"));
        Do("click Accept");
        Assert.False(Shown("Terms"));
        // Acceptance is saved as accept = 1. Relaunch resets statics and store holdings but keeps
        // PlayerPrefs, so the panel must stay hidden on the next launch.
        Assert.Equal(1, PlayerPrefs.GetInt("accept"));
        Relaunch();
        Assert.False(Shown("Terms"));
    }

    [Fact]
    public void Players_slide_up_then_run_with_the_camera()
    {
        var runner = Find<Player_0position>();
        var camera = Find<Camera_Player>().transform;
        // At launch the blue player starts far below the runner, below y = -9, and within 0.6 s
        // the red player must have reached the runner's height.
        Assert.True(runner.Player_B.position.y < -9f);
        Wait(0.6f);
        Assert.Equal(runner.transform.position.y, runner.Player_R.position.y, 3);
        float y = runner.transform.position.y;
        // A speed above the cap is expected to drop to 30 after one frame, and the runner then
        // moves exactly 30 × Engine.Step in that frame; a step of 0.02 s would give 0.6 units.
        MoveForward.Speed = 40f;
        Engine.Frame();
        Assert.Equal(30f, MoveForward.Speed);
        Assert.Equal(y + 30f * Engine.Step, runner.transform.position.y, 3);
        // The camera holds a fixed lead of 4 units above the runner, checked to 3 decimals.
        Assert.Equal(4f, camera.position.y - runner.transform.position.y, 3);
    }

    [Fact]
    public void A_tap_swaps_the_lanes()
    {
        var runner = Find<Player_0position>();
        // The tap is only sent once TouchMovement is enabled. After one tap, blue sits at x = +1.5
        // and red at -1.5, and the move sound appears in the captured console text.
        Until(() => Find<TouchMovement>().enabled);
        Do("tap");
        Assert.Equal(1.5f, runner.Player_B.position.x);
        Assert.Equal(-1.5f, runner.Player_R.position.x);
        Assert.Contains("sound: move", output.ToString());
    }

    [Fact]
    public void The_tutorial_slows_time_for_the_tap_and_lights_without_scoring()
    {
        var touch = Find<Touch_Anim_ON>();
        // The first tap comes before the touch mode shows, yet it must already put the tutorial's
        // blue touch marker at x = -1.5.
        Do("tap");
        Assert.Equal(-1.5f, touch.Touch_B.transform.position.x);
        Until(() => touch.Touch_mode.activeSelf);
        Engine.Frame();
        // One frame after touch mode appears, time runs at 0.05, a twentieth of normal, and both
        // touch markers are enabled for the second tap.
        Assert.Equal(0.05f, Time.timeScale);
        Assert.True(touch.Touch_B.enabled && touch.Touch_R.enabled);
        Do("tap");
        var light = Find<Light_Void_Tutorial>();
        // Layer 13 is the test's sign of a lit light, as in Play's Lined_up. The tutorial light
        // must switch to sprite s_ yet leave the score at 0.
        Until(() => light.gameObject.layer == 13);
        Assert.Equal(light.s_, light.G_Object.sprite);
        Assert.Equal(0, Score_Manager.Score);
        // The slowdown must end by itself, with timeScale back at 1 and fixedDeltaTime back at
        // 0.02.
        Until(() => Time.timeScale == 1f);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
    }

    [Fact]
    public void Lit_lights_score_and_go_with_their_labels()
    {
        Start();
        // Steer taps only when the next light's colour does not match its lane, so lights keep
        // being matched until three have scored.
        Until(() => Score_Manager.Score == 3, Steer);
        Engine.Frame();
        Assert.Equal("3", Find<Score_Manager>().Score_Text.text);
        // From a best of 0, a score of 3 is saved as best_score and shows New_best. Regex.Matches
        // with Assert.Single checks that its sound was logged exactly once, not once per frame.
        Assert.Equal(3, PlayerPrefs.GetInt("best_score"));
        Assert.True(Shown("New_best"));
        Assert.Single(Regex.Matches(output.ToString(), "sound: New_best"));
        // The live labels must be consecutive numbers in FindObjectsOfType order: if the first
        // found reads 4 and there are four labels, they must read 4, 5, 6, 7.
        var labels = Object.FindObjectsOfType<Score_Text>().Select(s => int.Parse(s.Score_txt.text)).ToArray();
        Assert.Equal(Enumerable.Range(labels[0], labels.Length), labels);
        // The label is reached through the lit light's Prefab_Light_num. Once that light leaves
        // the scene, its label must be gone too.
        var lit = Object.FindObjectsOfType<Light_Void>().First(l => l.gameObject.layer == 13);
        var label = lit.Prefab_Light_num.GetComponent<Score_Text>();
        Until(() => !Object.FindObjectsOfType<Light_Void>().Contains(lit), Steer);
        Assert.DoesNotContain(label, Object.FindObjectsOfType<Score_Text>());
    }

    [Fact]
    public void A_stage_speeds_the_run_and_puts_up_its_gate()
    {
        Start();
        var spawner = Find<SpawnLight>().gameObject;
        // When the count of lights reaches the level threshold, the spawner must switch off.
        // Crossing the threshold then raises Level_Num, sets speed to 22 and SpawnLight.min to
        // 0.5.
        Until(() => Score_Text.Light_num >= Level_Manager.Level_Num, Steer);
        Assert.False(spawner.activeSelf);
        int level = Level_Manager.Level_Num;
        Until(() => Level_Manager.Level_Num > level, Steer);
        Assert.Equal(22f, MoveForward.Speed);
        Assert.Equal(0.5f, SpawnLight.min, 3);
        Until(() => output.ToString().Contains("sound: Stage_up"), Steer);
        Assert.Equal("1", Find<Num_Stage>().GetComponent<TextMesh>().text);
        // The Until timeout of 1.4 means the spawner must come back within 1.4 s of simulated time
        // after the stage number reads 1.
        Until(() => spawner.activeSelf, Steer, 1.4f);
    }

    [Fact]
    public void The_other_colour_kills_and_time_eases_back()
    {
        Start();
        var spawner = Find<SpawnLight>().gameObject;
        // Die taps through Misstep, running the players into lights of the other colour, until
        // blue is hidden.
        Die();
        // Just after death time crawls at 0.05, with red hidden and spawning stopped. By the time
        // After_dead shows, timeScale and fixedDeltaTime must be back at 1 and 0.02.
        Assert.Equal(0.05f, Time.timeScale);
        Assert.False(Find<Player_0position>().Player_R.gameObject.activeSelf);
        Assert.False(spawner.activeSelf);
        Assert.Contains("sound: Player_destroy", output.ToString());
        Until(() => Shown("After_dead"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.02f, Time.fixedDeltaTime);
    }

    [Fact]
    public void Continue_once_a_run_after_the_rewarded_ad()
    {
        Start();
        var spawner = Find<SpawnLight>().gameObject;
        // Continue is only offered from a score of 20 (RuleTests shows 19 leads to After_dead), so
        // the run is steered that far first.
        Until(() => Score_Manager.Score >= 20, Steer);
        Die();
        Until(() => Shown("Continue"));
        Do("click Continue");
        Assert.Contains("ad shown", output.ToString());
        // Continuing must clear every light and label and revive blue. The Time_Bar then runs a
        // countdown: about half full (0.4 to 0.6) after 1.5 s, with the spawner back on somewhere
        // between 1.5 s and 3.1 s.
        Assert.Empty(Object.FindObjectsOfType<Light_Void>());
        Assert.Empty(Object.FindObjectsOfType<Score_Text>());
        Assert.True(Find<Player_0position>().Player_B.gameObject.activeSelf);
        var bar = Find<Play_AfterPause>().Time_Bar;
        Wait(1.5f);
        Assert.InRange(bar.fillAmount, 0.4f, 0.6f);
        Assert.False(spawner.activeSelf);
        Wait(1.6f);
        Assert.True(spawner.activeSelf);
        Assert.False(Shown("Countdown"));
        // The continue can be used only once per run: a second death, after lights are back, goes
        // straight to After_dead.
        Until(() => Object.FindObjectsOfType<Light_Void>().Any());
        Die();
        Until(() => Shown("After_dead"));
        Assert.False(Shown("Continue"));
    }

    [Fact]
    public void Restart_resets_the_run_and_reloads_the_scene()
    {
        Start();
        Until(() => Score_Manager.Score >= 2, Steer);
        var old = Find<Score_Manager>();
        Die();
        Until(() => Shown("After_dead"));
        Do("click Restart");
        // A new Score_Manager instance shows the scene was really reloaded and not just reset in
        // place.
        Assert.NotSame(old, Find<Score_Manager>());
        // The statics must be back at their launch values: score 0, Light_num 0, speed 20,
        // SpawnLight.max 0.6, C_P and NEWBEST true, normalize_frame false.
        Assert.Equal((0, 0f, 20f, 0.6f), (Score_Manager.Score, Score_Text.Light_num, MoveForward.Speed, SpawnLight.max));
        Assert.True(Continue.C_P && Light_Void.NEWBEST && !Time_Normal.normalize_frame);
        // After this one restart, x_Played reads 2 and Save_state is saved as 1.
        Assert.Equal(2, rate_Manager.x_Played);
        Assert.Equal(1, PlayerPrefs.GetInt("Save_state"));
    }

    [Fact]
    public void The_rate_prompt_shows_on_the_third_play()
    {
        // Two restarts take x_Played from 1 to 3, as the restart test's count of 2 implies.
        // Wait(0.1f) lets each reload finish, and the panel must stay hidden until the third play.
        for (int play = 2; play <= 3; play++)
        {
            Assert.False(Shown("Rate_panel"));
            Find<Restart_Game>().Restart();
            Wait(0.1f);
        }
        Assert.True(Shown("Rate_panel"));
        // Rate only works online: offline the click leaves the panel up. Online it logs the store
        // page being opened, closes the panel and saves rate_app = 1.
        Do("offline");
        Do("click Rate");
        Assert.True(Shown("Rate_panel"));
        Do("online");
        Do("click Rate");
        Assert.False(Shown("Rate_panel"));
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.lightgame", output.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("rate_app"));
    }

    [Fact]
    public void Locked_skins_do_nothing_and_an_unlocked_one_is_worn()
    {
        Do("click Skins");
        Assert.True(Shown("Skin3(off)"));
        // A locked skin, listed as Skin3(off), ignores clicks, so skin_3 stays 0.
        Do("click Skin3");
        Assert.Equal(0, PlayerPrefs.GetInt("skin_3"));
        // Setting the unlock flag and running one frame must remove Lock3. The next click makes
        // skin 3 the only one in use: skin_1 drops to 0, both players wear Skin_3, icon 1 goes
        // back to spr1 and icon 3 takes spr3_t.
        PlayerPrefs.SetInt("skin_3_unlock", 1);
        Engine.Frame();
        Assert.False(Shown("Lock3"));
        Do("click Skin3");
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("skin_3"), PlayerPrefs.GetInt("skin_1")));
        var skin = Find<Player_Skin>();
        Assert.Equal(skin.Skin_3, skin.Skin_B.sprite);
        Assert.Equal(skin.Skin_3, skin.Skin_R.sprite);
        var icons = Find<Skin_Icon_manager>();
        Assert.Equal((icons.spr1, icons.spr3_t), (icons.img1.sprite, icons.img3.sprite));
    }

    [Fact]
    public void The_sound_button_mutes_and_the_choice_lasts_over_restarts_and_launches()
    {
        Do("click Sound");
        // Muting swaps the button to Sound_OFF, and Sfx_manager then logs nothing for a played
        // sound.
        Assert.Equal(Find<Sound>().Sound_OFF, Find<Sound>().image_music.sprite);
        Find<Sfx_manager>().Play("move");
        Assert.DoesNotContain("sound: move", output.ToString());
        Find<Restart_Game>().Restart();
        Wait(0.1f);
        Assert.Equal(Find<Sound>().Sound_OFF, Find<Sound>().image_music.sprite);
        // The mute must outlive a scene restart and a relaunch, which resets statics but keeps
        // PlayerPrefs. After the relaunch the listener volume starts at 0, and a second click
        // brings sound back.
        Relaunch();
        Assert.Equal(0f, AudioListener.volume);
        Do("click Sound");
        Assert.Equal(Find<Sound>().Sound_ON, Find<Sound>().image_music.sprite);
        Find<Sfx_manager>().Play("move");
        Assert.Contains("sound: move", output.ToString());
    }

    [Fact]
    public void Ads_stay_on_while_the_store_answers_unpaid()
    {
        // The stub store always answers unpaid, so buying leaves Ads_bought false. MarkHeld then
        // lets Restore find the product.
        Do("click No_ads");
        Assert.False(ads_buy.Ads_bought);
        Assert.True(Shown("No_ads"));
        Store.MarkHeld("no_ads");
        Do("click Restore");
        Assert.True(ads_buy.Ads_bought);
        // Once bought, No_ads shows as off and its icon goes. The second Skins open, which the
        // popup test shows would bring the popup ad, now shows none, and Continue skips the ad
        // even offline and goes straight to Countdown.
        Assert.True(Shown("No_ads(off)") && Shown("Restore") && !Shown("No_ads_icon"));
        Do("click Skins");
        Do("click Close");
        Do("click Skins");
        Assert.False(Shown("Popup_ad"));
        Start();
        Until(() => Score_Manager.Score >= 20, Steer);
        Die();
        Do("offline");
        Until(() => Shown("Continue"));
        Do("click Continue");
        Assert.DoesNotContain("ad shown", output.ToString());
        Assert.True(Shown("Countdown"));
    }

    [Fact]
    public void The_popup_ad_shows_on_the_second_call_then_every_fifth()
    {
        var shown = new bool[7];
        // Each of seven Skins opens records whether the popup showed. It is expected on calls 2
        // and 7 (indices 1 and 6): the second call, then five calls later.
        for (int call = 0; call < 7; call++)
        {
            Do("click Skins");
            shown[call] = Shown("Popup_ad");
            // Only here is the popup up, so the Ad_link click must log the advertised game's page
            // being opened.
            if (call == 1) Do("click Ad_link");
            Do("click Close_ad");
            Assert.False(Shown("Popup_ad"));
        }
        Assert.Equal(new[] { false, true, false, false, false, false, true }, shown);
        Assert.Contains("open https://example.com/advertised-game", output.ToString());
    }

    [Fact]
    public void Decorations_orbit_and_spawn_at_their_interval()
    {
        var star = Find<Rotate_Around_obj>();
        var particles = Find<Spawn_Particle>();
        Start();
        Wait(2.5f);
        // After 2.5 s the star must orbit Score at radius 1 in the xy plane. Its angle in degrees
        // is expected to be spd × times wrapped into -180 to 180: spd 90 and times 5 give 450, and
        // (450 + 180) % 360 - 180 = 90.
        Vector3 from = star.transform.position - star.Score.transform.position;
        Assert.Equal(1f, (float)System.Math.Sqrt(from.x * from.x + from.y * from.y), 3);
        float angle = (float)System.Math.Atan2(from.y, from.x) * 180f / (float)System.Math.PI;
        Assert.Equal((star.spd * particles.times + 180f) % 360f - 180f, angle, 0.1f);
        // One object named Particle is expected per whole unit of times. The match on the bare
        // name works because this Instantiate keeps the original name.
        Assert.Equal((int)particles.times, Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == "Particle"));
    }
}
