/*
 * Counts floors: each entry of a Player-tagged collider raises MainData.currentFloor. When the
 * player is above floorWhoGoUp, it is lifted 36.6 units and floorGoUpSetActive is enabled.
 */
using UnityEngine;

public class FloorUpperController : MonoBehaviour
{
    public GameObject floorGoUpSetActive;
    public GameObject floorWhoGoUp;
    public GameObject player;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // The count rises even when the early return below skips the lift.
            MainData.currentFloor++;


            if (floorWhoGoUp.transform.position.y > player.transform.position.y)
            {
                return;
            }

            floorWhoGoUp.transform.localPosition = new Vector3(floorWhoGoUp.transform.localPosition.x, floorWhoGoUp.transform.localPosition.y + 36.6f, floorWhoGoUp.transform.localPosition.z);
            floorGoUpSetActive.SetActive(true);

        }
    }
}
