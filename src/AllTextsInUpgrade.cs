/*
 * Sets the upgrade screen button labels once at Start, in English when the flag is 0 or Russian
 * when it is 1; any other value leaves the scene text in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class AllTextsInUpgrade : MonoBehaviour {
	//Text
	
	public Text upUpgradeText;
	public Text upBuyMaxStaminaButtonText;
	public Text upBuyStaminaButtonText;
	public Text upBuyLiveButtonText;
	public Text upBuySuperJumpButtonText;
	public Text upBuyPowerJumpButtonText;
	public Text upBackButtonText;
	


	// Use this for initialization
	void Start () 
	{
	if(MainData.isRussianTextEnabled == 0)
		{
			upUpgradeText.text = "Upgrade";
			upBuyMaxStaminaButtonText.text = "+cliker";
			// The stamina button shows 10 times MainData.coeficientMultiplyStamina, so a
			// coefficient of 2 reads "(20)".
			upBuyStaminaButtonText.text = "+stamina \n(" + 10 * MainData.coeficientMultiplyStamina + ")";
			upBuyLiveButtonText.text = "+live";
			upBuySuperJumpButtonText.text = "Super Jump!";
			upBuyPowerJumpButtonText.text = "Power Jump!";
			upBackButtonText.text = "Back";
		}
		if(MainData.isRussianTextEnabled == 1)
		{
			upUpgradeText.text = "Улучшения";
			upBuyMaxStaminaButtonText.text = "+кликер";
			upBuyStaminaButtonText.text = "+выносл.\n(" + 10 * MainData.coeficientMultiplyStamina + ")";
			upBuyLiveButtonText.text = "+жизнь";
			upBuySuperJumpButtonText.text ="Супер прыжок!";
			upBuyPowerJumpButtonText.text = "Ускорение!";
			upBackButtonText.text = "Назад";
		}

	}
}
