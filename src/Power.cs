/*
 * Runs three timed power-ups. Activating one refills its countdown, shows its slider and sets its
 * static flag; LateUpdate drains each active timer by frame time, and reaching zero calls the
 * matching deactivate method. Rocket activation and expiry also swap the player for the rocket
 * through GameManager and switch rendering through cameraMove. Start turns the magnet on with a
 * full timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Power : MonoBehaviour
{

    [HideInInspector]
    public Slider slider_megnet, slider_rocket, slider_force;

    public static bool isMegnet, isRocket, isForce;

    float MegnetTime, RocketTime, ForceTime;
    public float setMegnetTime = 10, setRocketTime = 5, setForceTime = 10;

    /// <summary>
    /// Assigned in Awake with no duplicate check, so the last Power to wake is the one reached.
    /// </summary>
    public static Power instance = null;

    void Awake()
    {

        // Singleton For Power Prefab
        instance = this;

    }

    // Use This For Initialization
    void Start()
    {

        // Set Values
        isMegnet = true;

        // The chained assignment sets both the slider range and the current countdown to the
        // configured duration.
        slider_megnet.maxValue = MegnetTime = setMegnetTime;

        slider_rocket.maxValue = RocketTime = setRocketTime;

        slider_force.maxValue = ForceTime = setForceTime;

    }

    void LateUpdate()
    {

        // set Megnet
        if (isMegnet)
        {

            // A timer that drops to zero or below deactivates on the following LateUpdate, one
            // frame later.
            if (MegnetTime > 0)
            {

                MegnetTime -= Time.deltaTime;

                slider_megnet.value = MegnetTime;

            }
            else
            {

                seMegnetDeactive();

            }

        }

        // set Rocket
        if (isRocket)
        {

            if (RocketTime > 0)
            {

                RocketTime -= Time.deltaTime;

                slider_rocket.value = RocketTime;

            }
            else
            {

                setRocketDeactive();

            }

        }

        // set Force
        if (isForce)
        {

            if (ForceTime > 0)
            {

                ForceTime -= Time.deltaTime;

                slider_force.value = ForceTime;

            }
            else
            {

                setForceDeactive();

            }

        }

    }


    public void setMegnetActive()
    {

        // Activating again while already active restarts from full rather than adding time.
        MegnetTime = setMegnetTime;

        slider_megnet.value = MegnetTime;

        slider_megnet.gameObject.SetActive(true);

        isMegnet = true;

    }

    public void setRocketActive()
    {

        RocketTime = setRocketTime;

        slider_rocket.value = RocketTime;

        slider_rocket.gameObject.SetActive(true);

        isRocket = true;


        // Set Prefab Functions
        GameManager.instance.Rocket_Start();
        // GameManager.Rocket_Start cuts the rope and hides the player before cameraMove switches
        // what is rendered.
        cameraMove.instance.Rocket_Render();

    }

    public void setForceActive()
    {

        ForceTime = setForceTime;

        slider_force.value = ForceTime;

        slider_force.gameObject.SetActive(true);

        isForce = true;

    }





    // Set Deactive

    public void seMegnetDeactive()
    {

        isMegnet = false;

        slider_megnet.gameObject.SetActive(false);

    }

    public void setRocketDeactive()
    {

        isRocket = false;

        slider_rocket.gameObject.SetActive(false);


        // Deactive Rocket Power Up
        GameManager.instance.Rocket_End();
        // Rocket_End also opens the umbrella, so rocket mode ends with the umbrella shown.
        cameraMove.instance.Player_Render();

    }

    public void setForceDeactive()
    {

        isForce = false;

        slider_force.gameObject.SetActive(false);

    }


    // Get Remaining Time

    public int getMegnetTime()
    {

        // Floored, so 4.9 seconds reports as 4.
        return Mathf.FloorToInt(MegnetTime);

    }

    public int getRocketTime()
    {

        return Mathf.FloorToInt(RocketTime);

    }

    public int getForceTime()
    {

        return Mathf.FloorToInt(ForceTime);

    }


    // Get Slider
    public Slider getRocketSlider()
    {

        return slider_rocket;

    }

}
