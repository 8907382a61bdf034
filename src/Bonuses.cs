/*
 * Doubles the saved maximum stamina and raises the stamina multiplier when the component starts,
 * once the best floor reached passes each of two thresholds. The checks run in sequence, so one
 * call can apply both doublings. With the multiplier at 1 and maxFloor past both levels,
 * maxStamina goes from 150 to 300 to 600 and the multiplier ends at 3.
 */
using UnityEngine;



public class Bonuses : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        checkForTheBonuses();
    }

    void checkForTheBonuses()
    {
        if (MainData.coeficientMultiplyStamina == 1)
        {
            if (MainData.maxFloor >= MainData.levelToApplyFirstBouses)
            {
                // The new maxStamina and the multiplier are saved together, so a restart does not
                // apply the same doubling again.
                MainData.maxStamina = MainData.maxStamina * 2;
                MainData.coeficientMultiplyStamina += 1;
                PlayerPrefs.SetFloat("MaxStamina", MainData.maxStamina);
                PlayerPrefs.SetInt("CoeficientMultiplyStamina", MainData.coeficientMultiplyStamina);
            }
        }
        if (MainData.coeficientMultiplyStamina == 2)
        {
            if (MainData.maxFloor >= MainData.levelToApplyTheardBonuses)
            {
                MainData.maxStamina = MainData.maxStamina * 2;
                MainData.coeficientMultiplyStamina = MainData.coeficientMultiplyStamina + 1;
                PlayerPrefs.SetFloat("MaxStamina", MainData.maxStamina);
                PlayerPrefs.SetInt("CoeficientMultiplyStamina", MainData.coeficientMultiplyStamina);
            }
        }
        if (MainData.coeficientMultiplyStamina == 3)
        {
            PlayerPrefs.SetInt("CoeficientMultiplyStamina", MainData.coeficientMultiplyStamina);
        }
    }
}
