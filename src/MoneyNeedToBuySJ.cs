/*
 * Each frame, shows the super jump price from MainData.amountToBuySuperJump with a currency suffix
 * while MainData.superJumpIsBot is 0, and a bought label when it is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyNeedToBuySJ : MonoBehaviour {
	
	Text moneyToBuySJ;
	
	// Use this for initialization
	void Start () 
	{
		moneyToBuySJ = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(MainData.superJumpIsBot == 0)
		{
		if(MainData.isRussianTextEnabled == 0)
			{
				moneyToBuySJ.text = string.Empty + MainData.amountToBuySuperJump + " c.";
			}else{
				moneyToBuySJ.text = string.Empty + MainData.amountToBuySuperJump + " м.";
			}
		}
		
		if(MainData.superJumpIsBot == 1)
		{
			if(MainData.isRussianTextEnabled == 0)
			{
				moneyToBuySJ.text = "boughted";
			}else{
				moneyToBuySJ.text = "куплено";
			}
		}
	}
}
