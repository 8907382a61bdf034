/*
 * Assigns one of three oil sprites at random on Start, since Random.Range(1,4) returns 1, 2 or 3.
 */
using UnityEngine;

public class RandomOil : MonoBehaviour {

	public Sprite Oil1;
	public Sprite Oil2;
	public Sprite Oil3;

	void Start () 
	{
		int randomOil = Random.Range(1,4);

		switch (randomOil) {

		case 1:
			gameObject.GetComponent<SpriteRenderer>().sprite = Oil1;
				break;

		case 2:
			gameObject.GetComponent<SpriteRenderer>().sprite = Oil2;
				break;
		case 3:
			gameObject.GetComponent<SpriteRenderer>().sprite = Oil3;
				break;

		}
		
	}

}
