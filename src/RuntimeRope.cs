/*
 * Builds and removes a chain of hinged links between an anchor, point A, and the player's right
 * hand. Start sets point A to GameManager's endingJoint, so GameManager.instance must exist by
 * then, and setPlane switches it to the airplane. Create_Chain reads point A when it is called.
 * Destroy_Chain removes the links and the hand's joint together.
 */
using UnityEngine;

public class RuntimeRope : MonoBehaviour
{

    [HideInInspector]
    public GameObject hand, rightShoulder, airPlane;

    public float linkLength = 0.5f;
    public float forcePower = 15;

    public static RuntimeRope instance;

    GameObject pointA, chainObject;
    HingeJoint2D handJoint;


    // Awake  Function
    void Awake()
    {

        // Singleton For Rope
        instance = this;

    }


    // Use this for initialization
    void Start()
    {

        setPointA();

    }


    // --------------------
    // Chain
    // --------------------

    public void Create_Chain()
    {

        chainObject = new GameObject("Chain");

        Vector3 start = pointA.transform.position;
        Vector3 step = hand.transform.position - start;
        // The link count is the distance divided by linkLength, rounded up, with at least one
        // link. For example, 2.2 units gives 5 links 0.44 apart, and a zero distance gives one
        // link at the hand.
        int links = Mathf.Max(1, Mathf.CeilToInt(Vector2.Distance(start, hand.transform.position) / linkLength));
        step = step / links;

        Rigidbody2D previous = pointA.GetComponent<Rigidbody2D>();

        // Links Along The Line, Each Joined To The One Before
        for (int i = 1; i <= links; i++)
        {

            GameObject link = new GameObject("link");
            link.transform.parent = chainObject.transform;
            link.transform.position = start + step * i;

            HingeJoint2D joint = link.AddComponent<HingeJoint2D>();
            // The first link hinges on point A's body and each later one on the link before. Step
            // i ends exactly at the hand.
            joint.connectedBody = previous;

            previous = link.AddComponent<Rigidbody2D>();

        }

        // Hand Hangs On The Last Link
        handJoint = hand.AddComponent<HingeJoint2D>();
        handJoint.connectedBody = previous;


        // Force Power Throws The Player Toward Point A
        if (Power.isForce)
        {

            Rigidbody2D body = GameManager.instance.getPlayerBody().GetComponent<Rigidbody2D>();
            Vector2 toPointA = pointA.transform.position - body.transform.position;
            body.AddForce(toPointA.normalized * forcePower, ForceMode2D.Impulse);

        }

    }

    public void Destroy_Chain()
    {

        // Without a chain this returns at once, so a second call changes nothing.
        if (!isChainObjectActive())
            return;

        Destroy(chainObject);
        Destroy(handJoint);

        chainObject = null;

    }

    public bool isChainObjectActive()
    {

        return chainObject != null;

    }


    // --------------------
    // Point A
    // --------------------

    public void setPointA()
    {

        pointA = GameManager.instance.endingJoint;

    }

    public void setPlane()
    {

        pointA = airPlane;

    }


    // Arm Drops When The Player Dies
    public void setRightShoulderLimits()
    {

        HingeJoint2D shoulderJoint = rightShoulder.GetComponent<HingeJoint2D>();

        JointAngleLimits2D ja2D = shoulderJoint.limits;
        // Setting both limits to 0 pins the shoulder at angle zero.
        ja2D.min = ja2D.max = 0;
        shoulderJoint.limits = ja2D;

        shoulderJoint.useLimits = true;

    }

}
