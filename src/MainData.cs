/*
 * Holds the game's shared state in static fields that any script can reach without a reference.
 * Awake loads saved upgrades and settings from PlayerPrefs, then resets the per-run counters. Each
 * scene that holds this component therefore starts a run with full stamina and lives at floor 0.
 */
using UnityEngine;

public class MainData : MonoBehaviour
{
    /// <summary>
    /// Current stamina, floor, coin counts, coinsSum, lives and playerIsDead are per-run values
    /// reset in Awake; prices, maxima and settings come from PlayerPrefs.
    /// </summary>
    public static float curentStamina;
    public static float maxStamina = 100;
    public static float coinsCount;
    public static float emauntToBuyStanima = 1;
    public static int maxFloor;
    public static int currentFloor;
    public static int bronseCoins;
    public static int silverCoins;
    public static int goldCoins;
    public static float coinsSum;
    public static float amountToBuySuperJump = 100;
    public static bool wannaJump;
    public static bool wannaSuperJump;
    public static int superJumpCoin;
    public static int superJumpIsBot;
    public static float moneyNeedToBuyCurStamina = 1;
    public static float plusCurrentStamina = 1;
    public static bool stopPlayer;
    public static bool addForceJump;
    public static bool isGrounded;
    public static int lives;
    public static int maxLives = 5;
    public static float moneyNeedToBuyLives = 1;
    public static int unlockPowerJump;
    public static float moneyNeedToBuyPowerJump = 100;
    public static int firstGamePlay;
    public static int howManyTry;
    public static int isRussianTextEnabled;
    public static int coeficientMultiplyStamina = 1;
    public static int coificientMultiplyAdvertisment = 2;
    /// <summary>
    /// These level thresholds are not loaded in Awake and keep their initial values.
    /// </summary>
    public static int levelToApplyFirstBouses = 40;
    public static int levelToApplySecondBouses = 55;
    public static int levelToApplyTheardBonuses = 65;
    public static int levelToApplyFourseBonuses = 75;
    public static int bestScore;
    public static int playerIsDead;
    public static int audioIsOn;
    public static int pageNumber;




    /// <summary>
    /// PlayerPrefs returns 0 for a missing key, so these reads replace initializers such as
    /// maxStamina = 100 with zero unless the keys were written earlier, as MenuScript.Reset does on
    /// first launch.
    /// </summary>
    private void Awake()
    {
        maxStamina = PlayerPrefs.GetFloat("MaxStamina");
        coinsCount = PlayerPrefs.GetFloat("CoinsCount");
        emauntToBuyStanima = PlayerPrefs.GetFloat("EmauntToBuyStamina");
        maxFloor = PlayerPrefs.GetInt("MaxFloor");
        amountToBuySuperJump = PlayerPrefs.GetFloat("AmountToBuySuperJump");
        plusCurrentStamina = PlayerPrefs.GetFloat("PlusCurentStaminaByClick");
        moneyNeedToBuyCurStamina = PlayerPrefs.GetFloat("MoneyNeedToBuyCurrentStamina");
        moneyNeedToBuyLives = PlayerPrefs.GetFloat("MoneyNeedToBuyMaxLives");
        superJumpIsBot = PlayerPrefs.GetInt("SuperJumpIsBot");
        maxLives = PlayerPrefs.GetInt("MaxLives");
        unlockPowerJump = PlayerPrefs.GetInt("UnlockPowerJump");
        moneyNeedToBuyPowerJump = PlayerPrefs.GetFloat("MoneyNeeToBuyPowerJump");
        howManyTry = PlayerPrefs.GetInt("HowManyTry");
        isRussianTextEnabled = PlayerPrefs.GetInt("RussianLanguage");
        coeficientMultiplyStamina = PlayerPrefs.GetInt("CoeficientMultiplyStamina");
        coificientMultiplyAdvertisment = PlayerPrefs.GetInt("CoificientMultiplyAdvertisment");
        bestScore = PlayerPrefs.GetInt("bestScore");
        audioIsOn = PlayerPrefs.GetInt("audioIsOn");

        // Runs after the loads, so stamina and lives start at the maxima just read.
        curentStamina = maxStamina;
        lives = maxLives;
        currentFloor = 0;
        bronseCoins = 0;
        silverCoins = 0;
        goldCoins = 0;
        coinsSum = 0;
        superJumpCoin = 0;
        playerIsDead = 0;

    }
}
