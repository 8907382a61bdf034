using UnityEngine;
using UnityEngine.UI;

public class OptionText : MonoBehaviour {
	
	Text secondButtonOption;
	
	// Use this for initialization
	void Start () 
	{
		secondButtonOption = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Refreshed every frame so a language switch applies at once.
		if (MainData.isRussianTextEnabled == 0) {
			secondButtonOption.text = "Options";
		} else {
			secondButtonOption.text = "Настройки";
		}
	}
}
