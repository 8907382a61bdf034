/*
 * Loads the audio flag from PlayerPrefs in Awake, then rewrites the options screen labels every
 * frame so that a language switch shows at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class AllTextInOptions : MonoBehaviour {

	public Text titleText;

	public Text musicText;
	public Text resetText;

	public Text backButtonText;
	// Use this for initialization
	void Awake () 
	{
		MainData.audioIsOn = PlayerPrefs.GetInt ("audioIsOn");
	}
	
	// Update is called once per frame
	void Update () 
	{
		changeTextsInQuestionMenu ();
	}

	public void changeTextsInQuestionMenu()
	{

		// Any value other than 0 takes the Russian branch.
		if (MainData.isRussianTextEnabled == 0) 
		{
			titleText.text = "Options";

			// Both audio states set the same label, here and in the Russian branch, so the text
			// reads the same whether audio is on or off.
			if (MainData.audioIsOn == 1) 
			{
				musicText.text = "Music (on/off)";
			}

			if (MainData.audioIsOn == 0) 
			{
				musicText.text = "Music (on/off)";
			}

			resetText.text = "Reset all dates";

			backButtonText.text = "Back";
		} else {
			titleText.text = "Настройки";
			
			if (MainData.audioIsOn == 1) 
			{
				musicText.text = "Музыка (вкл/выкл)";
			}
			
			if (MainData.audioIsOn == 0) 
			{
				musicText.text = "Музыка (вкл/выкл)";
			}
			
			resetText.text = "Обнулить все данные";
			
			backButtonText.text = "Назад";
				}


	}

}
