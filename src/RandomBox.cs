/*
 * Gives each box a random one of six sprites when it starts.
 */
using UnityEngine;

public class RandomBox : MonoBehaviour {

	public Sprite box1;
	public Sprite box2;
	public Sprite box3;
	public Sprite box4;
	public Sprite box5;
	public Sprite box6;

	// Use this for initialization
	void Start () 
	{
	// Random.Range with integers excludes the upper bound, so boxNumber is 0 to 5 and each of the
	// six cases is equally likely.
	int boxNumber = UnityEngine.Random.Range (0,6);

		switch (boxNumber) {
		
		case 0:
			gameObject.GetComponent<SpriteRenderer>().sprite = box1;
			break;

		case 1:
			gameObject.GetComponent<SpriteRenderer>().sprite = box2;
			break;

		case 2:
			gameObject.GetComponent<SpriteRenderer>().sprite = box3;
			break;

		case 3:
			gameObject.GetComponent<SpriteRenderer>().sprite = box4;
			break;

		case 4:
			gameObject.GetComponent<SpriteRenderer>().sprite = box5;
			break;

		case 5:
			gameObject.GetComponent<SpriteRenderer>().sprite = box6;
			break;
		
		}

	}

}
