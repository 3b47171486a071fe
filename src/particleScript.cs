/*
 * Applies the inspector's sorting layer and order to the particle renderer. After 5 seconds it
 * starts the effect, then alternates Play and Stop every 5 seconds through two methods that
 * schedule each other with Invoke.
 */
using UnityEngine;

public class particleScript : MonoBehaviour
{
    //these two variables to set the sorting layer for current particle system
    public int sortingOrder;
    public string sortingLayerName;


    void Start()
    {

        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortingOrder;
        Invoke("particleSystemStart", 5);
    }

    public void particleSystemStop()
    {
        GetComponent<ParticleSystem>().Stop();
        Invoke("particleSystemStart", 5);
    }

    public void particleSystemStart()
    {
        GetComponent<ParticleSystem>().Play();
        Invoke("particleSystemStop", 5);

    }
}
