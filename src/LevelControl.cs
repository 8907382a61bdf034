/*
 * Manages the play scene's canvases. The scene starts frozen on the new-game canvas; at the end of
 * a run, time eases to a stop and game over is shown. Upgrade progress is written to PlayerPrefs.
 */
using UnityEngine;

public class LevelControl : MonoBehaviour
{
    public GameObject PlayCanvas;
    public GameObject PauseCanvas;
    public GameObject UpdateCanvas;
    public GameObject NewGameCanvas;
    public GameObject GameOverCanvas;
    public GameObject FinalCanvas;

    private float timeSmoth;

    private void Awake()
    {

        GameOverCanvas.SetActive(false);
        UpdateCanvas.SetActive(false);
        PlayCanvas.SetActive(false);
        PauseCanvas.SetActive(false);
        FinalCanvas.SetActive(false);
        NewGameCanvas.SetActive(true);
        Time.timeScale = 0;
    }

    private void Start()
    {
        
    }

    /// <summary>
    /// Each call adds unscaled time / 1.9 to timeSmoth and sets timeScale by SmoothStep from 1 to
    /// 0, so repeated calls ease the game to a halt. At timeSmoth 0.75, after about 1.43 s, the
    /// value would be about 0.16 and is cut to 0.
    /// </summary>
    public void EndRunEndGame()
    {
        MainData.playerIsDead = 1;
        timeSmoth += Time.unscaledDeltaTime / 1.9f;
        Time.timeScale = Mathf.SmoothStep(1, 0, timeSmoth) ;
        if(timeSmoth > 0.75f)
        {
            Time.timeScale = 0;
        }
        CanvasControl.mainMusic.Stop();


       // Coins are weighted 1, 2 and 3, then multiplied by the floor: 4 bronze, 2 silver and 1
       // gold on floor 10 give (4 + 4 + 3) × 10 = 110.
       MainData.coinsSum = (MainData.bronseCoins + MainData.silverCoins*2 + MainData.goldCoins*3 )* MainData.currentFloor;


        if (Time.timeScale == 0)
        {
            PlayCanvas.SetActive(false);
            GameOverCanvas.SetActive(true);

        }
    }
    /// <summary>
    /// Key names must match those MainData.Awake reads, or the values load as zero.
    /// </summary>
    public void SaveData()
    {
        PlayerPrefs.SetFloat("MaxStamina", MainData.maxStamina);
        PlayerPrefs.SetFloat("CoinsCount", MainData.coinsCount);
        PlayerPrefs.SetFloat("EmauntToBuyStamina", MainData.emauntToBuyStanima);
        PlayerPrefs.SetInt("MaxFloor", MainData.maxFloor);
        PlayerPrefs.SetFloat("AmountToBuySuperJump", MainData.amountToBuySuperJump);
        PlayerPrefs.SetFloat("PlusCurentStaminaByClick", MainData.plusCurrentStamina);
        PlayerPrefs.SetFloat("MoneyNeedToBuyCurrentStamina", MainData.moneyNeedToBuyCurStamina);
        PlayerPrefs.SetInt("SuperJumpIsBot", MainData.superJumpIsBot);
        PlayerPrefs.SetInt("MaxLives", MainData.maxLives);
        PlayerPrefs.SetFloat("MoneyNeedToBuyMaxLives", MainData.moneyNeedToBuyLives);
        PlayerPrefs.SetInt("UnlockPowerJump", MainData.unlockPowerJump);
        PlayerPrefs.SetFloat("MoneyNeeToBuyPowerJump", MainData.moneyNeedToBuyPowerJump);

    }
}
