/*
 * Moves a plane along the main camera's right axis and respawns it 20 to 49 units behind the
 * player, at a random height, depth and speed, once it drifts more than 40 units away
 * horizontally.
 */
using UnityEngine;

public class airPlaneMove : MonoBehaviour
{
    public Transform player;
    public float speedMultiplyer = 3;
    void LateUpdate()
    {
        transform.Translate(Vector3.right * Time.deltaTime * speedMultiplyer,Camera.main.transform);

        if (player.position.x > transform.position.x + 40 || player.position.x + 40 < transform.position.x)
        {
            transform.position = new Vector3(player.transform.position.x - Random.Range(20,50), Random.Range(1, 6), Random.Range(0, 20));
            speedMultiplyer = Random.Range(3, 6);
        }
    }
}
