using UnityEngine;
using UnityEngine.UI;

// This Script Is Attach With All Level

public class Level_Manager : MonoBehaviour
{

    public Target_Type target;

    [HideInInspector]
    public float[] scrollBarPosition;

    public float distance_target, time_target;
    public int coin_target;


    // OnEnable
    void OnEnable()
    {

        // if Its Level Menu
        if (gameObject.name == "content")
        {

            // Set Level Lock & Unlock
            set_level_lock_unlock();

            // Set Scrollbar Position To Current Unlock Level
            gameObject.transform.parent.GetComponent<ScrollRect>().horizontalNormalizedPosition = scrollBarPosition[GameManager.unlock_level - 1];

        }

    }


    void set_level_lock_unlock()
    {

        for (int i = 1; i < transform.childCount; i++)
        {

            if (i + 1 <= GameManager.unlock_level)
            {

                transform.GetChild(i).FindChild("lock").gameObject.SetActive(false);

            }
            else
            {

                transform.GetChild(i).FindChild("lock").gameObject.SetActive(true);

            }

        }

    }

}
