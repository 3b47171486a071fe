/*
 * Removes an obstacle once the player body is more than 30 units to its right and no sound callback
 * of its own is pending (destroying it would cancel that callback). When the player's
 * body or right leg hits it, it plays one reaction sound chosen by its SoundType. Four static
 * flags, shared by every instance, stop each kind of sound from overlapping. A flag is set when
 * its sound starts and cleared by an Invoke callback after the clip length plus two seconds,
 * unless the game has failed by then. The first enabled instance that has a sound clears all four
 * flags once.
 */
using UnityEngine;

public class destroySelf : MonoBehaviour
{
    public SoundType soundType;

    //these bool variables tell whether each sound is currently being played
    public static bool isPlayingMenSound=false;
    public static bool isPlayingWomenSound=false;
    public static bool isPlayingIronSound=false;
    public static bool isPlayingCarSound=false;
    /// <summary>
    /// Set by the first sound-bearing instance to be enabled, so later instances leave the shared
    /// flags alone.
    /// </summary>
    public static bool isResetFirstTime;

    void Update()
    {
        // Example: an obstacle at x = 10 is destroyed on the first frame the player is past x =
        // 40, or, while its own sound callback is pending, on the first frame after that callback.
        if (GameManager.instance.getPlayerBody().transform.position.x > transform.position.x + 30 && !IsInvoking())
        {
            Destroy(gameObject);
        }
    }

    void OnEnable()
    {
        // Objects with SoundType.none never take part in the one-time flag reset.
        if(soundType!=SoundType.none){
            if (!isResetFirstTime)
            {
                isResetFirstTime = true;
                resetStaticSoundValues();
            }
        }
    }

    void resetStaticSoundValues()
    {
        isPlayingCarSound = false;
        isPlayingIronSound = false;
        isPlayingMenSound = false;
        isPlayingWomenSound = false;
    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        // Only colliders named exactly "right_leg" or "body" count; any other contact is ignored.
        if (coll.gameObject.name == "right_leg" || coll.gameObject.name=="body")
        {
            // deathSound, powerUp, coin and none match no case, so they play nothing here.
            switch (soundType)
            {
                case SoundType.menSound:
                    //if this sound is not already playing
                    //then perform the sound and set isPlayingMenSound to true
                    if (!isPlayingMenSound)
                    {

                        isPlayingMenSound = true;
                        Sound_Manager.instance.play_men_sound();
                        // The flag stays set for the clip length plus 2 seconds: a 1.5 s clip
                        // blocks further men sounds for 3.5 s. Invoke finds the callback by its
                        // string name, so the string must match the method name.
                        Invoke("menSoundDone", Sound_Manager.instance.getMenSoundLength() + 2);
                    }
                    break;
                case SoundType.womenSound:
                    if (!isPlayingWomenSound)
                    {

                        isPlayingWomenSound = true;
                        Sound_Manager.instance.play_women_sound();
                        Invoke("womenSoundDone", Sound_Manager.instance.getWomenSoundLength() + 2);
                    }
                    break;

                case SoundType.ironTouchSound:
                    if (!isPlayingIronSound)
                    {

                        isPlayingIronSound = true;
                        Sound_Manager.instance.play_ironTouch_sound();
                        Invoke("ironSoundDone", Sound_Manager.instance.getIronSoundLength() + 2);
                    }
                    break;
                case SoundType.carBreakSound:
                    if (!isPlayingCarSound)
                    {

                        isPlayingCarSound = true;
                        Sound_Manager.instance.play_carBreak_sound();
                        Invoke("carBreakSoundDone", Sound_Manager.instance.getCarBreakSoundLength() + 2);
                    }
                    break;
            }
            

        }
    }

    void menSoundDone()
    {
        // If the game has failed when the timer fires, the flag stays true and this sound stays
        // blocked until the flags are reset.
        if(!GameManager.isGameFail)
        {
             isPlayingMenSound = false;
        }
       
    }
    void womenSoundDone()
    {
        if(!GameManager.isGameFail)
        {
            isPlayingWomenSound = false;

        }
       
    }

    void ironSoundDone()
    {
        if(!GameManager.isGameFail)
        {
             isPlayingIronSound = false;
        }
       
    }
    void carBreakSoundDone()
    {
        if(!GameManager.isGameFail)
        {
            isPlayingCarSound = false;
        }
        
    }
   
}
