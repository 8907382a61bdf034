/*
 * Enables floorUpperSetActive whenever a collider tagged Player enters this trigger.
 */
using UnityEngine;

public class FloorUpTriggerControll : MonoBehaviour
{
    public GameObject floorUpperSetActive;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            floorUpperSetActive.SetActive(true);
        }
    }
}
