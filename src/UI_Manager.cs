/*
 * Drives every menu and in-game panel by switching GameObjects on and off and routes button clicks
 * to GameManager, Sound_Manager, Prefrences, Store and AdsManager, with ad placements called as
 * panels open and close. A level starts from the level buttons through a timed loading coroutine
 * that finally reveals the gameplay and target panels. Fail and complete calls from gameplay
 * choose between the rewarded, fail and complete panels depending on which panels are already
 * open. The selected level, target type, unlock progress and rewarded flag live in GameManager
 * fields that these methods read and write. Awake stores the singleton that other scripts call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI_Manager : MonoBehaviour
{
	[HideInInspector]
	public GameObject mainMenu_panel, mode_panel, loading_panel, quit_panel, tutorial_panel, setting_panel, pause_panel, fail_panel, complete_panel, gamePlay_panel, rewarded_panel, level_panel, target_Panel;

	[HideInInspector]
	public Text modeType, difficultyType;

	[HideInInspector]
	public Slider loadingSlider;

	[HideInInspector]
	public Text distanceCover;

	[HideInInspector]
	public Text timer;

	[HideInInspector]
	public Text coinTxt;

	[HideInInspector]
	public GameObject tapToPlayBtn;

	[HideInInspector]
	public Text distance_txt_fail, time_txt_fail, coin_txt_fail;

	[HideInInspector]
	public Text distance_txt_complete, time_txt_complete, coin_txt_complete;

	[HideInInspector]
	public Text rewardedStatus;

	[HideInInspector]
	public Text[] TargetTxt;

	[HideInInspector]
	public GameObject[] levels;

	[HideInInspector]
	public GameObject distanceObject, timerObject, coinObject;

	//singleton
	public static UI_Manager instance = null;

	private static LoadingType loadingType = LoadingType.menu_gamePlay;
    // Start is called before the first frame update
	private void Awake()
	{
		instance = this;
	}
	void Start()
    {
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.nativeaddLarge();
    }

	public void setDistanceText(int value)
	{
		distanceCover.text = value.ToString();
	}

	public void setCoinText(int value)
	{
		coinTxt.text = value.ToString();
	}

	//MAIN BUTTONS PANEL---------------------------------
	public void playBtnClicked_mainMenu()
	{
		mode_show();
		modeType.text = GameManager.instance.getModeType();
		difficultyType.text = GameManager.instance.getDifficultyType();

        Sound_Manager.instance.play_Button_sound();
    }
	public void rateUsBtnClicked_mainMenu()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
		Sound_Manager.instance.play_Button_sound();
	}
	public void shareBtnClicked_mainMenu()
	{
		Sound_Manager.instance.play_Button_sound();
	}
	public void exitBtnClicked_mainMenu()
	{
        Sound_Manager.instance.play_Button_sound();
        quit_show();
	}

	//SETTING BUTTONS PANEL--------------------------------
	public void soundBtnClicked()
	{
		// The click sound plays after the toggle, so it is heard only when sound has just been
		// turned on, because a muted source plays silently.
		if (Sound_Manager.isSound)
		{
			Sound_Manager.instance.soundOff();
		}
		else if (!Sound_Manager.isSound)
		{
			Sound_Manager.instance.soundOn();
		}

		Sound_Manager.instance.play_Button_sound();
	}

	//MODE BUTTONS PANEL---------------------------------
	public void modeRightBtnClicked_mode()
	{
		// The index is read after getNextModeType returns, so the saved value is whatever that
		// call left in modeTypeIndex.
		modeType.text = GameManager.instance.getNextModeType();
		Prefrences.instance.set_modeTypeIndex(GameManager.modeTypeIndex);
        Sound_Manager.instance.play_Button_sound();
    }
	public void modeLeftBtnClicked_mode()
	{
		modeType.text = GameManager.instance.getPreviousModeType();
		Prefrences.instance.set_modeTypeIndex(GameManager.modeTypeIndex);
        Sound_Manager.instance.play_Button_sound();
    }
	public void difficultyRightBtnClicked_mode()
	{
		difficultyType.text = GameManager.instance.getNextDifficultyType();
		Prefrences.instance.set_difficultyTypeIndex(GameManager.difficultyTypeIndex);
        Sound_Manager.instance.play_Button_sound();
    }
	public void difficultyLeftBtnClicked_mode()
	{
		difficultyType.text = GameManager.instance.getPreviousDifficultyType();
		Prefrences.instance.set_difficultyTypeIndex(GameManager.difficultyTypeIndex);
        Sound_Manager.instance.play_Button_sound();
    }

	public void easyMediumHardBtnClicked(string diff)
	{
		// Only "easy", "medium" and "hard" are handled, mapping to indices 0, 1 and 2; any other
		// string does nothing, not even the click sound.
		switch (diff)
		{
			case "easy":
				GameManager.difficultyTypeIndex = 0;
				Sound_Manager.instance.play_Button_sound();
                level_show();
                break;
			case "medium":
				GameManager.difficultyTypeIndex = 1;
				Sound_Manager.instance.play_Button_sound();
                level_show();
                break;
			case "hard":
				GameManager.difficultyTypeIndex = 2;
				Sound_Manager.instance.play_Button_sound();
                level_show();
                break;
		}
	}

	/// <summary>
	/// Starts play with whatever targetType GameManager already holds; unlike
	/// levelsBtnClicked_level it neither picks a level nor resets the gameplay UI.
	/// </summary>
	public void playBtnClicked_level()
	{
        mainMenu_hide();
		mode_hide();
		level_hide();
        loading_show(LoadingType.menu_gamePlay);

		Sound_Manager.instance.play_Button_sound();
	}
    public void backBtnClick_level()
    {
        level_hide();
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.Level_Back_Press_Ads();

    }
	public void levelsBtnClicked_level(int level)
	{
		// Levels are numbered from 1: a number above unlock_level does nothing, and level 1 maps
		// to levels[0].
		if (GameManager.unlock_level >= level)
		{
			mainMenu_hide();
			mode_hide();
			level_hide();
            loading_show(LoadingType.menu_gamePlay);

            Sound_Manager.instance.play_Button_sound();

			// targetType must be set before resetGamePlayUI, which reads it to fill the timer and
			// the target texts.
			GameManager.instance.targetType = levels[level - 1].GetComponent<Level_Manager>();

			resetGamePlayUI();
			GameManager.instance.target_enable();

			GameManager.current_level = level;
			// Clearing the flag makes the first fail in this level offer the rewarded panel
			// instead of the fail panel.
			GameManager.isRewardedShown = false;
		}
	}

	//MODE PANEL BUTTONS
	public void mainMenuBtnClicked_mode()
	{
		mode_hide();

		Sound_Manager.instance.play_Button_sound();
       AdsManager.Instance.nativeaddLarge();

    }

	//QUIT PANEL BUTTONS
	public void yesBtnClicked_quit()
	{
		Sound_Manager.instance.play_Button_sound();
		Application.Quit();

	}
	public void noBtnClicked_quit()
	{
		quit_hide();

		Sound_Manager.instance.play_Button_sound();
	}

	//PAUSE BUTTONS PANEL
	public void resumeBtnClicked_pause()
	{
		pause_hide();
		gamePlay_show();

		GameManager.instance.isTouch_Enable();
		// Reverses pause_show: touch is enabled again and the body leaves kinematic mode, so
		// physics moves it again.
		GameManager.instance.getPlayerBody().GetComponent<Rigidbody2D>().isKinematic = false;

		Sound_Manager.instance.play_Button_sound();
	}

	public void restartBtnClicked_pause()
	{
		pause_hide();
		gamePlay_show();
		target_show();

		Sound_Manager.instance.play_Button_sound();

		// The player is reset first, then the counters and timer are refilled from the current
		// targetType.
		GameManager.instance.resetPlayer();
		resetGamePlayUI();
	}

	public void mainMenuBtnClicked_pause()
	{
		gamePlay_hide();
		pause_hide();
		loading_show(LoadingType.pause_menu);

		GameManager.instance.resetPlayer();

		Sound_Manager.instance.play_Button_sound();
	}

	//restartFunctionCall redirection
	public void retryBtnClicked_fail()
	{
		// Hides whichever of the fail or complete panels is open, so one method serves both before
		// the same level restarts.
		if (fail_panel.activeSelf)
		{
			fail_hide();
		}
		if (complete_panel.activeSelf)
		{
			complete_hide();
		}
		gamePlay_show();
		target_show();

		GameManager.instance.resetPlayer();

		Sound_Manager.instance.play_Button_sound();

		resetGamePlayUI();
	}

	//mainMenu redirection
	public void mainMenuBtnClicked_fail()
	{
		if (gamePlay_panel.activeSelf)
		{
			gamePlay_hide();
		}
		if (fail_panel.activeSelf)
		{
            fail_hide();
        }
		if (complete_panel.activeSelf)
		{
            complete_hide();
        }

		// With fail_menu the loading coroutine ends by showing only the main menu panel.
		loading_show(LoadingType.fail_menu);

		GameManager.instance.resetPlayer();

		Sound_Manager.instance.play_Button_sound();

		GameManager.instance.resetPlayer();
	}

	public void nextBtnClicked_complete()
	{
		if (gamePlay_panel.activeSelf)
		{
			gamePlay_hide();
		}
		if (fail_panel.activeSelf)
		{
			fail_hide();
		}
		if (complete_panel.activeSelf)
		{
			complete_hide();
		}

		// Opens level selection directly, with the main menu and mode panels beneath it, without a
		// loading screen.
		mainMenu_show();
		mode_show();
		level_show();
		GameManager.instance.resetPlayer();

		Sound_Manager.instance.play_Button_sound();

		GameManager.instance.resetPlayer();
	}

	public void failFunctionCall()
	{
		// Ignored while the complete or pause panel is open, so a fail reported after completing
		// or while paused does not replace that panel.
		if (!complete_panel.activeSelf && !pause_panel.activeSelf)
		{
			// With the flag clear the rewarded panel is offered; with it set the fail panel shows
			// and the flag is cleared, so the next fail offers the rewarded panel again.
			if (!GameManager.isRewardedShown)
			{
				rewarded_show();
			}
			else
			{
                fail_show();
                if (GameManager.isRewardedShown)
				{
					GameManager.isRewardedShown = !GameManager.isRewardedShown;
				}
			}
			gamePlay_hide();
		}
	}

	public void completeFunctionCall()
	{
		// Uses the same guard as failFunctionCall, so a completion cannot replace an open fail or
		// pause panel.
		if (!fail_panel.activeSelf && !pause_panel.activeSelf)
		{
			gamePlay_hide();
            // Freezing the body and destroying the rope stops all movement behind the complete
            // panel.
            GameManager.instance.getPlayerBody().GetComponent<Rigidbody2D>().isKinematic = true;
            RuntimeRope.instance.Destroy_Chain();
            complete_show();

			// Progress advances only when the highest unlocked level is beaten: with unlock_level
			// 3, finishing level 3 saves 4, while finishing level 2 changes nothing.
			if (GameManager.current_level == GameManager.unlock_level)
			{
				GameManager.unlock_level += 1;
				Prefrences.instance.set_UnlockLevel(GameManager.unlock_level);
			}
		}
	}

	//GAMEPLAY BUTTONS-----------
	public void pauseBtnClicked_gamePlay()
	{
		gamePlay_hide();
		pause_show();

		Sound_Manager.instance.play_Button_sound();
	}

	public void tapToGamePlayBtnClicked_gamePlay(GameObject self)
	{
		// self is the tap-to-play button, hidden so it cannot be pressed again; play begins once
		// touch is enabled and the kinematic freeze is released.
		self.SetActive(false);
		GameManager.instance.isTouch_Enable();
        GameManager.instance.getPlayerBody().GetComponent<Rigidbody2D>().isKinematic = false;

    }

	//REWARDED BUTTONS----------------
	public void showRewardedVideoBtnClicked_rewarded()
	{
		// The rewarded panel stays open here and is not hidden by this method.
		RewardedVideo_Admob.instance.Reward_Video_Show();
	}

	public void noThanksBtnClicked_rewarded()
	{
		rewarded_hide();
		fail_show();
	}
	//set Target txt

	public void setTargetTxt(string s1)
	{
		// Each overload fills and shows as many target lines as it has arguments and hides the
		// rest, so TargetTxt needs at least three entries.
		TargetTxt[0].text = s1;
		TargetTxt[0].gameObject.SetActive(true);
		TargetTxt[1].gameObject.SetActive(false);
		TargetTxt[2].gameObject.SetActive(false);
	}
	public void setTargetTxt(string s1, string s2)
	{
		TargetTxt[0].text = s1;
		TargetTxt[1].text = s2;
		TargetTxt[0].gameObject.SetActive(true);
		TargetTxt[1].gameObject.SetActive(true);
		TargetTxt[2].gameObject.SetActive(false);
	}
	public void setTargetTxt(string s1, string s2, string s3)
	{
		TargetTxt[0].text = s1;
		TargetTxt[1].text = s2;
		TargetTxt[2].text = s3;
		TargetTxt[0].gameObject.SetActive(true);
		TargetTxt[1].gameObject.SetActive(true);
		TargetTxt[2].gameObject.SetActive(true);
	}

    public void unlockAllLevelBtnClicked()
    {
        Sound_Manager.instance.play_Button_sound();

        // All levels are saved as unlocked only when BuyProduct returns true.
        if (Store.instance.BuyProduct("unlock_all_levels"))
        {
            Prefrences.instance.purchased_unlockAllLevels();
            GameManager.instance.show_unlock_all_levels();
        }
    }

    //SUB FUNCTION CALLS
    private void resetGamePlayUI()
	{
		setCoinText(0);
		setDistanceText(0);
		// The countdown exists only for target types that include time, and it starts from
		// time_target floored, so 45.9 shows as 45 sec.
		if (GameManager.instance.targetType.target == Target_Type.Distance_Time || GameManager.instance.targetType.target == Target_Type.Distance_Time_Coin ||
			GameManager.instance.targetType.target == Target_Type.Time || GameManager.instance.targetType.target == Target_Type.Time_Coin)
		{
			setTimerText(Mathf.FloorToInt(GameManager.instance.targetType.time_target));
			// remainingTime keeps the unfloored value, so the shown whole seconds can trail the
			// stored value by less than one second.
			GameManager.remainingTime = GameManager.instance.targetType.time_target;
            instance.timerObj_Show();
		}
		else
		{
            instance.timerObj_Hide();
		}
		setTargetTextAll();
	}
	private void setTargetTextAll()
	{
		// A Target_Type value not listed here leaves the target texts as they were.
		switch (GameManager.instance.targetType.target)
		{
			case Target_Type.Coin:
				setTargetTxt("Get " + GameManager.instance.targetType.coin_target + " Coins");
				break;
			case Target_Type.Distance:
				setTargetTxt("Cover " + GameManager.instance.targetType.distance_target + " Distance");
				break;
			case Target_Type.Distance_Coin:
				setTargetTxt("Cover " + GameManager.instance.targetType.distance_target + " Distance", "Get " + GameManager.instance.targetType.coin_target + " Coins");
				break;
			case Target_Type.Distance_Time:
				setTargetTxt("Cover " + GameManager.instance.targetType.distance_target + " Distance", "Time " + GameManager.instance.targetType.time_target + " Seconds");
				break;
			case Target_Type.Distance_Time_Coin:
				setTargetTxt("Cover " + GameManager.instance.targetType.distance_target + " Distance", "Time " + GameManager.instance.targetType.time_target + " Seconds", "Get " + GameManager.instance.targetType.coin_target + " Coins");
				break;
			case Target_Type.Time:
				setTargetTxt("Time " + GameManager.instance.targetType.time_target + " Seconds");
				break;
			case Target_Type.Time_Coin:
				setTargetTxt("Time " + GameManager.instance.targetType.time_target + " Seconds", "Get " + GameManager.instance.targetType.coin_target + " Coins");
				break;
		}
	}
	//SHOW HIDE Pannels ---------------------------------------------------------------------

	//1 main_menu
	private void mainMenu_show()
	{
		mainMenu_panel.SetActive(true);
	}
	private void mainMenu_hide()
	{
		mainMenu_panel.SetActive(false);
	}

	//2 mode panels
	private void mode_show()
	{
		mode_panel.SetActive(true);
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.ShowBannerAtTop();
    }
	private void mode_hide()
	{
		mode_panel.SetActive(false);
	}

	//3 loading panels
	private void loading_show(LoadingType loadingType)
	{
		// The slider restarts at 10 on every show, so each loading climb begins from there
		// whatever the last load reached.
		loadingSlider.value = 10f;
		loading_panel.SetActive(true);
		// The coroutine, not this method, hides the loading panel and opens the next panels when
		// the bar is full.
		StartCoroutine(loading(loadingType));
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.ShowInterstitial();
    }
	private void loading_hide()
	{
		loading_panel.SetActive(false);
    }
	//4 quit panels
	private void quit_show()
	{
		quit_panel.SetActive(true);
        AdsManager.Instance.Quit_Press_Ads();
    }
	private void quit_hide()
	{
		quit_panel.SetActive(false);
    }
	//tutorial_panel
	private void tutotial_show()
	{
		tutorial_panel.SetActive(true);
	}
	private void tutorial_hide()
	{
		tutorial_panel.SetActive(false);
	}

	//5 setting panel
	private void setting_show()
	{
		setting_panel.SetActive(true);
	}
	private void setting_hide()
	{
		setting_panel.SetActive(false);
	}

	//6 pause panel
	private void pause_show()
	{
		// Pausing is refused once the game has failed; otherwise touch is disabled and the body
		// made kinematic, so it freezes in place.
		if (!GameManager.isGameFail)
		{
			pause_panel.SetActive(true);
			GameManager.instance.isTouch_Disable();
			GameManager.instance.getPlayerBody().GetComponent<Rigidbody2D>().isKinematic = true;
            AdsManager.Instance.HideBanner();
            AdsManager.Instance.ShowBannerAtTop();
            AdsManager.Instance.nativeaddLarge();
            AdsManager.Instance.Game_Pause_Ads();

        }
    }
	private void pause_hide()
	{
		pause_panel.SetActive(false);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.Nativealargedestroy();
    }

	//7 fail panels
	private void fail_show()
	{
		// The texts are filled from GameManager's target state before the panel is switched on.
		setFailPanelText();
		fail_panel.SetActive(true);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.Level_Fail_Ads();
    }
	private void fail_hide()
	{
		fail_panel.SetActive(false);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.Nativealargedestroy();
    }

	//8 gameplay panels
	public void gamePlay_show()
	{
		gamePlay_panel.SetActive(true);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.Nativealargedestroy();
    }
    private void gamePlay_hide()
	{
		gamePlay_panel.SetActive(false);
	}

	//9 rewarded panels
	private void rewarded_show()
	{
		rewarded_panel.SetActive(true);
		// Clears any status text left over from an earlier rewarded attempt.
		setRewardedStatus(string.Empty);
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.nativeaddLarge();
    }
	public void rewarded_hide()
	{
		rewarded_panel.SetActive(false);
	}

	//10 select level panel
	public void level_show()
	{
		level_panel.SetActive(true);
        AdsManager.Instance.Nativealargedestroy();
    }
	public void level_hide()
	{
		level_panel.SetActive(false);
	}

	//11 target panel
	public void target_show()
	{
		target_Panel.SetActive(true);
	}
	public void target_hide()
	{
		target_Panel.SetActive(false);
	}
	//13 complete panel
	public void complete_show()
	{
		setCompletePanelText();
		complete_panel.SetActive(true);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.ShowBannerAtTop();
        AdsManager.Instance.nativeaddLarge();
        AdsManager.Instance.Level_Complete_Ads();
    }
    public void complete_hide()
	{
		complete_panel.SetActive(false);
        AdsManager.Instance.HideBanner();
        AdsManager.Instance.Nativealargedestroy();
    }

	//loading enabling
	IEnumerator loading(LoadingType loadingType)
	{
		while (true)
		{
			// Slider clamps value to maxValue, so repeated steps of 0.6 end exactly on maxValue
			// and the equality test stops the loop; with a maxValue of 100 this takes about 150
			// steps from 10, each waiting at least 0.01 seconds.
			loadingSlider.value += 0.6f;
			yield return new WaitForSeconds(0.01f);
			if (loadingSlider.value == loadingSlider.maxValue)
			{
				// The loading type decides what appears next: the gameplay panel with its target
				// panel, or the main menu, with complete_menu also opening mode and level
				// selection.
				if (loadingType == LoadingType.menu_gamePlay)
				{
					loading_hide();
					gamePlay_show();
					target_show();
				}
				else if (loadingType == LoadingType.pause_menu)
				{
					loading_hide();
					mainMenu_show();
				}
				else if (loadingType == LoadingType.fail_menu)
				{
					loading_hide();
					mainMenu_show();
				}
				else if (loadingType == LoadingType.complete_menu)
				{
					loading_hide();
					mainMenu_show();
					mode_show();
					level_show();
				}
				break;
			}
		}
	}

	//function retunring and changes properties

	public GameObject getTapToPlayBtn()
	{
		return tapToPlayBtn;
	}

	public void setFailPanelText()
	{
		// Each line shows only if that target kind is active; a met target reads 0 in green, an
		// unmet one shows the shortfall in red.
		if (GameManager.isTarget_distance)
		{
			if (GameManager.isTarget_distance_done)
			{
				distance_txt_fail.text = "Remaining Distance : 0 M";
				distance_txt_fail.color = Color.green;
			}
			else
			{
				// The distance target is floored before the covered distance is subtracted: a
				// target of 120.7 with target_distance 85 shows 35 M.
				distance_txt_fail.text = "Remaining Distance : " + (Mathf.FloorToInt(GameManager.instance.targetType.distance_target) - GameManager.instance.target_distance) + " M";
				distance_txt_fail.color = Color.red;
			}
			distance_txt_fail.gameObject.SetActive(true);
		}
		else
		{
			distance_txt_fail.gameObject.SetActive(false);
		}

		if (GameManager.isTarget_time)
		{
			// Always green; a 60 second target with target_time 42.3 shows floor(17.7), which is
			// 17 Sec.
			time_txt_fail.text = "Remaining Time : " + Mathf.FloorToInt(GameManager.instance.targetType.time_target - GameManager.instance.target_time) + " Sec";
			time_txt_fail.color = Color.green;
			time_txt_fail.gameObject.SetActive(true);
		}
		else
		{
			time_txt_fail.gameObject.SetActive(false);
		}

		if (GameManager.isTarget_coin)
		{
			if (GameManager.isTarget_coin_done)
			{
				coin_txt_fail.color = Color.green;
				coin_txt_fail.text = "Remaining Coin : 0";
			}
			else
			{
				// The shortfall is coin_target minus target_coin, so a target of 10 with
				// target_coin 7 shows 3.
				coin_txt_fail.text = "Remaining Coin : " + (GameManager.instance.targetType.coin_target - GameManager.instance.target_coin);
				coin_txt_fail.color = Color.red;
			}
			coin_txt_fail.gameObject.SetActive(true);

		}
		else
		{
			coin_txt_fail.gameObject.SetActive(false);
		}
	}

	public void setCompletePanelText()
	{
		if (GameManager.isTarget_distance)
		{
			// The complete panel reports the target values themselves rather than the amounts
			// actually reached.
			distance_txt_complete.text = "Distance Completed : " + Mathf.FloorToInt(GameManager.instance.targetType.distance_target) + " M";
			distance_txt_complete.gameObject.SetActive(true);
		}
		else
		{
			distance_txt_complete.gameObject.SetActive(false);
		}

		if (GameManager.isTarget_time)
		{
			time_txt_complete.text = "Remaining Time : " + Mathf.FloorToInt(GameManager.instance.targetType.time_target - GameManager.instance.target_time) + " Sec";
			time_txt_complete.gameObject.SetActive(true);
		}
		else
		{
			time_txt_complete.gameObject.SetActive(false);
		}

		if (GameManager.isTarget_coin)
		{
			coin_txt_complete.text = "Coins Collected : " + GameManager.instance.targetType.coin_target;
			coin_txt_complete.gameObject.SetActive(true);
		}
		else
		{
			coin_txt_complete.gameObject.SetActive(false);
		}
	}

	public void setTimerText(int time)
	{
		timer.text = time + " sec";
	}
	public bool isTimerEnable()
	{
		// True only while the timer display is on, which resetGamePlayUI arranges for timed
		// targets alone.
		return timerObject.activeSelf;
	}

	public void setRewardedStatus(string status)
	{
		rewardedStatus.text = status;
	}

    public void timerObj_Show()
    {
        timerObject.SetActive(true);
    }
    public void timerObj_Hide()
    {
        timerObject.SetActive(false);
    }
    public void distanceObj_Show()
    {
        distanceObject.SetActive(true);
    }
    public void distanceObj_Hide()
    {
        distanceObject.SetActive(false);
    }
    public void coinObj_Show()
    {
        coinObject.SetActive(true);
    }
    public void coinObj_Hide()
    {
        coinObject.SetActive(false);
    }
}
