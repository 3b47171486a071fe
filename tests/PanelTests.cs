/*
 * Checks the in-game panels (complete, fail, pause, rewarded), the target check behind them, the
 * ads and the unlock-all purchase. Each test reaches gameplay with Play or StartGame. It then
 * either presses buttons or sets the game's static fields directly, such as remaining time or
 * which target parts are done, to force the state it needs. PaidStore replaces Store.instance so
 * that a purchase succeeds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PanelTests : GameTest
{
    /// <summary>
    /// A store that answers every purchase as paid, so the unlock-all path that needs a payment can
    /// be reached.
    /// </summary>
    class PaidStore : Store
    {
        public override bool BuyProduct(string productId)
        {
            return true;
        }
    }

    // The met target here is a coin target
    [Fact]
    public void A_met_target_shows_the_complete_panel_and_unlocks_the_next_level()
    {
        // Level 3 must be unlocked before Play can open it. Two coins are placed at the player's
        // height and picked up within 0.3 s, which meets the coin target.
        PlayerPrefs.SetInt("unlock_level", 3);
        Play(3);
        Spawn(Game.coins[0], 0, Body.transform.position.y);
        Spawn(Game.coins[0], -2, Body.transform.position.y);
        Frames(0.3f);

        Assert.True(UI.complete_panel.activeSelf && !UI.gamePlay_panel.activeSelf);
        Assert.Equal("Coins Collected : 5", UI.coin_txt_complete.text);
        // With a coin-only target, the complete panel hides the distance and time lines.
        Assert.False(UI.distance_txt_complete.gameObject.activeSelf || UI.time_txt_complete.gameObject.activeSelf);
        // Completing level 3 raises the saved unlock_level to 4.
        Assert.Equal(4, PlayerPrefs.GetInt("unlock_level"));
    }

    // Each target type completes only when every part it names is met (time: left, or for Time alone, run out)
    [Fact]
    public void Target_checking_needs_every_part_of_each_target_type()
    {
        // Each of the first seven levels is checked four times. Missing -1 meets every part; 0, 1
        // and 2 leave distance, coin or time unmet in turn. The panel must appear only when
        // nothing is missing or when the missing part is not named in the level's target type.
        StartGame();
        string[] parts = { "Distance", "Coin", "Time" };
        foreach (Level_Manager level in UI.levels.Take(7).Select(level => level.GetComponent<Level_Manager>()))
            for (int missing = -1; missing < 3; missing++)
            {
                Game.targetType = level;
                GameManager.isTarget_distance_done = missing != 0;
                GameManager.isTarget_coin_done = missing != 1;
                // Time counts as met with time left for most types, but with time run out for a
                // Time-only target. For example, a Time target with missing 2 gets 10, which
                // leaves it unmet, and any other type with missing 2 gets 0.
                Game.target_time = (level.target == Target_Type.Time) == (missing != 2) ? 0 : 10;
                Game.target_checking();
                Assert.Equal(missing == -1 || !level.target.ToString().Contains(parts[missing]), UI.complete_panel.activeSelf);
                // Hides the panel again so that the next case starts with it closed.
                UI.complete_hide();
            }
    }

    [Fact]
    public void Pause_then_resume_restart_and_main_menu()
    {
        Play(1);
        Click("UI_Manager.pauseBtnClicked_gamePlay");
        // Pausing also stops touch input, and resuming gives it back.
        Assert.True(UI.pause_panel.activeSelf && !GameManager.isPlayerTouchable);
        Click("UI_Manager.resumeBtnClicked_pause");
        Assert.True(UI.gamePlay_panel.activeSelf && GameManager.isPlayerTouchable && !UI.pause_panel.activeSelf);

        Frames(0.5f);
        Click("UI_Manager.pauseBtnClicked_gamePlay");
        Click("UI_Manager.restartBtnClicked_pause");
        Assert.True(UI.target_Panel.activeSelf && UI.gamePlay_panel.activeSelf);
        // Restart puts the player back at height 5 and shows the target panel again, waiting for
        // another tap-to-play.
        Assert.Equal(5, Body.transform.position.y);

        Click("UI_Manager.tapToGamePlayBtnClicked_gamePlay", "target_Panel");
        Click("UI_Manager.pauseBtnClicked_gamePlay");
        Click("UI_Manager.mainMenuBtnClicked_pause");
        Frames(3);
        Assert.True(UI.mainMenu_panel.activeSelf && !UI.gamePlay_panel.activeSelf && !UI.pause_panel.activeSelf);
    }

    // Retry and Main menu on the fail panel, Next on the complete panel
    [Fact]
    public void Fail_panel_shows_what_remains_and_retries_or_goes_home_and_next_opens_levels()
    {
        Play(1);
        // Three idle seconds end in a fail that offers the video; declining it opens the fail
        // panel.
        Frames(3);
        Click("UI_Manager.noThanksBtnClicked_rewarded");
        Assert.True(UI.fail_panel.activeSelf);
        // Only the distance line is active for level 1.
        Assert.Equal("Remaining Distance : 20 M", UI.distance_txt_fail.text);
        Assert.False(UI.coin_txt_fail.gameObject.activeSelf || UI.time_txt_fail.gameObject.activeSelf);

        Click("UI_Manager.retryBtnClicked_fail");
        Assert.True(UI.target_Panel.activeSelf && UI.gamePlay_panel.activeSelf && !UI.fail_panel.activeSelf);
        // At x 21 the player is past level 1's distance, so the complete panel is up for Next, and
        // level 2 is left unlocked.
        Body.transform.position = new Vector3(21, 2, 0);
        Frames(0.1f);
        Click("UI_Manager.nextBtnClicked_complete");
        Assert.True(UI.level_panel.activeSelf && !UI.complete_panel.activeSelf);
        Assert.False(UI.levels[1].transform.FindChild("lock").gameObject.activeSelf);

        // A second run of level 1 checks the fail panel's main menu button.
        Play(1);
        Frames(3);
        Click("UI_Manager.noThanksBtnClicked_rewarded");
        Click("UI_Manager.mainMenuBtnClicked_fail");
        Frames(3);
        Assert.True(UI.mainMenu_panel.activeSelf && !UI.fail_panel.activeSelf);
    }

    // The video puts the player back above the road with half the time; the next fail shows the fail panel
    [Fact]
    public void Rewarded_video_puts_the_player_back_and_the_next_fail_shows_the_fail_panel()
    {
        PlayerPrefs.SetInt("unlock_level", 4);
        Play(4);
        // With 0.5 s left, the timer fails the level within 0.1 s and opens the rewarded panel.
        // The video then puts the player at height 10 with 30 seconds, half of level 4's 60.
        GameManager.remainingTime = 0.5f;
        Frames(0.1f);
        Click("UI_Manager.showRewardedVideoBtnClicked_rewarded");

        Assert.True(UI.target_Panel.activeSelf && UI.gamePlay_panel.activeSelf && !UI.rewarded_panel.activeSelf);
        Assert.Equal(10, Body.transform.position.y);
        Assert.Equal(30, GameManager.remainingTime);

        Click("UI_Manager.tapToGamePlayBtnClicked_gamePlay", "target_Panel");
        // After the video has been used, the next fail goes straight to the fail panel with no
        // second offer.
        Frames(4);
        Assert.True(UI.fail_panel.activeSelf);
        Assert.False(UI.rewarded_panel.activeSelf);
    }

    [Fact]
    public void With_no_rewarded_video_ready_the_status_says_so()
    {
        Engine.Load(1);
        Click("UI_Manager.showRewardedVideoBtnClicked_rewarded");

        Assert.Equal("No video is ready, try again later", UI.rewardedStatus.text);
    }

    // Banner, native and interstitials, until Removeads is bought
    [Fact]
    public void Ads_show_at_their_moments_until_remove_ads_is_bought()
    {
        // One capture covers the start and the exit prompt, catching the banner, the native ad and
        // an interstitial.
        string output = Output(() =>
        {
            StartGame();
            Click("UI_Manager.exitBtnClicked_mainMenu");
        });
        Assert.Contains("Ad: banner at Top shown", output);
        Assert.Contains("Ad: native ad 320x300 at Bottom shown", output);
        Assert.Contains("Ad: interstitial opened", output);

        // After Remove Ads is purchased, a fresh start, a level and a pause must print no shown or
        // opened ad lines.
        Click("Prefrences.purchased_RemoveAds");
        output = Output(() =>
        {
            StartGame();
            Play(1);
            Click("UI_Manager.pauseBtnClicked_gamePlay");
        });
        Assert.DoesNotContain("shown", output);
        Assert.DoesNotContain("opened", output);
    }

    // The store answers unpaid; paid, here only, every level unlocks
    [Fact]
    public void Unlock_all_levels_needs_a_paid_purchase()
    {
        StartGame();
        Click("UI_Manager.easyMediumHardBtnClicked", "easy");
        // The default store answers unpaid, so unlock_level stays 1 and level 2 keeps its lock.
        Assert.Contains("Store: unlock_all_levels not paid", Output(() => Click("UI_Manager.unlockAllLevelBtnClicked")));
        Assert.Equal(1, GameManager.unlock_level);
        Assert.True(UI.levels[1].transform.FindChild("lock").gameObject.activeSelf);

        // With PaidStore the same click saves unlock_level 20 and clears the lock on every level
        // after the first.
        Store.instance = new PaidStore();
        Click("UI_Manager.unlockAllLevelBtnClicked");
        Assert.Equal(20, PlayerPrefs.GetInt("unlock_level"));
        Assert.All(UI.levels.Skip(1), level => Assert.False(level.transform.FindChild("lock").gameObject.activeSelf));
    }
}
