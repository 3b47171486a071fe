using UnityEngine;

public class cameraMove : MonoBehaviour
{

    public static cameraMove instance;

    GameObject target;


    // Awake  Function
    void Awake()
    {

        // Singleton For Camera
        instance = this;

    }


    // Use this for initialization
    void Start()
    {

        Player_Render();

    }


    // Keep The Camera On Its Target
    void LateUpdate()
    {

        transform.position = new Vector3(target.transform.position.x, transform.position.y, transform.position.z);

    }


    public void Rocket_Render()
    {

        target = GameManager.instance.rocket;

    }

    public void Player_Render()
    {

        target = GameManager.instance.getPlayerBody();

    }

}
