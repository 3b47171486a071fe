/*
 * Keeps background and road segments ahead of the player by leapfrogging objects forward, drops
 * random road items, and ends the run when the player's body lands on the road. When the object
 * named body enters a trigger, nextObjectToMove is placed addNextPositionX ahead of this object,
 * or of its parent for collider_trigger objects. Road triggers also spawn four random items under
 * cloneParent at y -3. resetPosition restores the position captured in Start, taken from that same
 * object or parent. A road collision sets the shared isTouchToRoad and GameManager.isGameFail,
 * breaks the rope, disables touch and schedules the fail UI.
 */
using UnityEngine;

public class background_trigger : MonoBehaviour
{
    public static background_trigger instance = null;

    public float addNextPositionX;
    public GameObject nextObjectToMove;
    public GameObject[] roadItems;
    public GameObject cloneParent;

    Vector3 firstPosition;
    private bool isRoadItemTrigger = false;

    public static bool isTouchToRoad = false;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // An object named collider_trigger works for its parent segment, so its reference position
        // is the parent's; any other object uses its own position.
        if (gameObject.name == "collider_trigger")
        {
            firstPosition = new Vector3(transform.parent.position.x, transform.parent.position.y, transform.parent.position.z);
        }
        else
        {
            firstPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        }
    }

    public void resetPosition()
    {
        if (gameObject.name == "collider_trigger")
        {
            transform.parent.position = new Vector3(firstPosition.x, firstPosition.y, firstPosition.z);
        }
        else
        {
            transform.position = new Vector3(firstPosition.x, firstPosition.y, firstPosition.z);
        }

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "body")
        {
            if (gameObject.name == "collider_trigger")
            {
                nextObjectToMove.transform.position = new Vector3(transform.parent.position.x + addNextPositionX, transform.parent.position.y, transform.parent.position.z);
            }
            else
            {
                // This check runs before the move: if the target is still behind, this is a fresh
                // pass and items may spawn, while re-entering after the move leaves the flag set
                // and spawns nothing.
                if (nextObjectToMove.transform.position.x < transform.position.x)
                {
                    isRoadItemTrigger = false;
                }

                nextObjectToMove.transform.position = new Vector3(transform.position.x + addNextPositionX, transform.position.y, transform.position.z);


                if (!isRoadItemTrigger)
                {
                    GameObject itemObj = Instantiate(roadItems[Random.Range(0, roadItems.Length)]);
                    // Integer Random.Range excludes its maximum, so subtracting Random.Range(-18,
                    // -13) puts this item 14 to 18 units past the shifted position; the next three
                    // land 6 to 10 past it, 0 to 4 before it and 10 to 12 before it.
                    itemObj.transform.position = new Vector3(transform.position.x + addNextPositionX - Random.Range(-18, -13), -3, 0);
                    itemObj.transform.parent = cloneParent.transform;
                    itemObj = Instantiate(roadItems[Random.Range(0, roadItems.Length)]);
                    itemObj.transform.position = new Vector3(transform.position.x + addNextPositionX - Random.Range(-10, -5), -3, 0);
                    itemObj.transform.parent = cloneParent.transform;
                    itemObj = Instantiate(roadItems[Random.Range(0, roadItems.Length)]);
                    itemObj.transform.position = new Vector3(transform.position.x + addNextPositionX - Random.Range(0, 5), -3, 0);
                    itemObj.transform.parent = cloneParent.transform;
                    itemObj = Instantiate(roadItems[Random.Range(0, roadItems.Length)]);
                    itemObj.transform.position = new Vector3(transform.position.x + addNextPositionX - Random.Range(10, 13), -3, 0);
                    itemObj.transform.parent = cloneParent.transform;
                    isRoadItemTrigger = true;
                }
            }
        }
    }

    //detect player collision with the road

    private void OnCollisionEnter2D(Collision2D coll)
    {
        // isTouchToRoad is static, so the first qualifying contact on any road instance ends the
        // run and later contacts are ignored.
        if (gameObject.name == "road" && coll.gameObject.name == "body" && !isTouchToRoad)
        {
            // A body whose parent is named Rocket can touch the road without failing.
            if (coll.gameObject.transform.parent.name != "Rocket")
            {
                isTouchToRoad = true;
                RuntimeRope.instance.Destroy_Chain();
                GameManager.instance.isTouch_Disable();
                RuntimeRope.instance.setRightShoulderLimits();
                GameManager.isGameFail = true;
                // Invoke finds the method by its name string, so renaming failFuncCall stops the
                // fail UI from appearing; the fail UI comes 1.5 seconds after contact.
                Invoke("failFuncCall",1.5f);
                Sound_Manager.instance.play_death_sound();

                if (GameManager.instance.isUmbrela_active())
                {
                    GameManager.instance.umbrella_disable();
                }
            }
        }
    }

    void failFuncCall()
    {
        UI_Manager.instance.failFunctionCall();
    }

}
