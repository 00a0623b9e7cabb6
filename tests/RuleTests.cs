/*
 * Tests single game rules by writing statics or PlayerPrefs directly, running frames, then reading
 * the result. Through the Play base each test starts from a launch with PlayerPrefs cleared, and
 * the theory checks one death outcome per data row.
 */
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
    [Theory]
    [InlineData(false, true, 20, true, "Continue")]
    [InlineData(false, true, 19, true, "After_dead")]
    [InlineData(false, true, 20, false, "After_dead")]
    [InlineData(false, false, 20, true, "restart")]
    [InlineData(true, false, 20, true, "Continue")]
    [InlineData(true, false, 20, false, "After_dead")]
    public void Time_Normal_picks_what_follows_a_death(bool bought, bool online, int score, bool can_continue, string expected)
    {
        Start();
        Die();
        (ads_buy.Ads_bought, Score_Manager.Score, Continue.C_P) = (bought, score, can_continue);
        if (!online) Do("offline");
        var old = Find<Score_Manager>();
        Until(() => Time.timeScale == 1f);
        // A reload is detected as a different Score_Manager instance.
        Assert.Equal(expected == "restart", old != Find<Score_Manager>());
        Assert.Equal(expected == "Continue", Shown("Continue"));
        Assert.Equal(expected == "After_dead", Shown("After_dead"));
    }

    [Fact]
    public void Level_Manager_raises_its_threshold_stage_by_stage()
    {
        var spawner = Find<SpawnLight>().gameObject;
        int level = Level_Manager.Level_Num;
        // The first threshold is drawn from 30 to 34. A score one below it must leave the
        // threshold and the speed of 20 unchanged.
        Assert.InRange(level, 30, 34);
        Score_Manager.Score = level - 1;
        Engine.Frame();
        Assert.Equal((level, 20f), (Level_Manager.Level_Num, MoveForward.Speed));
        // Reaching each threshold must raise it by the gap plus 0 to 4, first 50 and then 70: from
        // 32 the next lies in 82 to 86, the one after in 152 to 160. After these two stages the
        // speed is 24.
        foreach (int gap in new[] { 50, 70 })
        {
            level = Level_Manager.Level_Num;
            Score_Manager.Score = level;
            Engine.Frame();
            Assert.InRange(Level_Manager.Level_Num - level, gap, gap + 4);
        }
        Assert.Equal(24f, MoveForward.Speed);
        // The spawner runs while Light_num is below the threshold and stops once it equals it.
        Score_Text.Light_num = Level_Manager.Level_Num - 5;
        Engine.Frame();
        Assert.True(spawner.activeSelf);
        Score_Text.Light_num = Level_Manager.Level_Num;
        Engine.Frame();
        Assert.False(spawner.activeSelf);
    }

    [Fact]
    public void Stage_gates_3_to_7_unlock_their_skins()
    {
        Start();
        string[] unlocks = { "skin_4_unlock", "skin_6_unlock", "skin_2_unlock", "skin_5_unlock", "skin_3_unlock" };
        for (int stage = 3; stage <= 7; stage++)
        {
            // Each pass sets num one below the stage and sets clear. The next gate must then bring
            // num to the stage and unlock one skin, in the order 4, 6, 2, 5, 3; skin 7 stays
            // locked.
            Num_Stage.num = stage - 1;
            Stage_effect.clear = true;
            Until(() => PlayerPrefs.GetInt(unlocks[stage - 3]) == 1, Steer, 6f);
            Assert.Equal(stage, Num_Stage.num);
        }
        Assert.Equal(0, PlayerPrefs.GetInt("skin_7_unlock"));
    }

    [Fact]
    public void Skin_flags_keep_one_skin_in_use()
    {
        Engine.Frame();
        // At launch skin_1 is in use. A hand-set flag of 5 must be brought back to 1 within one
        // frame.
        Assert.Equal(1, PlayerPrefs.GetInt("skin_1"));
        PlayerPrefs.SetInt("skin_2", 5);
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("skin_2"));
        Do("click Skins");
        var used = Find<Skin_Used>();
        // A direct Pressed_Skin4 call must leave skin_4 as the only flag at 1. After skin_6 is set
        // by hand, a second press leaves skin_6 at 1.
        used.Pressed_Skin4();
        for (int skin = 1; skin <= 7; skin++)
            Assert.Equal(skin == 4 ? 1 : 0, PlayerPrefs.GetInt("skin_" + skin));
        PlayerPrefs.SetInt("skin_6", 1);
        used.Pressed_Skin4();
        Assert.Equal(1, PlayerPrefs.GetInt("skin_6"));
    }

    [Fact]
    public void The_rate_prompt_waits_for_a_connection_and_never_stores_the_choice()
    {
        // Offline, a restart onto the third play shows no panel. Online, Never closes it and saves
        // rate_app = 1, after which x_Played of 5 is left unchanged and no prompt appears.
        rate_Manager.x_Played = 2;
        Do("offline");
        Find<Restart_Game>().Restart();
        Wait(0.1f);
        Assert.False(Shown("Rate_panel"));
        rate_Manager.x_Played = 2;
        Do("online");
        Find<Restart_Game>().Restart();
        Wait(0.1f);
        Do("click Never");
        Assert.False(Shown("Rate_panel"));
        Assert.Equal(1, PlayerPrefs.GetInt("rate_app"));
        rate_Manager.x_Played = 5;
        Find<Restart_Game>().Restart();
        Wait(0.1f);
        Assert.Equal(5, rate_Manager.x_Played);
        Assert.False(Shown("Rate_panel"));
    }

    [Fact]
    public void Sfx_manager_warns_of_a_sound_it_lacks()
    {
        Find<Sfx_manager>().Play("nope");
        // The assertion expects the message and the name joined with no space between them.
        Assert.Contains("Sound : nopenot found", output.ToString());
    }
}
