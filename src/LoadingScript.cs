/*
 * Fills a loading slider from 10 in steps of 0.3 about every hundredth of a second, then loads the
 * next scene in build order.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScript : MonoBehaviour
{


    public Slider loadingSlider;

    // Start Function
    void Start()
    {

        loading_show();

    }

    // ----------------------------
    // Custome Functions
    // ----------------------------

    // Set Loading UI

    void loading_show()
    {

        loadingSlider.value = 10;

        StartCoroutine(loading());

    }

    // Loading Coroutines
    IEnumerator loading()
    {

        while (true)
        {

            loadingSlider.value += 0.3f;

            yield return new WaitForSeconds(0.01f);

            // Slider clamps its value to maxValue, so this equality is reached even though the
            // steps are fractional; with a maxValue of 100, that takes 300 steps, at least three
            // seconds.
            if (loadingSlider.value == loadingSlider.maxValue)
            {

                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

                break;

            }
        }

    }

}
