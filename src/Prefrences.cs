/*
 * Loads saved settings into GameManager's static fields and Sound_Manager in Awake, creating
 * default keys when they are absent. The setters and getters then read and write PlayerPrefs
 * directly. Because Awake fills modeTypeIndex, difficultyTypeIndex, noOfCoins and unlock_level, it
 * must run before code that reads them, and Sound_Manager.instance must already exist when it
 * runs.
 */
using UnityEngine;

public class Prefrences : MonoBehaviour
{

    // Singleton For Prefrences Script
    public static Prefrences instance;

    /// <summary>
    /// Assigned with no duplicate check, so the last Prefrences to wake is the one reached.
    /// </summary>
    void Awake()
    {

        // Singleton For This Script
        instance = this;

        // Initialization Of Preferences Values
        pre_Preferences();

    }


    void pre_Preferences()
    {

        // Sound
        if (PlayerPrefs.HasKey("isSound"))
        {

            // Sound state is applied only if a choice was saved; only the value 1 means on.
            if (PlayerPrefs.GetInt("isSound") == 1)
            {

                Sound_Manager.instance.soundOn();

            }
            else
            {

                Sound_Manager.instance.soundOff();

            }

        }


        // Mode
        if (PlayerPrefs.HasKey("modeTypeIndex"))
        {

            GameManager.modeTypeIndex = PlayerPrefs.GetInt("modeTypeIndex");

        }
        else
        {

            // With no saved key, the index is forced to 0, overwriting any value a static kept
            // from an earlier scene load.
            GameManager.modeTypeIndex = 0;

        }


        // Difficulty
        if (PlayerPrefs.HasKey("difficultyTypeIndex"))
        {

            GameManager.difficultyTypeIndex = PlayerPrefs.GetInt("difficultyTypeIndex");

        }
        else
        {

            GameManager.difficultyTypeIndex = 0;

        }



        // Highest Score
        if (!PlayerPrefs.HasKey("mode_easy_highest_score"))
        {

            // Seeding the keys to 0 keeps the highest-score getters at 0 until a score is saved.
            PlayerPrefs.SetInt("mode_easy_highest_score", 0);

        }

        if (!PlayerPrefs.HasKey("mode_medium_highest_score"))
        {

            PlayerPrefs.SetInt("mode_medium_highest_score", 0);

        }

        if (!PlayerPrefs.HasKey("mode_hard_highest_score"))
        {

            PlayerPrefs.SetInt("mode_hard_highest_score", 0);

        }

        // Remove Ads
        if (!PlayerPrefs.HasKey("Removeads"))
            PlayerPrefs.SetInt("Removeads", 0);


        // Coins
        if (!PlayerPrefs.HasKey("noOfCoins"))
        {

            // On first run, the key is created with 0 and GameManager.noOfCoins keeps its current
            // value.
            PlayerPrefs.SetInt("noOfCoins", 0);

        }
        else
        {

            GameManager.noOfCoins = PlayerPrefs.GetInt("noOfCoins");

        }

        // unlock Levels
        if (!PlayerPrefs.HasKey("unlock_level"))
        {

            // On first run, 1 is saved, matching the initial unlock_level of 1 in GameManager.
            PlayerPrefs.SetInt("unlock_level", 1);

        }
        else
        {

            GameManager.unlock_level = PlayerPrefs.GetInt("unlock_level");

        }

    }


    // Set Preferences

    // SOUND
    public void setSoundPref(bool isSound)
    {

        if (isSound)
        {

            PlayerPrefs.SetInt("isSound", 1);

        }
        else
        {

            PlayerPrefs.SetInt("isSound", 0);

        }

    }


    /// <summary>
    /// Only persists the index; GameManager.modeTypeIndex itself is not changed here.
    /// </summary>
    public void set_modeTypeIndex(int index)
    {

        PlayerPrefs.SetInt("modeTypeIndex", index);

    }

    public void set_difficultyTypeIndex(int index)
    {

        PlayerPrefs.SetInt("difficultyTypeIndex", index);

    }


    public void setEasyModeHighestScore(int score)
    {

        PlayerPrefs.SetInt("mode_easy_highest_score", score);

    }

    public void setMediumModeHighestScore(int score)
    {

        PlayerPrefs.SetInt("mode_medium_highest_score", score);

    }

    public void setHardModeHighestScore(int score)
    {

        PlayerPrefs.SetInt("mode_hard_highest_score", score);

    }



    public int getEasyModeHighestScore()
    {

        return PlayerPrefs.GetInt("mode_easy_highest_score");

    }

    public int getMediumModeHighestScore()
    {

        return PlayerPrefs.GetInt("mode_medium_highest_score");

    }

    public int getHardModeHighestScore()
    {

        return PlayerPrefs.GetInt("mode_hard_highest_score");

    }



    // Remove Ads
    public void purchased_RemoveAds()
    {

        // Stored as 1; pre_Preferences seeds the key with 0.
        PlayerPrefs.SetInt("Removeads", 1);

    }

    public void purchased_unlockAllLevels()
    {

        // Updates the static fields and the saved value together, so Level_Manager then reads
        // scrollBarPosition[19].
        GameManager.unlock_level = 20;
        GameManager.current_level = 20;

        PlayerPrefs.SetInt("unlock_level", 20);

    }


    /// <summary>
    /// GameManager.add_coin calls this on every coin, so the total is saved coin by coin.
    /// </summary>
    public void set_coins(int coin)
    {

        PlayerPrefs.SetInt("noOfCoins", coin);

    }


    /// <summary>
    /// Only saved; GameManager.unlock_level is not changed here.
    /// </summary>
    public void set_UnlockLevel(int level)
    {

        PlayerPrefs.SetInt("unlock_level", level);

    }

}
