/*
 * Stores the object's position and rotation in Start and restores them when resetPositions is
 * called. The static instance points at whichever copy ran Start last.
 */
using UnityEngine;

public class resetValues : MonoBehaviour {
    public static resetValues instance;
    Vector3 initialPosition;
    Quaternion initialRotation;

    void Start()
    {
        instance = this;

        //save the current transform in order to reset the game always to this position
        initialPosition = transform.position;
        initialRotation = transform.rotation;
	}

    //this function to reset the game to the initial position
    public void resetPositions()
    {
        transform.position = initialPosition;
        transform.rotation = initialRotation;
    }


}
