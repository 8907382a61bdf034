/*
 * Each frame, keeps the camera 5 units above the player and leaves its x unchanged, at a fixed
 * depth of -20.
 */
using UnityEngine;

public class CameraBehavior : MonoBehaviour
{
    public GameObject player;
       void Update()
    {
        
       transform.position = new Vector3(transform.position.x, player.transform.position.y + 5, -20);
    }
}
