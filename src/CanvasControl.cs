/*
 * Handles the play scene's canvas buttons and per-frame upkeep, all through static MainData
 * values. Start finds the sounds and LevelControl and initializes Unity Ads. Update works out
 * which upgrades are affordable, tracks the best floor, keeps coin counts from going negative and
 * ends the run at floor 100. A run's reward starts in GoToPause, which computes coinsSum. ViewAdd
 * can multiply it, and GoToNewGameCanvas then banks it and reloads the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/*Данный скрипт включает все функции для кнопок из канваса*/
public class CanvasControl : MonoBehaviour
{
    private LevelControl lContr;
    /// <summary>
    /// These affordability flags are rewritten in every Update and read by the buy methods. The
    /// comparisons are strict, so coins equal to the price are not enough: 1 coin against a price
    /// of 1 gives false.
    /// </summary>
    private bool enoughCoinsToByStanima;
    private bool enoughCoinsToBuySuperJump;
    private bool enoughCoinsToBuyCurrentStamina;
    private bool enoughCoinsToBuyLives;
    private bool enoughCoinsToUnlockPowerJump;
    /// <summary>
    /// Holds 1 while the rewarded ad can still be offered. Start sets it back to 1, so the ad can
    /// be offered once per scene load.
    /// </summary>
    private int canViewAds;
    /// <summary>
    /// These fields are static, so they can be reached without a CanvasControl reference. Each
    /// Start reassigns them by object name, and a missing object makes its GetComponent call throw.
    /// </summary>
    public static AudioSource mainMusic;
    public static AudioSource clickSound;
    public static AudioSource clickSoundCanvas;
    public static AudioSource gameOverMusic;
    public static AudioSource coinsCollectSound;
    public static AudioSource hitSound;
    public static AudioSource pjSound;
    public static AudioSource normalJumpSound;
    public static AudioSource sjSound;
    public static AudioSource lampCrahsSound;
    public Text advertismentText;
    /// <summary>
    /// Tracks the progress of the end-of-run slowdown in FinishGame and starts at 0 in Start.
    /// </summary>
    public float timeSmoth;
    public string gameId = "YOUR_GAME_ID";
    public bool enableTestMode = true;
    void Start()
    {
        canViewAds = 1;
        lContr = FindObjectOfType<LevelControl>();
        mainMusic = GameObject.Find("Cycles").GetComponent<AudioSource>();
        clickSound = GameObject.Find("Click1").GetComponent<AudioSource>();
        clickSoundCanvas = GameObject.Find("Click2").GetComponent<AudioSource>();
        gameOverMusic = GameObject.Find("Gameover1").GetComponent<AudioSource>();
        coinsCollectSound = GameObject.Find("CoinsCollect").GetComponent<AudioSource>();
        hitSound = GameObject.Find("hitSomeThing").GetComponent<AudioSource>();
        pjSound = GameObject.Find("pjSound").GetComponent<AudioSource>();
        normalJumpSound = GameObject.Find("normalJumpSound").GetComponent<AudioSource>();
        sjSound = GameObject.Find("sJSound").GetComponent<AudioSource>();
        lampCrahsSound = GameObject.Find("LampCrash").GetComponent<AudioSource>();
        timeSmoth = 0.0f;
        Advertisement.Initialize(gameId, enableTestMode);
    }
    // Update is called once per frame
    void Update()
    { 
        /*Если денег хватает на покупку рывка - то можно его купить*/
        if (MainData.coinsCount > MainData.emauntToBuyStanima)
        {
            enoughCoinsToByStanima = true;
        }
        else
        {
            enoughCoinsToByStanima = false;
        }
        // maxFloor only ever grows. The bonus thresholds and the mission panel colour are based on
        // it.
        if (MainData.currentFloor > MainData.maxFloor)
        {
            MainData.maxFloor = MainData.currentFloor;
        }
        
        if (MainData.coinsCount > MainData.amountToBuySuperJump)
        {
            enoughCoinsToBuySuperJump = true;
        }
        else
        {
            enoughCoinsToBuySuperJump = false;
        }

        if (MainData.coinsCount > MainData.moneyNeedToBuyCurStamina)
        {
            enoughCoinsToBuyCurrentStamina = true;
        }
        else
        {
            enoughCoinsToBuyCurrentStamina = false;
        }
        if(MainData.coinsCount > MainData.moneyNeedToBuyLives)
        {
            enoughCoinsToBuyLives = true;
        }
        else
        {
            enoughCoinsToBuyLives = false;
        }
        /*просто не даем опуститься количеству монет ниже 0*/
        if (MainData.bronseCoins < 0)
        {
            MainData.bronseCoins = 0;
        }
        if (MainData.silverCoins < 0)
        {
            MainData.silverCoins = 0;
        }
        if (MainData.goldCoins < 0)
        {
            MainData.goldCoins = 0;
        }
        // While the floor stays at 100 or more, this runs every frame, and each call moves the
        // slowdown in FinishGame further along.
        if (MainData.currentFloor >= 100)
        {
            FinishGame();
        }

        if (MainData.coinsCount > MainData.moneyNeedToBuyPowerJump)
        {
            enoughCoinsToUnlockPowerJump = true;
        }
        else
        {
            enoughCoinsToUnlockPowerJump = false;
        }
        // The Space key also ends the run, through the same path.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            FinishGame();
        }
    }

    public void GoToGame()
    {
        // The run count is saved here, and FinishGame compares it with bestScore.
        MainData.howManyTry += 1;
        PlayerPrefs.SetInt("HowManyTry", MainData.howManyTry);
        FindObjectOfType<LevelControl>().NewGameCanvas.SetActive(false);
        FindObjectOfType<LevelControl>().PauseCanvas.SetActive(false);
        FindObjectOfType<LevelControl>().PlayCanvas.SetActive(true);
        // Time is resumed here after GoToUpgrade, GoToPause or FinishGame stopped it.
        Time.timeScale = 1;
        mainMusic.Play();
    }

    public void GoToUpgrade()
    {
        clickSound.Play();
        FindObjectOfType<LevelControl>().NewGameCanvas.SetActive(false);
        FindObjectOfType<LevelControl>().UpdateCanvas.SetActive(true);
        Time.timeScale = 0;
    }

    public void GoToPause()
    {
        clickSound.Play();
        // Coins are weighted bronze 1, silver 2 and gold 3, and the total is multiplied by the
        // current floor. For example, 4 bronze, 2 silver and 1 gold on floor 5 give (4 + 4 + 3) *
        // 5 = 55.
        MainData.coinsSum = (MainData.bronseCoins + MainData.silverCoins * 2 + MainData.goldCoins * 3) * MainData.currentFloor;
        // The reward is saved in case the game is closed here; in memory GoToNewGameCanvas adds it
        // once, so it is taken back after saving.
        MainData.coinsCount = MainData.coinsCount + MainData.coinsSum;
        lContr.SaveData();
        MainData.coinsCount = MainData.coinsCount - MainData.coinsSum;
        FindObjectOfType<LevelControl>().PlayCanvas.SetActive(false);
        FindObjectOfType<LevelControl>().UpdateCanvas.SetActive(false);
        FindObjectOfType<LevelControl>().PauseCanvas.SetActive(true);
        Time.timeScale = 0;
        if (mainMusic.isPlaying)
        {
            mainMusic.Pause();
        }
    }

    public void GoToNewGameCanvas()
    {
        clickSound.Play();
        // Banks coinsSum as GoToPause last set it, possibly multiplied by ViewAdd, then saves and
        // reloads the scene, which starts this component afresh.
        MainData.coinsCount = MainData.coinsCount + MainData.coinsSum;
        lContr.SaveData();
        SceneManager.LoadScene("playScene");
    }

    private void FinishGame()
    {
        // Writes the starting upgrade values to PlayerPrefs. In memory, only stamina and lives are
        // reset, further below.
        PlayerPrefs.SetFloat("MaxStamina", 150);
        PlayerPrefs.SetFloat("CoinsCount", 0f);
        PlayerPrefs.SetFloat("EmauntToBuyStamina", 1f);
        PlayerPrefs.SetInt("MaxFloor", 0);
        PlayerPrefs.SetFloat("AmountToBuySuperJump", 100);
        PlayerPrefs.SetFloat("PlusCurentStaminaByClick", 5f);
        PlayerPrefs.SetFloat("MoneyNeedToBuyCurrentStamina", 1f);
        PlayerPrefs.SetInt("SuperJumpIsBot", 0);
        PlayerPrefs.SetInt("MaxLives", 6);
        PlayerPrefs.SetFloat("MoneyNeedToBuyMaxLives", 10);
        PlayerPrefs.SetInt("UnlockPowerJump", 0);
        PlayerPrefs.SetFloat("MoneyNeeToBuyPowerJump", 100);
        PlayerPrefs.SetInt("HowManyTry", 0);
        PlayerPrefs.SetInt("CoificientMultiplyAdvertisment", 2);
        PlayerPrefs.SetInt("CoeficientMultiplyStamina", 1);
        // A try count lower than bestScore is saved as the new bestScore, so fewer tries count as
        // better.
        if (MainData.bestScore > MainData.howManyTry)
        {
            PlayerPrefs.SetInt("bestScore", MainData.howManyTry);
        }

        MainData.curentStamina = MainData.maxStamina;
        MainData.lives = MainData.maxLives;
        FindObjectOfType<LevelControl>().PlayCanvas.SetActive(false);
        FindObjectOfType<LevelControl>().FinalCanvas.SetActive(true);
        // FinishGame runs every frame once the run is over, so timeSmoth grows by a fifth of the
        // already scaled frame time. SmoothStep then eases timeScale from 1 toward 0: it is 0.5 at
        // timeSmoth 0.5 and about 0.16 at 0.75, after which time is stopped.
        timeSmoth+= Time.deltaTime/5;
        Time.timeScale = Mathf.SmoothStep(1, 0, timeSmoth);
        if (timeSmoth > 0.75f)
        {
            Time.timeScale = 0;
        }
        
    }

    public void GoToMainMenu()
    {
        clickSound.Play();
        FindObjectOfType<LevelControl>().NewGameCanvas.SetActive(false);
        SceneManager.LoadScene("Menu");
    }

    public void plusCurStamina()
    {
        /*если можно плюсовать стамину в текущей сцене - то плюсуем и говорим что мы хватаем текущую стамину*/
        if (MainData.curentStamina + MainData.plusCurrentStamina < MainData.maxStamina)
        {
            MainData.curentStamina += MainData.plusCurrentStamina;
            // Stopping first makes the click sound restart on rapid presses.
            if (clickSoundCanvas.isPlaying)
            {
                clickSoundCanvas.Stop();
            }
            clickSoundCanvas.Play();
        }
    }

    public void JumpButton()
    {
        MainData.wannaJump = true;
    }
    public void SuperJumpButton()
    {
        MainData.wannaSuperJump = true;
    }

    public void BuyCurrentStaminaByClick()
    {
        if (enoughCoinsToBuyCurrentStamina)
        {
            MainData.plusCurrentStamina += 1;
            MainData.coinsCount -= MainData.moneyNeedToBuyCurStamina;
            // The price grows 1.9 times with each purchase: 1, then 1.9, then 3.61.
            MainData.moneyNeedToBuyCurStamina *= 1.9f;
            clickSound.Play();
        }
    }
    public void BuyMaxLives()
    {
        if (enoughCoinsToBuyLives)
        {
            MainData.maxLives += 1;
            MainData.coinsCount -= MainData.moneyNeedToBuyLives;
            // The price grows 1.8 times with each purchase: 10, then 18, then 32.4.
            MainData.moneyNeedToBuyLives *= 1.8f;
            clickSound.Play();
        }
    }


    public void plusMaxStamina()
    {
        if (enoughCoinsToByStanima)
        {
            // Each purchase adds 10 times the stamina multiplier from Bonuses, for example +20 at
            // multiplier 2, and the price then grows 1.3 times.
            MainData.maxStamina = MainData.maxStamina + 10 * MainData.coeficientMultiplyStamina;
            MainData.coinsCount = MainData.coinsCount - MainData.emauntToBuyStanima;
            MainData.emauntToBuyStanima = MainData.emauntToBuyStanima * 1.3f;
            clickSound.Play();
        }
    }

    public void BuySuperJump()
    {
        if (enoughCoinsToBuySuperJump)
        {
            MainData.coinsCount -= MainData.amountToBuySuperJump;
            // The price is set to zero after the one-time unlock, so later presses take no coins.
            MainData.amountToBuySuperJump = 0;
            MainData.superJumpIsBot = 1;
            clickSound.Play();
        }
    }
    public void BuyPowerJump()
    {
        if (enoughCoinsToUnlockPowerJump)
        {
            MainData.coinsCount -= MainData.moneyNeedToBuyPowerJump;
            // This follows the same one-time unlock pattern as BuySuperJump.
            MainData.moneyNeedToBuyPowerJump = 0;
            MainData.unlockPowerJump = 1;
            clickSound.Play();
        }
    }
    public void AddForceButton()
    {
        MainData.addForceJump = true;
    }
    public void ViewAdd()
    {
        // The ad is allowed once per scene load. The early return below does not use up that one
        // view, so the player can try again.
        if (canViewAds == 1)
        {
            if(Advertisement.isInitialized == false || Advertisement.IsReady("rewardedVideo")== false)
            {
                // isRussianTextEnabled 0 selects English and 1 selects Russian; any other value
                // leaves the text as it was.
                if (MainData.isRussianTextEnabled == 0)
                {
                    advertismentText.text = "No internet or ad is not ready...";
                }
                if (MainData.isRussianTextEnabled == 1)
                {
                    advertismentText.text = "Нет интернета или реклама не готова...";
                }
                return;
            }
            if (Advertisement.IsReady("rewardedVideo"))
            {
                // The reward applies only when the video finishes. It multiplies coinsSum by the
                // ad multiplier, which AdvertismentBonuses raises from 2 to 4, so 55 becomes 165
                // at 3. It counts only if GoToNewGameCanvas runs afterwards.
                Advertisement.Show("rewardedVideo", new ShowOptions()
                {
                    resultCallback = result =>
                    {
                        if (result == ShowResult.Finished)
                        {
                            MainData.coinsSum *= MainData.coificientMultiplyAdvertisment;
                            if (MainData.isRussianTextEnabled == 0)
                            {
                                advertismentText.text = "Bonuses received!";
                            }
                            if (MainData.isRussianTextEnabled == 1)
                            {
                                advertismentText.text = "Бонусы получены!";
                            }
                        }
                    }
                }) ;
                
            }
            // The view is used up as soon as Show is called, whatever the result.
            canViewAds = 0;
        }else if(canViewAds == 0)
        {
            if (MainData.isRussianTextEnabled == 0)
            {
                advertismentText.text = "Only once, do not be greedy";
            }
            if (MainData.isRussianTextEnabled == 1)
            {
                advertismentText.text = "Только один раз, не жадничай";
            }
        }
        
    }
}
