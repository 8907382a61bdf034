/*
 * Fills the game-over panel once at Start: the coin totals for the three denominations, the reason
 * the run ended, and the labels for going back and for the ad that multiplies coins by
 * MainData.coificientMultiplyAdvertisment.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverText : MonoBehaviour {

	public Text gameOverText;
	public Text bronceCoinsSum;
	public Text silverCoinsSum;
	public Text goldCoinsSum;
	public Text backButton;
	public Text watchButtonText;
	public Text howManyTimesToMultiply;

	// Use this for initialization
	void Start () 
	{

		bronceCoinsSum.text = "x " + MainData.bronseCoins;
		silverCoinsSum.text = "x " + MainData.silverCoins;
		goldCoinsSum.text = "x " + MainData.goldCoins;


		if (MainData.isRussianTextEnabled == 0) 
		{
			// Stamina is checked before lives, so when both are used up the stamina message wins;
			// when neither is below 1 the title keeps its scene text.
			if(MainData.curentStamina < 1)
			{
				gameOverText.text = "You have no more stamina...";
			}else if(MainData.lives < 1)
			{
				gameOverText.text = "No Lives any more...";
			}
			backButton.text = "To Begin";
			watchButtonText.text = "Watch ad!";
			howManyTimesToMultiply.text = "Multiply coins by " + MainData.coificientMultiplyAdvertisment;
		}

		if (MainData.isRussianTextEnabled == 1) 
		{
			if(MainData.curentStamina < 1)
			{
				gameOverText.text = "У тебя больше нет выносливости...";
			}else if(MainData.lives < 1)
			{
				gameOverText.text = "Жизни кончились...";
			}
			backButton.text = "В начало";
			watchButtonText.text = "Посмотреть рекламу!";
			howManyTimesToMultiply.text = "Умножить монеты на " + MainData.coificientMultiplyAdvertisment;
		}
	}
}
