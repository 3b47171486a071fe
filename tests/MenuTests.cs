/*
 * Drives the menus through the same button commands a player would press, checking which panels
 * show, what the labels read and what lands in PlayerPrefs. Tests that need saved state seed
 * PlayerPrefs before StartGame, so the keys are already in the file when the scene starts; the
 * first test shows they are read then. Buttons are pressed through Click with a command string.
 * Output captures what is printed during an action, so sounds, ads and links can be checked as
 * text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Saved_settings_are_restored_at_start_and_high_scores_kept_per_difficulty()
    {
        // Each SetInt rewrites this test's own temporary prefs file, so StartGame finds these keys
        // as an earlier run would have left them.
        PlayerPrefs.SetInt("isSound", 0);
        PlayerPrefs.SetInt("modeTypeIndex", 2);
        PlayerPrefs.SetInt("difficultyTypeIndex", 1);
        PlayerPrefs.SetInt("noOfCoins", 7);
        PlayerPrefs.SetInt("unlock_level", 4);
        StartGame();

        Assert.False(Sound_Manager.isSound);
        // Muting shows on the sound button as the soundOff sprite, not only in the static flag.
        Assert.Equal("soundOff", Sound_Manager.instance.soundBtn.image.sprite.name);
        // Compared as one array so a failure prints all four restored values together: mode 2,
        // difficulty 1, 7 coins, level 4.
        Assert.Equal(new[] { 2, 1, 7, 4 }, new[] { GameManager.modeTypeIndex, GameManager.difficultyTypeIndex, GameManager.noOfCoins, GameManager.unlock_level });
        // Three different scores are written and read back, so a setter writing the wrong
        // difficulty's key would show up as a mismatch.
        Prefrences.instance.setEasyModeHighestScore(5);
        Prefrences.instance.setMediumModeHighestScore(6);
        Prefrences.instance.setHardModeHighestScore(8);
        Assert.Equal(new[] { 5, 6, 8 }, new[] { Prefrences.instance.getEasyModeHighestScore(), Prefrences.instance.getMediumModeHighestScore(), Prefrences.instance.getHardModeHighestScore() });
    }

    [Fact]
    public void Play_opens_the_mode_panel_with_the_saved_mode_and_difficulty()
    {
        // Only the mode is seeded. The difficulty key is missing, GetInt gives 0 for it, and index
        // 0 reads Easy; mode index 1 reads 30 Sec.
        PlayerPrefs.SetInt("modeTypeIndex", 1);
        StartGame();
        Click("UI_Manager.playBtnClicked_mainMenu");

        Assert.True(UI.mode_panel.activeSelf);
        Assert.Equal("30 Sec", UI.modeType.text);
        Assert.Equal("Easy", UI.difficultyType.text);
    }

    // Both arrows wrap around both ways, and each choice is saved
    [Fact]
    public void Mode_and_difficulty_arrows_wrap_around_and_are_saved()
    {
        StartGame();
        Click("UI_Manager.playBtnClicked_mainMenu");

        // From the unset mode 0, left gives 60 Sec and right returns to Free Mode (0). Another
        // right moves to index 1, which the saved key confirms.
        Click("UI_Manager.modeLeftBtnClicked_mode");
        Assert.Equal("60 Sec", UI.modeType.text);
        Click("UI_Manager.modeRightBtnClicked_mode");
        Assert.Equal("Free Mode", UI.modeType.text);
        Click("UI_Manager.modeRightBtnClicked_mode");
        Assert.Equal(1, PlayerPrefs.GetInt("modeTypeIndex"));
        // Difficulty works the same way: left from Easy (0) wraps to Hard, saved as 2, right wraps
        // back to Easy, and right again moves on to Medium.
        Click("UI_Manager.difficultyLeftBtnClicked_mode");
        Assert.Equal("Hard", UI.difficultyType.text);
        Assert.Equal(2, PlayerPrefs.GetInt("difficultyTypeIndex"));
        Click("UI_Manager.difficultyRightBtnClicked_mode");
        Assert.Equal("Easy", UI.difficultyType.text);
        Click("UI_Manager.difficultyRightBtnClicked_mode");
        Assert.Equal("Medium", UI.difficultyType.text);
    }

    [Fact]
    public void Difficulty_button_sets_it_and_opens_the_level_panel()
    {
        StartGame();
        // The argument names the difficulty. hard sets index 2, the same index the arrows save for
        // Hard.
        Click("UI_Manager.easyMediumHardBtnClicked", "hard");

        Assert.Equal(2, GameManager.difficultyTypeIndex);
        Assert.True(UI.level_panel.activeSelf);
    }

    [Fact]
    public void Level_panel_locks_every_level_above_the_unlocked_one()
    {
        // With unlock_level 3, levels 1 and 2 must show no lock and every level from index 3 on
        // must be locked; index 0 is not checked.
        PlayerPrefs.SetInt("unlock_level", 3);
        StartGame();
        Click("UI_Manager.easyMediumHardBtnClicked", "easy");

        Assert.Equal(new bool[] { false, false }, UI.levels.Skip(1).Take(2).Select(Locked));
        Assert.All(UI.levels.Skip(3), level => Assert.True(Locked(level)));
        // The expected value is the unlocked level's index, 2, divided by 20, the level count that
        // unlock-all later saves.
        Assert.Equal(2 / 20f, GameObject.Find("viewport").GetComponent<UnityEngine.UI.ScrollRect>().horizontalNormalizedPosition);
    }

    static bool Locked(GameObject level)
    {
        // A level counts as locked while its child named lock is active.
        return level.transform.FindChild("lock").gameObject.activeSelf;
    }

    // A locked level does nothing; an unlocked one loads, then shows its targets and, for time, the timer
    [Fact]
    public void Choosing_a_level_loads_it_with_its_targets_and_timer()
    {
        PlayerPrefs.SetInt("unlock_level", 4);
        StartGame();
        Click("UI_Manager.easyMediumHardBtnClicked", "easy");
        // Level 5 is above the unlocked 4, so the click must leave the level panel up and open no
        // loading panel.
        Click("UI_Manager.levelsBtnClicked_level", 5);
        Assert.True(UI.level_panel.activeSelf);
        Assert.False(UI.loading_panel.activeSelf);

        // The loading panel replaces both menus. Gameplay must not be up after two seconds (120
        // steps) but must be up after three, which pins down when loading ends.
        Click("UI_Manager.levelsBtnClicked_level", 4);
        Assert.False(UI.mainMenu_panel.activeSelf || UI.level_panel.activeSelf);
        Assert.True(UI.loading_panel.activeSelf);
        Frames(2);
        Assert.False(UI.gamePlay_panel.activeSelf);
        Frames(1);

        Assert.True(UI.gamePlay_panel.activeSelf && UI.target_Panel.activeSelf && !UI.loading_panel.activeSelf);
        // Only the active target lines are compared, in order. Level 4 asks for 35 distance and 60
        // seconds, and its timer starts at 60.
        Assert.Equal(new[] { "Cover 35 Distance", "Time 60 Seconds" }, UI.TargetTxt.Where(t => t.gameObject.activeSelf).Select(t => t.text));
        Assert.True(UI.timerObject.activeSelf);
        Assert.Equal("60 sec", UI.timer.text);
    }

    [Fact]
    public void Play_on_the_level_panel_loads_gameplay()
    {
        StartGame();
        Click("UI_Manager.easyMediumHardBtnClicked", "easy");
        // This Play button takes no level number; the level it loads is levels[0], which the game
        // then holds as targetType.
        Click("UI_Manager.playBtnClicked_level");
        Assert.True(UI.loading_panel.activeSelf);
        Frames(3);

        Assert.True(UI.gamePlay_panel.activeSelf && UI.target_Panel.activeSelf);
        Assert.Same(UI.levels[0].GetComponent<Level_Manager>(), Game.targetType);
    }

    [Fact]
    public void Back_closes_the_level_panel_and_main_menu_the_mode_panel()
    {
        StartGame();
        Click("UI_Manager.playBtnClicked_mainMenu");
        Click("UI_Manager.easyMediumHardBtnClicked", "easy");

        // Leaving the level panel opens an interstitial, which shows only in the printed output.
        Assert.Contains("Ad: interstitial opened", Output(() => Click("UI_Manager.backBtnClick_level")));
        Assert.False(UI.level_panel.activeSelf);
        Click("UI_Manager.mainMenuBtnClicked_mode");
        Assert.False(UI.mode_panel.activeSelf);
        Assert.True(UI.mainMenu_panel.activeSelf);
    }

    [Fact]
    public void Rate_us_opens_the_store_page_and_share_plays_the_click()
    {
        StartGame();

        // Only the text up to the app id is matched, so the test does not depend on the id.
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=", Output(() => Click("UI_Manager.rateUsBtnClicked_mainMenu")));
        // Share must print the click sound and nothing else; Trim allows for a trailing line
        // break.
        Assert.Equal("Sound: btnClickSound", Output(() => Click("UI_Manager.shareBtnClicked_mainMenu")).Trim());
    }

    [Fact]
    public void Exit_asks_then_no_closes_and_yes_quits()
    {
        StartGame();
        Click("UI_Manager.exitBtnClicked_mainMenu");
        Assert.True(UI.quit_panel.activeSelf);
        Click("UI_Manager.noBtnClicked_quit");
        Assert.False(UI.quit_panel.activeSelf);
        // The GameTest constructor sets quitRequested to false, so here it can only be true if the
        // yes button asked to quit.
        Assert.False(Application.quitRequested);

        Click("UI_Manager.exitBtnClicked_mainMenu");
        Click("UI_Manager.yesBtnClicked_quit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void Sound_button_mutes_and_unmutes_and_saves_it()
    {
        StartGame();

        // The first press mutes and prints nothing at all. The second unmutes and plays the click.
        // The sprite and the isSound key follow each press.
        Assert.Equal("", Output(() => Click("UI_Manager.soundBtnClicked")));
        Assert.Equal("soundOff", Sound_Manager.instance.soundBtn.image.sprite.name);
        Assert.Equal(0, PlayerPrefs.GetInt("isSound"));
        Assert.Contains("Sound: btnClickSound", Output(() => Click("UI_Manager.soundBtnClicked")));
        Assert.Equal("soundOn", Sound_Manager.instance.soundBtn.image.sprite.name);
        Assert.Equal(1, PlayerPrefs.GetInt("isSound"));
    }

    [Fact]
    public void Reset_game_reloads_the_game_scene()
    {
        StartGame();
        // The old GameManager is kept so that a real reload can be told apart from a panel change.
        // Reloading gives scene index 1 again, a new GameManager, and the mode panel that was
        // opened before is now closed.
        GameManager before = Game;
        Click("UI_Manager.playBtnClicked_mainMenu");
        Click("GameManager.Reset_Game");
        // 0.1 s is six steps at 60 per second.
        Frames(0.1f);

        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.NotSame(before, Game);
        Assert.False(UI.mode_panel.activeSelf);
    }
}
