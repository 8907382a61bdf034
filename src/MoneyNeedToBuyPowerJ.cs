/*
 * Each frame, shows the power jump price with a currency suffix while MainData.unlockPowerJump is
 * 0, and a bought label once it is 1; any other flag value leaves the text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyNeedToBuyPowerJ : MonoBehaviour {

	Text moneyToBuyPJ;

	// Use this for initialization
	void Start () 
	{
		moneyToBuyPJ = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(MainData.unlockPowerJump == 0)
		{

		if(MainData.isRussianTextEnabled == 0)
			{
				moneyToBuyPJ.text = string.Empty + MainData.moneyNeedToBuyPowerJump + " c.";
			}else{
			moneyToBuyPJ.text = string.Empty + MainData.moneyNeedToBuyPowerJump + " м.";
		}
		}

		if(MainData.unlockPowerJump == 1)
		{
			if(MainData.isRussianTextEnabled == 0)
			{
				moneyToBuyPJ.text = "boughted";
			}else{
				moneyToBuyPJ.text = "куплено";
			}
		}
	}
}
