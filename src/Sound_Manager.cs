/*
 * Plays the game's one-shot sound effects through the AudioSource on the same GameObject and holds
 * a global sound on/off switch. Awake stores the singleton and caches the components, so other
 * scripts must not use it before Awake has run. soundOn and soundOff mute or unmute the source,
 * swap the button sprite and save the choice through Prefrences. Each play method passes its own
 * fixed volume scale to PlayOneShot, and the length getters return clip durations in seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound_Manager : MonoBehaviour
{

    AudioSource audioSource;
    AudioListener audioListener;

    [HideInInspector]
    public Button soundBtn;
    [HideInInspector]
    public Sprite soundOnSprite, soundOffSprite;

    /// <summary>
    /// Set in Awake, so whichever instance wakes last is the one other scripts reach.
    /// </summary>
    public static Sound_Manager instance = null;

    [HideInInspector]
    public AudioClip btnClickSound, menSound, womenSound, deathSound, ironTouchSound, carBreakSound, airCraftSound, powerUpSound, coinSound, createRopeSound, destroyRopeSound;

    /// <summary>
    /// Static, so it outlives this component across scene loads and starts as on until soundOff
    /// runs.
    /// </summary>
    public static bool isSound = true;

    private void Awake()
    {
        instance = this;

        audioListener = gameObject.GetComponent<AudioListener>();
        audioSource = gameObject.GetComponent<AudioSource>();
    }

    public void soundOn()
    {
        isSound = true;
        // A muted source plays every later PlayOneShot silently, which is how all effects are
        // switched off at once.
        audioSource.mute = false;
        soundBtn.image.sprite = soundOnSprite;
        Prefrences.instance.setSoundPref(isSound);
    }

    public void soundOff()
    {
        isSound = false;
        audioSource.mute = true;
        soundBtn.image.sprite = soundOffSprite;
        Prefrences.instance.setSoundPref(isSound);
    }

    /// <summary>
    /// The second PlayOneShot argument scales this clip's volume relative to the source, so each
    /// effect keeps a fixed loudness, such as 0.3 for the rope sounds.
    /// </summary>
    public void play_Button_sound()
    {
        audioSource.PlayOneShot(btnClickSound, 1.0f);
    }

    public void play_men_sound()
    {
        audioSource.PlayOneShot(menSound, 0.8f);
    }

    public void play_women_sound()
    {
        audioSource.PlayOneShot(womenSound, 0.5f);
    }

    public void play_death_sound()
    {
        audioSource.PlayOneShot(deathSound, 1.0f);
    }

    public void play_ironTouch_sound()
    {
        audioSource.PlayOneShot(ironTouchSound, 0.8f);
    }

    public void play_carBreak_sound()
    {
        audioSource.PlayOneShot(carBreakSound, 0.8f);
    }

    public void play_coin_sound()
    {
        audioSource.PlayOneShot(coinSound, 0.7f);
    }

    public void play_powerUps_sound()
    {
        audioSource.PlayOneShot(powerUpSound, 1.0f);
    }

    public void play_airCraft_sound()
    {
        audioSource.PlayOneShot(airCraftSound, 0.6f);
    }

    public void play_createRope_sound()
    {
        audioSource.PlayOneShot(createRopeSound, 0.3f);
    }

    public void play_destroyRope_sound()
    {
        audioSource.PlayOneShot(destroyRopeSound, 0.3f);
    }

    public float getMenSoundLength()
    {
        return menSound.length;
    }

    public float getWomenSoundLength()
    {
        return womenSound.length;
    }

    public float getIronSoundLength()
    {
        return ironTouchSound.length;
    }

    public float getCarBreakSoundLength()
    {
        return carBreakSound.length;
    }
}
