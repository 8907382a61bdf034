/*
 * Turns off its own collider on the first contact with the player. Every 5 seconds it destroys the
 * object once it is more than 30 units below the player, twice the distance used for coins and
 * enemies.
 */
using UnityEngine;

public class DestroyMainFloor : MonoBehaviour
{
    GameObject player;
    // Start is called before the first frame update
   void Start()
    {
        InvokeRepeating("destroyThingsIfTheyLowerThanPlayer", 0.0f, 5f);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        
        if (other.tag == "Player")
        {
            GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    public void destroyThingsIfTheyLowerThanPlayer()
    {
        if (gameObject.transform.position.y < GameObject.FindGameObjectWithTag("Player").transform.position.y - 30f)
        {
            Destroy(this.gameObject);
        }


    }
}
