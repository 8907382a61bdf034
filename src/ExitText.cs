using UnityEngine;
using UnityEngine.UI;

public class ExitText : MonoBehaviour {

	Text forthButtonExit;

	// Use this for initialization
	void Start () 
	{
		forthButtonExit = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs every frame so the label changes as soon as the language is switched.
		if (MainData.isRussianTextEnabled == 0) {
			forthButtonExit.text = "Exit";
		} else {
			forthButtonExit.text = "Выход";
		}
	}
}
