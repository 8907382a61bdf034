/*
 * Shows the broken lamp sprite on Player contact; the crash sound plays for any entering collider.
 */
using UnityEngine;

public class LampSpriteChange : MonoBehaviour
{
    public Sprite brokenLamp;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = brokenLamp;

        }
        CanvasControl.lampCrahsSound.Play();
    }
}
