/*
 * Every 5 seconds, starting at once, removes the object if it sits more than 15 units below the
 * player. On the first contact with the player, it turns off its own collider, so the pickup
 * triggers only once.
 */
using UnityEngine;

public class DestroyCoins : MonoBehaviour
{
    private void Start()
    {
        InvokeRepeating("destroyThingsIfTheyLowerThanPlayer", 0.0f,5f);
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
       if(gameObject.transform.position.y < GameObject.FindGameObjectWithTag("Player").transform.position.y - 15f)
        {
            Destroy(this.gameObject);
        }
        
       
    }
}
