/*
 * Drives coins and power-up pickups, removing each once the player is 30 units past it. Touching
 * the player's body or right leg applies the pickup's effect and destroys it. Within 3 units,
 * coins drift toward the player while Power.isMegnet is set. An object named Rocket carries the
 * player body with it. It speeds up from 5 toward 15 when Power.isRocket turns on and slows back
 * to 5 once the rocket slider falls to half its maximum. Two flags stop each speed ramp from
 * starting twice.
 */
using UnityEngine;
using System.Collections;


public class powerUps_trigger : MonoBehaviour
{
    public SoundType soundType;
    bool isRocketStart;
    bool isRockedEnd;
    int rocketSpeed = 5;

    void OnEnable()
    {

        // reset the rocket state so a retry starts the rocket from the beginning
        if (gameObject.name == "Rocket")
        {

            isRocketStart = false;
            isRockedEnd = false;

            rocketSpeed = 5;
        }

    }
    void Update()
    {

        if (GameManager.instance.getPlayerBody().transform.position.x > transform.position.x + 30)
        {
            Destroy(gameObject);
        }

        if (gameObject.name == "coin")
        {
           
                if (Power.isMegnet)
                {
                    if (Vector2.Distance(GameManager.instance.getPlayerBody().transform.position, transform.position)<3)
                    {
                        // Moves at 20 units per second; MoveTowards stops at the player's position
                        // instead of overshooting it.
                        transform.position = Vector2.MoveTowards(transform.position, GameManager.instance.getPlayerBody().transform.position, Time.deltaTime * 20);
                    }   
                }
               
        }

        if (gameObject.name == "Rocket" && gameObject.activeSelf)
        {

            if (Power.isRocket && !isRocketStart)
            {
                StartCoroutine(startRocket());
                isRocketStart = true;
            }

            // Horizontal motion follows the main camera's axes. The climb uses world space at a
            // quarter of the speed: speed 8 rises 2 units per second.
            transform.Translate(Vector3.right * Time.deltaTime * rocketSpeed, Camera.main.transform);
            transform.Translate(Vector3.up * Time.deltaTime * rocketSpeed / 4, Space.World);
            // The player body's position is overwritten each frame, so it rides the rocket.
            GameManager.instance.getPlayerBody().transform.position = transform.position;

            // Fires when the slider value is at or below half its maximum; with a maximum of 10, a
            // value of 5 triggers the slowdown.
            if (Power.instance.getRocketSlider().maxValue / 2.0f >= Power.instance.getRocketSlider().value && !isRockedEnd)
            {
                StartCoroutine(endRocket());
                isRockedEnd = true;
            }

        }

    }

    IEnumerator startRocket()
    {
        // From 5, ten steps of 0.2 s reach 15 after 2 seconds. The cap only applies if the speed
        // started above 5.
        for (int i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(0.2f);
            rocketSpeed++;
            if (rocketSpeed > 15)
            {
                rocketSpeed = 15;
                break;
            }
        }
    }

    IEnumerator endRocket()
    {
        for (int i = 0; i < 10; i++)
        {
            yield return new WaitForSeconds(0.2f);
            rocketSpeed--;
            if (rocketSpeed < 5)
            {
                rocketSpeed = 5;
                break;
            }
        }

        // Clearing both flags lets the ramp-up start again on a later frame while Power.isRocket
        // is still set.
        isRocketStart = false;
        isRockedEnd = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "body" || other.gameObject.name=="right_leg")
        {
            if (gameObject.tag == "powerUp" || gameObject.tag=="coin")
            {
                if (soundType == SoundType.powerUp)
                {

                    // These names end in "(Clone)", the name Unity gives to instantiated prefab
                    // copies.
                    if (gameObject.name == "Magnet(Clone)")
                    {
                        Power.instance.setMegnetActive();
                    }
                    else if (gameObject.name == "Force(Clone)")
                    {
                        Power.instance.setForceActive();
                    }
                    else if (gameObject.name == "Rocket(Clone)")
                    {
                        Power.instance.setRocketActive();
                        Sound_Manager.instance.play_airCraft_sound();
                    }
                    Sound_Manager.instance.play_powerUps_sound();

                }

                else if (soundType == SoundType.coin)
                {
                    GameManager.instance.add_coin();
                    Sound_Manager.instance.play_coin_sound();
                }

                // Any tagged pickup touched by the player is destroyed, even when its soundType
                // matches neither branch.
                Destroy(gameObject);
            }
        }
    }
}
