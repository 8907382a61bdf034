/*
 * Every 5 seconds, starting at once, destroys the object if it sits more than 15 units below the
 * object tagged Player.
 */
using UnityEngine;


public class DestroyEnemyNotCollider : MonoBehaviour
{
    void Start()
    {
        InvokeRepeating("destroyThingsIfTheyLowerThanPlayer", 0.0f, 5f);
    }
    public void destroyThingsIfTheyLowerThanPlayer()
    {
        if (gameObject.transform.position.y < GameObject.FindGameObjectWithTag("Player").transform.position.y - 15f)
        {
            Destroy(this.gameObject);
        }
    }
}
