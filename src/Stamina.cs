/*
 * Drains MainData.curentStamina at a rate that rises with play time, draws it as a green bar in
 * OnGUI and prints its value. It calls LevelControl to end the run when stamina or lives run out.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stamina : MonoBehaviour {

	private Rect staminaRect;
	private Texture2D staminaTexture;

	private Text curStamina;

	private char drob = '/';
	private LevelControl levelC;
	private float coeff = 1f;
	private float midleStamina;

	// Use this for initialization
	void Start () 
	{
		levelC = FindObjectOfType<LevelControl>();
		curStamina = GetComponent<Text>();
		staminaRect = new Rect(Screen.width/10, Screen.height/15, Screen.width/3, Screen.height/40);

		staminaTexture = new Texture2D (1,1);
		staminaTexture.SetPixel (0,0, Color.green);
		staminaTexture.Apply();
		
	}

	void OnGUI()
	{
		float staminaRatio = MainData.curentStamina / MainData.maxStamina ;
		// Full stamina fills 80% of the screen width; for example, a 1000 pixel screen at half
		// stamina gives a 400 pixel bar.
		float barWidth = staminaRatio * Screen.width / 10 * 8;
		staminaRect.width = barWidth;
		GUI.DrawTexture(staminaRect, staminaTexture);

	}

	
	// Update is called once per frame
	void Update () 
	{
		// coeff grows by 1 each second, so after 10 seconds about 11 stamina drains per second and
		// the total drained is near 60.
		coeff = coeff + 1f * Time.deltaTime;
		// Drain pauses only while the player is both stopped and grounded.
		if(MainData.stopPlayer == false || MainData.isGrounded == false)
		{
			
				midleStamina = Time.deltaTime * coeff;
				MainData.curentStamina = MainData.curentStamina - midleStamina;
		}
		if (MainData.isRussianTextEnabled == 0) {
			curStamina.text = "Stamina: " + Mathf.Round (MainData.curentStamina) + drob + MainData.maxStamina;
		}
		if (MainData.isRussianTextEnabled == 1) {
			curStamina.text = "Вынос-ть: " + Mathf.Round (MainData.curentStamina) + drob + MainData.maxStamina;
		}

		if(MainData.curentStamina < 0f)
		{
			// Stamina below zero ends the run first and is then reset to 0 for display.
			levelC.EndRunEndGame();
			MainData.curentStamina = 0;
		}
		if (MainData.lives < 1)
		{
			levelC.EndRunEndGame();
			MainData.lives = 0;
		}
		if (MainData.curentStamina > MainData.maxStamina)
		{
			MainData.curentStamina = MainData.maxStamina;
			
		}
	}

	void StaminaCoeficient()
	{
		if (MainData.currentFloor >= 0)
		{
			coeff = coeff + 1f;
		}
	}

}
