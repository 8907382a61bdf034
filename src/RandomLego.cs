/*
 * Picks one of eight sprites at random for this object's SpriteRenderer when it starts.
 */
using UnityEngine;

public class RandomLego : MonoBehaviour {

	public Sprite lego1;
	public Sprite lego2;
	public Sprite lego3;
	public Sprite lego4;
	public Sprite lego5;
	public Sprite lego6;
	public Sprite lego7;
	public Sprite lego8;

	// Use this for initialization
	void Start () 
	{
		// The integer overload excludes its maximum, so the result is 1 to 8, matching the cases,
		// which start at 1 rather than 0.
		int randomLego = UnityEngine.Random.Range (1,9);
		
		switch (randomLego) {
		
		case 1:
			gameObject.GetComponent<SpriteRenderer> ().sprite = lego1;
			break;
		
		case 2:
			gameObject.GetComponent<SpriteRenderer> ().sprite = lego2;
			break;

		case 3:
			gameObject.GetComponent<SpriteRenderer> ().sprite = lego3;
			break;
		
		case 4:
			gameObject.GetComponent<SpriteRenderer> ().sprite = lego4;
			break;
		
		case 5:
			gameObject.GetComponent<SpriteRenderer> ().sprite = lego5;
			break;
		
		case 6:
			gameObject.GetComponent<SpriteRenderer> ().sprite = lego6;
			break;
		
		case 7:
			gameObject.GetComponent<SpriteRenderer> ().sprite = lego7;
			break;
		
		case 8:
			gameObject.GetComponent<SpriteRenderer> ().sprite = lego8;
			break;

		}

	}

}
