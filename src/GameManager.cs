/*
 * Runs the endless swinging run. Each frame it spawns buildings ahead of the player's furthest
 * tapped point, tracks the best distance from the start, counts down the timer, and checks the
 * level target to reach the UI's complete or fail path. A tap or click in the allowed screen area
 * becomes a world point, and a physics raycast decides whether it cuts the active rope, hooks a
 * plane, or anchors on a building through the RuntimeRope singleton. Static fields hold mode,
 * difficulty, level, coin and target state that Prefrences and Power also read or write. The
 * reset, rewarded-video, rocket and umbrella methods put the player's body, physics and spawned
 * clones back into a known state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// MyCamera and endingJoint give the z depth used to turn a screen press into a world point;
    /// endingJoint is moved to that point before a rope is created on a building.
    /// </summary>
    [HideInInspector]
    public GameObject MyCamera, endingJoint;

    /// <summary>
    /// These index into modeType and difficultyType. The next/previous methods cycle them, and
    /// Prefrences loads them from PlayerPrefs in its Awake.
    /// </summary>
    public static int modeTypeIndex, difficultyTypeIndex;
    /// <summary>
    /// Assigned in Awake with no duplicate check, so the last GameManager to wake is the one other
    /// scripts reach.
    /// </summary>
    public static GameManager instance;
    /// <summary>
    /// Touch areas are built in Awake; a press counts if it falls inside either one.
    /// </summary>
    [HideInInspector]
    public Rect playerRect, playerRect2;
    /// <summary>
    /// Gates rope input; isTouch_Enable and isTouch_Disable set it together with isTimerPlayable.
    /// </summary>
    public static bool isPlayerTouchable;

    /// <summary>
    /// cloneParent holds every spawned building, coin and power-up, so resetPlayer can destroy them
    /// as one group.
    /// </summary>
    [HideInInspector]
    public GameObject cloneParent, player;

    /// <summary>
    /// Building prefab pools; setNextBuilding picks one at random from the pool matching
    /// difficultyTypeIndex 0, 1 or 2.
    /// </summary>
    [HideInInspector]
    public GameObject[] easy_buildings, medium_buildings, hard_buildings;

    [HideInInspector]
    public GameObject[] powerUps, coins;

    /// <summary>
    /// The gap between the last building's x and the player's furthest tapped x is what triggers
    /// spawning.
    /// </summary>
    [HideInInspector]
    public Transform lastBuildingTransform, lastPlayerTransform;
    /// <summary>
    /// The player position captured in Start; distance is measured from its x, and resetPlayer
    /// returns the player here.
    /// </summary>
    Vector3 startingPoint;
    /// <summary>
    /// Lead distance in world units. A building spawns once the player's furthest tapped x plus
    /// this value passes the last building; the value is then re-rolled and used as the gap to the
    /// new building.
    /// </summary>
    int addingValue = 5;

    [HideInInspector]
    public GameObject[] backGroundResetFunc;

    /// <summary>
    /// Lets setTimer count down; resetPlayer clears it, and isTouch_Enable sets it again.
    /// </summary>
    public static bool isTimerPlayable;

    /// <summary>
    /// Body parts whose resetValues components are reset before the player is teleported.
    /// </summary>
    [HideInInspector]
    public GameObject[] playerWholeBody;

    /// <summary>
    /// isRewardedShown is inverted, not set, each time a rewarded video completes.
    /// </summary>
    public static bool isGameFail, isGameComplete, isRewardedShown;

    /// <summary>
    /// Level data whose target kind and thresholds drive target_enable, target_checking, the
    /// distance and coin checks, and the time refill.
    /// </summary>
    [HideInInspector]
    public Level_Manager targetType;

    /// <summary>
    /// unlock_level starts at 1 and Level_Manager reads it to lock menu entries; noOfCoins is the
    /// saved coin total.
    /// </summary>
    public static int unlock_level = 1, current_level, noOfCoins;

    [HideInInspector]
    public GameObject rocket, umbrella, gravityHandObject, playerLeftShoulder, playerLegColliderObj, contentOfUnlockLevels;

    /// <summary>
    /// Which parts of the current target are active; target_enable sets them from
    /// targetType.target.
    /// </summary>
    public static bool isTarget_distance, isTarget_time, isTarget_coin;

    /// <summary>
    /// Run progress: target_distance mirrors the best distance, target_coin counts coins picked up
    /// this run, and target_time copies remainingTime.
    /// </summary>
    [HideInInspector]
    public int target_distance, target_coin;
    [HideInInspector]
    public float target_time = 60;
    /// <summary>
    /// Each is set once its threshold is reached and cleared by resetTargetValues.
    /// </summary>
    [HideInInspector]
    public static bool isTarget_distance_done, isTarget_time_done, isTarget_coin_done;

    /// <summary>
    /// lastValue is the best whole-unit distance so far; currentValue is this frame's distance.
    /// </summary>
    int lastValue, currentValue;
    /// <summary>
    /// Counted down by setTimer and shown floored, so 5.7 seconds displays as 5.
    /// </summary>
    public static float remainingTime;

    /// <summary>
    /// Buildings left before the next power-up. It starts at 5 and is then re-rolled to 6 to 9,
    /// because integer Random.Range excludes its upper bound.
    /// </summary>
    int powerUpNextBuilding = 5;
    /// <summary>
    /// Buildings left before the next coin group. It starts at 3 and is then re-rolled to 3 to 5.
    /// </summary>
    int coinNextBuilding = 3;

    [HideInInspector]
    public string[] modeType = new string[] { "Free Mode", "30 Sec", "60 Sec"};
    /// <summary>
    /// The order matches the building pool that setNextBuilding chooses for each index.
    /// </summary>
    [HideInInspector]
    public string[] difficultyType = new string[] { "Easy", "Medium", "Hard" };


    // Awake  Function
    void Awake()
    {

        // Singleton For Game Manager
        instance = this;

        // Player Touch Area
        playerRect = new Rect(0, 0, Screen.width, Screen.height / 5 * 4);
        // On a 1080x1920 screen, playerRect is 1080 wide and 1536 tall from the bottom-left
        // (integer 1920/5 = 384, times 4), and playerRect2 is 900 wide (1080/6 = 180, times 5) and
        // full height. Only the top-right corner, right of 900 and above 1536, lies in neither.
        playerRect2 = new Rect(0, 0, Screen.width / 6 * 5, Screen.height);
    }


    // Use this for initialization
    void Start()
    {

        // Keeping the player kinematic stops gravity and forces from moving it until isKinematic
        // is cleared.
        player.GetComponent<Rigidbody2D>().isKinematic = true;

        // Vector3 is a struct, so this is a copy: later player movement does not shift the
        // distance origin.
        startingPoint = new Vector3(getPlayerBody().transform.position.x,
                                    getPlayerBody().transform.position.y,
                                    getPlayerBody().transform.position.z);


        // Stops the screen dimming or sleeping while this scene runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

    }


    // Update is called once per frame
    void Update()
    {

        // Set Next Building
        setNextBuilding();

        // Get Distance
        getCoverDistance();

        // Set Timer
        setTimer();

        // Check Target
        if ((!isGameFail && UI_Manager.instance.gamePlay_panel.activeSelf) || (!isGameComplete && UI_Manager.instance.gamePlay_panel.activeSelf))
            target_checking();


        // A press counts only on the frame it begins, only while isPlayerTouchable is set, and
        // only inside playerRect or playerRect2; both touch and mouse input are accepted.
        if (((Input.touchCount > 0) && ((Input.GetTouch(0).phase == TouchPhase.Began) && playerRect.Contains(Input.GetTouch(0).position)) && isPlayerTouchable)
            || ((Input.touchCount > 0) && ((Input.GetTouch(0).phase == TouchPhase.Began) && playerRect2.Contains(Input.GetTouch(0).position)) && isPlayerTouchable)
            || Input.GetMouseButtonDown(0) && playerRect.Contains(Input.mousePosition) && isPlayerTouchable
            || Input.GetMouseButtonDown(0) && playerRect2.Contains(Input.mousePosition) && isPlayerTouchable)
        {

            Vector3 MP;

            // When any touch exists, the touch position is used in place of the mouse position.
            if (Input.touchCount > 0)
            {
                MP = Input.GetTouch(0).position;
            }
            else
            {
                MP = Input.mousePosition;
            }

            // Setting z to the camera-to-joint depth makes ScreenToWorldPoint return a point in
            // the joint's plane; with the camera at z -10 and the joint at z 0, this is 10.
            MP.z = endingJoint.transform.position.z - MyCamera.transform.position.z;

            Vector3 place = Camera.main.ScreenToWorldPoint(MP);

            // Physics.Raycast hits only 3D colliders, so the AirPlane and Building tags are
            // matched only on objects that have them.
            Ray testRay = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit;

            if (Physics.Raycast(testRay, out hit))
            {

                // An active rope is cut first, whatever was hit, so a tap while swinging only
                // releases; a new rope needs a later tap.
                if (RuntimeRope.instance.isChainObjectActive())
                {

                    RuntimeRope.instance.Destroy_Chain();
                    RuntimeRope.instance.setPointA();
                    Sound_Manager.instance.play_destroyRope_sound();

                }
                else if (hit.collider.gameObject.tag == "AirPlane")
                {

                    RuntimeRope.instance.setPlane();
                    RuntimeRope.instance.Create_Chain();
                    Sound_Manager.instance.play_createRope_sound();

                }
                else if (hit.collider.gameObject.tag == "Building")
                {

                    endingJoint.transform.position = place;
                    RuntimeRope.instance.Create_Chain();
                    Sound_Manager.instance.play_createRope_sound();

                }

            }

            // lastPlayerTransform only moves forward and only on a tap, so spawning follows the
            // best tapped x rather than the live position.
            if (player.transform.position.x > lastPlayerTransform.position.x)
            {

                lastPlayerTransform.position = player.transform.position;

            }

        }

    }


    /// <summary>
    /// Spawns at most one building per call; because Update calls it every frame, a large lead is
    /// filled over several frames.
    /// </summary>
    void setNextBuilding()
    {

        // The check uses the old addingValue, while placement uses the re-rolled one. For example,
        // with the last building at 20, the best x at 12 and addingValue 10, 22 > 20, so an easy
        // building with a new gap of 9 lands at 29.
        if (lastPlayerTransform.position.x + addingValue > lastBuildingTransform.position.x)
        {

            // If difficultyTypeIndex is outside 0 to 2, no branch runs, newBuilding stays null,
            // and setting its position throws NullReferenceException.
            GameObject newBuilding = null, powerUpObject = null, coinObject = null;

            // Set Building According To Mode
            if (difficultyTypeIndex == 0)
            {

                // easy
                newBuilding = Instantiate(easy_buildings[Random.Range(0, easy_buildings.Length)]);

                // Integer Random.Range excludes the max, so gaps are 8 to 11 on easy, 9 to 12 on
                // medium and 7 to 14 on hard.
                addingValue = Random.Range(8, 12);

            }
            else if (difficultyTypeIndex == 1)
            {

                // medium
                newBuilding = Instantiate(medium_buildings[Random.Range(0, medium_buildings.Length)]);

                addingValue = Random.Range(9, 13);

            }
            else if (difficultyTypeIndex == 2)
            {

                // hard
                newBuilding = Instantiate(hard_buildings[Random.Range(0, hard_buildings.Length)]);

                addingValue = Random.Range(7, 15);

            }


            // Calculate For Coin & PowerUp Spawn
            powerUpNextBuilding--;
            // Both countdowns drop once per building, so power-ups and coins share x positions
            // with building slots.
            coinNextBuilding--;


            // PowerUp
            if (powerUpNextBuilding <= 0)
            {

                powerUpObject = Instantiate(powerUps[Random.Range(0, powerUps.Length)]);

                // Placed at the new building's x; integer Random.Range(-5, 5) gives y from -5 to
                // 4.
                powerUpObject.transform.position = new Vector3(lastBuildingTransform.position.x + addingValue,
                                                               Random.Range(-5, 5),
                                                               0);

                // Parented under cloneParent so resetPlayer removes it.
                powerUpObject.transform.parent = cloneParent.transform;

                powerUpNextBuilding = Random.Range(6, 10);

            }


            // Coin
            if (coinNextBuilding <= 0)
            {

                coinObject = Instantiate(coins[Random.Range(0, coins.Length)]);

                // Coin y comes out from -4 to 0.
                coinObject.transform.position = new Vector3(lastBuildingTransform.position.x + addingValue,
                                                            Random.Range(-4, 1),
                                                            0);

                coinObject.transform.parent = cloneParent.transform;

                coinNextBuilding = Random.Range(3, 6);

            }


            // The fixed y of -5.5 sets every building on the same base line.
            newBuilding.transform.position = new Vector3((lastBuildingTransform.position.x + addingValue), -5.5f, 0);

            newBuilding.transform.parent = cloneParent.transform;

            // The shared marker is moved, not re-pointed at the clone, so the next comparison
            // starts from this building's x.
            lastBuildingTransform.position = newBuilding.transform.position;

        }

    }


    public void Reset_Game()
    {

        // Reloading the scene discards every instance and reruns Awake and Start, but static
        // fields such as coins, indexes and target flags keep their values.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

    }


    public string getModeType()
    {

        // The index comes from PlayerPrefs through Prefrences; a stored value outside the array
        // throws IndexOutOfRangeException here.
        return modeType[modeTypeIndex];

    }

    public string getDifficultyType()
    {

        return difficultyType[difficultyTypeIndex];

    }

    public string getNextModeType()
    {

        // Cycling wraps: with three modes, index 2 goes to 0 and returns "Free Mode". These
        // methods change only the static index and do not write PlayerPrefs.
        if (modeType.Length == (modeTypeIndex + 1))
        {

            modeTypeIndex = 0;

            return modeType[modeTypeIndex];

        }
        else
        {

            modeTypeIndex++;

            return modeType[modeTypeIndex];

        }

    }

    public string getPreviousModeType()
    {

        // Index 0 wraps to Length - 1, which is 2, returning "60 Sec".
        if (modeTypeIndex == 0)
        {

            modeTypeIndex = modeType.Length - 1;

            return modeType[modeTypeIndex];

        }
        else
        {

            modeTypeIndex--;

            return modeType[modeTypeIndex];

        }

    }

    public string getNextDifficultyType()
    {

        // After Hard, the index wraps back to Easy.
        if (difficultyType.Length == (difficultyTypeIndex + 1))
        {

            difficultyTypeIndex = 0;

            return difficultyType[difficultyTypeIndex];

        }
        else
        {

            difficultyTypeIndex++;

            return difficultyType[difficultyTypeIndex];

        }

    }

    public string getPreviousDifficultyType()
    {

        // Before Easy, the index wraps around to Hard.
        if (difficultyTypeIndex == 0)
        {

            difficultyTypeIndex = difficultyType.Length - 1;

            return difficultyType[difficultyTypeIndex];

        }
        else
        {

            difficultyTypeIndex--;

            return difficultyType[difficultyTypeIndex];

        }

    }


    /// <summary>
    /// Touch and timer switch together, so turning off rope input also pauses the countdown.
    /// </summary>
    public void isTouch_Enable()
    {

        isPlayerTouchable = true;

        isTimerPlayable = true;

    }

    public void isTouch_Disable()
    {

        isPlayerTouchable = false;

        isTimerPlayable = false;

    }


    public GameObject getPlayerBody()
    {

        // Return Player Body Object
        return player;

    }


    /// <summary>
    /// Distance is the floored x offset from startingPoint, and only a new best is stored and
    /// shown, so moving backward never lowers it. For example, a start x of 2.0 and a player x of
    /// 14.7 give 12; if lastValue was 10, the UI shows 12, and a distance target of 12 or less sets
    /// isTarget_distance_done. The return value is the best, not this frame's value.
    /// </summary>
    public int getCoverDistance()
    {

        currentValue = Mathf.FloorToInt(getPlayerBody().transform.position.x - startingPoint.x);

        if (lastValue < currentValue)
        {

            lastValue = currentValue;

            UI_Manager.instance.setDistanceText(lastValue);

            if (isTarget_distance)
            {

                target_distance = lastValue;

                // check target
                if (targetType.distance_target <= target_distance)
                {

                    isTarget_distance_done = true;

                }

            }

        }

        return lastValue;

    }


    /// <summary>
    /// Returns the run to its start without reloading the scene. Body parts are reset first, then
    /// the player is made kinematic and placed upright at startingPoint.
    /// </summary>
    public void resetPlayer()
    {

        player_reset_position();

        getPlayerBody().GetComponent<Rigidbody2D>().isKinematic = true;

        player.transform.position = startingPoint;
        player.transform.rotation = Quaternion.identity;

        background_trigger.isTouchToRoad = false;

        if (RuntimeRope.instance.isChainObjectActive())
            RuntimeRope.instance.Destroy_Chain();

        // Moving the building marker back to the start makes spawning begin again just ahead of
        // the player.
        lastBuildingTransform.position = new Vector3(startingPoint.x, -5, startingPoint.z);

        for (int i = 0; i < backGroundResetFunc.Length; i++)
        {

            backGroundResetFunc[i].GetComponent<background_trigger>().resetPosition();

        }


        // Destroy is deferred to the end of the frame, so childCount and indexes stay fixed during
        // the loop and every child is reached.
        for (int i = 0; i < cloneParent.transform.childCount; i++)
        {

            Destroy(cloneParent.transform.GetChild(i).gameObject);

        }

        UI_Manager.instance.setDistanceText(0);

        // Cleared so the next run's distance counts up from zero and the new best check starts
        // fresh.
        lastValue = 0;

        isTimerPlayable = false;
        isGameFail = false;
        isGameComplete = false;

        destroySelf.isResetFirstTime = false;


        // umbrella_disable also changes hand gravity, joint limits and the leg collider, so it
        // runs only when the umbrella is shown.
        if (umbrella.activeSelf)
            umbrella_disable();


        // Reset Target
        resetTargetValues();

    }


    public void show_unlock_all_levels()
    {

        // Turning the object off and on reruns OnEnable handlers on it, such as Level_Manager's,
        // which refreshes the lock icons and scroll position.
        contentOfUnlockLevels.SetActive(false);
        contentOfUnlockLevels.SetActive(true);

    }


    public void resetTargetValues()
    {

        target_distance = 0;
        // Resets to 60 whatever the level's time_target is.
        target_time = 60;
        target_coin = 0;

        isTarget_coin_done = false;
        isTarget_distance_done = false;
        isTarget_time_done = false;

    }


    public void setTimer()
    {

        // Counts down only when the UI reports a timed mode and the timer is playable; using
        // deltaTime keeps the rate independent of frame rate.
        if (UI_Manager.instance.isTimerEnable() && isTimerPlayable)
        {

            remainingTime -= Time.deltaTime;
            UI_Manager.instance.setTimerText(Mathf.FloorToInt(remainingTime));

            if (isTarget_time)
            {

                target_time = remainingTime;

                // Under one second left fails the run (input off, rope cut, player frozen, fail
                // UI) unless the target is Time alone. For a Time target, running out is the goal,
                // and target_checking handles it when target_time reaches 0.
                if (remainingTime < 1 && targetType.target != Target_Type.Time)
                {

                    instance.isTouch_Disable();

                    if (RuntimeRope.instance.isChainObjectActive())
                    {

                        RuntimeRope.instance.Destroy_Chain();

                    }

                    getPlayerBody().GetComponent<Rigidbody2D>().isKinematic = true;
                    UI_Manager.instance.failFunctionCall();

                }

            }

        }

    }



    // --------------------
    // Rewarded Video
    // --------------------

    public void rewardedVideoCompleted()
    {

        // Puts the player back into play at the same x, above the ground, with the fail flag
        // cleared and the gameplay UI shown.
        playerPosition_rewarded();

        gameStatus_rewarded();

        UI_rewarded();

        // The clock is refilled only when a time target ran out; with time_target 60, the player
        // gets 30 more seconds.
        if (isTarget_time && remainingTime < 1)
        {

            target_time = remainingTime = instance.targetType.time_target / 2;

        }

        isRewardedShown = !isRewardedShown;

    }

    void playerPosition_rewarded()
    {

        Vector3 lastPosition = player.transform.position;

        player_reset_position();

        getPlayerBody().GetComponent<Rigidbody2D>().isKinematic = true;

        // The player is placed at y 10 so it drops in from above, at z -1.
        player.transform.position = new Vector3(lastPosition.x, 10, -1);

        player.transform.rotation = Quaternion.identity;

    }

    void player_reset_position()
    {

        // Every element must carry a resetValues component, or GetComponent returns null and the
        // call throws.
        for (int i = 0; i < playerWholeBody.Length; i++)
        {

            playerWholeBody[i].GetComponent<resetValues>().resetPositions();

        }

    }


    void gameStatus_rewarded()
    {

        isGameFail = false;

        background_trigger.isTouchToRoad = false;

    }



    void UI_rewarded()
    {

        // Showing the tap-to-play button lets the player start input again.
        UI_Manager.instance.getTapToPlayBtn().SetActive(true);
        UI_Manager.instance.rewarded_hide();
        UI_Manager.instance.gamePlay_show();

    }



    // -----------------
    // Coin
    // -----------------

    public void add_coin()
    {

        // Every coin raises the total and saves it at once. With a coin target, the UI shows this
        // run's count instead; for example, with coin_target 5, the fifth coin sets target_coin to
        // 5 and isTarget_coin_done.
        noOfCoins++;
        Prefrences.instance.set_coins(noOfCoins);

        if (isTarget_coin)
        {

            target_coin++;

            // check target
            if (targetType.coin_target <= target_coin)
            {

                isTarget_coin_done = true;

            }

            UI_Manager.instance.setCoinText(target_coin);

        }
        else
        {

            UI_Manager.instance.setCoinText(noOfCoins);

        }

    }


    // --------------
    // Rocket
    // --------------
    public GameObject[] getPlayerWholeBody() { return playerWholeBody; }

    public void Rocket_Start()
    {

        // The rope is destroyed before the player is hidden, so no rope stays attached to an
        // inactive body.
        RuntimeRope.instance.Destroy_Chain();

        rocket.transform.position = getPlayerBody().transform.position;

        getPlayerBody().gameObject.SetActive(false);
        rocket.gameObject.SetActive(true);

    }

    public void Rocket_End()
    {

        // This reverses Rocket_Start: parts are reset, the player reappears at the rocket's
        // position, and the umbrella is opened.
        player_reset_position();

        getPlayerBody().transform.position = rocket.transform.position;

        getPlayerBody().gameObject.SetActive(true);
        rocket.gameObject.SetActive(false);


        umbrella_enable();

    }


    // ----------------------
    // Umbrella & Player Component
    // ----------------------

    public void umbrella_disable()
    {

        gravityHandObject.GetComponent<Rigidbody2D>().gravityScale = 0;

        // JointAngleLimits2D is a struct, so it is copied, changed and assigned back for the joint
        // to see the change.
        JointAngleLimits2D ja2D = playerLeftShoulder.GetComponent<HingeJoint2D>().limits;
        ja2D.min = 160;
        ja2D.max = 40;
        playerLeftShoulder.GetComponent<HingeJoint2D>().limits = ja2D;

        // With useLimits false, the limits just written do not constrain the arm, so the shoulder
        // swings freely.
        playerLeftShoulder.GetComponent<HingeJoint2D>().useLimits = false;

        umbrella.SetActive(false);

        // The leg collider is turned back on here; umbrella_enable turns it off.
        playerLegColliderObj.GetComponent<BoxCollider2D>().enabled = true;

    }

    public void umbrella_enable()
    {

        JointAngleLimits2D ja2D = playerLeftShoulder.GetComponent<HingeJoint2D>().limits;
        // Equal min and max of -170 lock the shoulder at one angle while limits are on.
        ja2D.min = ja2D.max = -170;
        playerLeftShoulder.GetComponent<HingeJoint2D>().limits = ja2D;
        playerLeftShoulder.GetComponent<HingeJoint2D>().useLimits = true;

        // A gravity scale of -8 pulls the hand upward at eight times normal gravity.
        gravityHandObject.GetComponent<Rigidbody2D>().gravityScale = -8;

        playerLegColliderObj.GetComponent<BoxCollider2D>().enabled = false;

        umbrella.SetActive(true);

    }

    public bool isUmbrela_active()
    {

        return umbrella.activeSelf;

    }


    // --------------
    // Target
    // --------------
    public void target_enable()
    {

        // All flags are cleared first so a previous level's target kinds do not carry over;
        // Distance_Time_Coin then sets all three.
        isTarget_distance = false;
        isTarget_time = false;
        isTarget_coin = false;

        if (targetType.target == Target_Type.Coin || targetType.target == Target_Type.Distance_Coin
                || targetType.target == Target_Type.Distance_Time_Coin || targetType.target == Target_Type.Time_Coin)
        {

            isTarget_coin = true;

        }

        if (targetType.target == Target_Type.Distance || targetType.target == Target_Type.Distance_Coin
                || targetType.target == Target_Type.Distance_Time || targetType.target == Target_Type.Distance_Time_Coin)
        {

            isTarget_distance = true;

        }

        if (targetType.target == Target_Type.Distance_Time || targetType.target == Target_Type.Distance_Time_Coin
                                                           || targetType.target == Target_Type.Time || targetType.target == Target_Type.Time_Coin)
        {

            isTarget_time = true;

        }

    }

    /// <summary>
    /// Update reaches this each frame while the gameplay panel is active, so completeFunctionCall
    /// can be reached on each frame a condition holds.
    /// </summary>
    public void target_checking()

    {
        if (targetType.target == Target_Type.Coin)
        {

            if (isTarget_coin_done)
                UI_Manager.instance.completeFunctionCall();

        }
        else if (targetType.target == Target_Type.Distance)
        {

            if (isTarget_distance_done)
                UI_Manager.instance.completeFunctionCall();

        }
        else if (targetType.target == Target_Type.Distance_Coin)
        {

            if (isTarget_distance_done && isTarget_coin_done)
                UI_Manager.instance.completeFunctionCall();

        }
        else if (targetType.target == Target_Type.Distance_Time)
        {

            // For combined time targets, target_time > 0 means the other goals were met before the
            // clock ran out; target_time drops only while isTarget_time is set.
            if (isTarget_distance_done && target_time > 0)
                UI_Manager.instance.completeFunctionCall();

        }
        else if (targetType.target == Target_Type.Distance_Time_Coin)
        {

            if (isTarget_distance_done && (target_time > 0) && isTarget_coin_done)
                UI_Manager.instance.completeFunctionCall();

        }
        else if (targetType.target == Target_Type.Time)
        {

            // For a pure Time target, lasting until target_time reaches 0 completes the level.
            if (target_time <= 0)
                UI_Manager.instance.completeFunctionCall();

        }
        else if (targetType.target == Target_Type.Time_Coin)
        {

            if ((target_time > 0) && isTarget_coin_done)
                UI_Manager.instance.completeFunctionCall();

        }

    }

}
