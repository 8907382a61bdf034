using UnityEngine;
using UnityEngine.UI;

public class MoneyNeedToBuySJ : MonoBehaviour {
	
	Text moneyToBuyPJ;
	
	// Use this for initialization
	void Start () 
	{
		moneyToBuyPJ = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Same layout as the power jump price label, keyed on superJumpIsBot.
		if(MainData.superJumpIsBot == 0)
		{
		if(MainData.isRussianTextEnabled == 0)
			{
				moneyToBuyPJ.text = string.Empty + MainData.amountToBuySuperJump + " c.";
			}else{
				moneyToBuyPJ.text = string.Empty + MainData.amountToBuySuperJump + " м.";
			}
		}
		
		if(MainData.superJumpIsBot == 1)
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
