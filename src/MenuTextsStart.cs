using UnityEngine;
using UnityEngine.UI;

public class MenuTextsStart : MonoBehaviour {
	
	Text firtButtonPlay;


	// Use this for initialization
	void Start () 
	{
		firtButtonPlay = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Any value other than 0 shows Russian.
		if (MainData.isRussianTextEnabled == 0) {
			firtButtonPlay.text = "Play";
		} else {
			firtButtonPlay.text = "Начать";
		}
	}
}
