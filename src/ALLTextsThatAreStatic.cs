/*
 * Fills the start-menu labels once, when the object starts. It uses Russian when
 * MainData.isRussianTextEnabled is 1 and English when it is 0, reading the attempt count, best
 * score and highest floor from MainData. Because it runs only from Start, the labels do not follow
 * a language change made later in the same scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ALLTextsThatAreStatic : MonoBehaviour {

	public Text startMenuButtonNewStart;
	public Text startMenuButtonUpgrade;
	public Text startMenuButtonMenu;
	public Text startMenuShowAttempts;

	public Text missionsText;
	public Text bestScoreText;

	// Use this for initialization
	void Start () {
		changeAllTexts ();
	}

	void changeAllTexts()
	{
		// Each language block picks the next floor goal from MainData.maxFloor: for example 47
		// falls in 40 to 54 and shows the 55 goal. For 100 and above, and below 0, no branch
		// matches and missionsText keeps its scene text.
		if (MainData.isRussianTextEnabled == 1) {
			startMenuButtonNewStart.text = "Новый забег";
			startMenuButtonUpgrade.text = "Улучшения";
			startMenuButtonMenu.text = "В меню";
			startMenuShowAttempts.text = "Всего попыток: "
				+ MainData.howManyTry
				+ " " + "\nЛучший счет: "
				+ MainData.bestScore;

			if (MainData.maxFloor >= 0 && MainData.maxFloor < 40) {
				missionsText.text = "Ближайшая цель:\n Этаж - 40\n Награда: выносливость умножается на 2";
			} else if (MainData.maxFloor > 39 && MainData.maxFloor < 55) {
				missionsText.text = "Ближайшая цель:\n Этаж - 55\n Награда: множитель рекламы - 3";
			} else if (MainData.maxFloor > 54 && MainData.maxFloor < 65) {
				missionsText.text = "Ближайшая цель:\n Этаж - 65\n Награда: выносливость умножается на 2";
			} else if (MainData.maxFloor > 64 && MainData.maxFloor < 75) {
				missionsText.text = "Ближайшая цель:\n Этаж - 75\n Награда: множитель рекламы - 4";
			} else if (MainData.maxFloor > 74 && MainData.maxFloor < 100) {
				missionsText.text = "Последняя цель:\n Этаж - 100";
			}
		}
		// Any value other than 0 or 1 matches neither block, so every label keeps the text set in
		// the scene.
		if (MainData.isRussianTextEnabled == 0) {
			startMenuButtonNewStart.text = "New run";
			startMenuButtonUpgrade.text = "Upgrade";
			startMenuButtonMenu.text = "To menu";
			startMenuShowAttempts.text = "Attempts: "
				+ MainData.howManyTry
					+ " " + "\nBest score: "
					+ MainData.bestScore;

			if (MainData.maxFloor >= 0 && MainData.maxFloor < 40) {
				missionsText.text = "Immediate goal:\n Floor - 40\n Reward: Multiply stamina by 2";
			} else if (MainData.maxFloor > 39 && MainData.maxFloor < 55) {
				missionsText.text = "Immediate goal:\n Floor - 55\n Reward: Multiply ad - 3";
			} else if (MainData.maxFloor > 54 && MainData.maxFloor < 65) {
				missionsText.text = "Immediate goal:\n Floor - 65\n Reward: Multiply stamina by 2";
			} else if (MainData.maxFloor > 64 && MainData.maxFloor < 75) {
				missionsText.text = "Immediate goal:\n Floor - 75\n Reward: Multiply ad - 4";
			} else if (MainData.maxFloor > 74 && MainData.maxFloor < 100) {
				missionsText.text = "Last goal:\n Floor - 100";
			}
		}

	}
}
