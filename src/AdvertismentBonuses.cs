/*
 * Raises the saved ad-reward multiplier when the component starts, once the best floor reached
 * passes two thresholds. The checks run in sequence, so one call can move the value from 2
 * straight to 4. With the value at 2 and maxFloor past both levels, the first block makes it 3 and
 * the second block then sees 3.
 */
using UnityEngine;

public class AdvertismentBonuses : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        checkForTheBonuses();
    }

    void checkForTheBonuses()
    {
        if (MainData.coificientMultiplyAdvertisment == 2)
        {
            if (MainData.maxFloor >= MainData.levelToApplySecondBouses)
            {
                MainData.coificientMultiplyAdvertisment += 1;
                PlayerPrefs.SetInt("CoificientMultiplyAdvertisment", MainData.coificientMultiplyAdvertisment);
            }
        }
        if (MainData.coificientMultiplyAdvertisment == 3)
        {
            if (MainData.maxFloor >= MainData.levelToApplyFourseBonuses)
            {
                MainData.coificientMultiplyAdvertisment += 1;
                PlayerPrefs.SetInt("CoificientMultiplyAdvertisment", MainData.coificientMultiplyAdvertisment);
            }
        }
        // At 4 there is no further step, so the value is only written back to PlayerPrefs.
        if (MainData.coificientMultiplyAdvertisment == 4)
        {
            PlayerPrefs.SetInt("CoificientMultiplyAdvertisment", MainData.coificientMultiplyAdvertisment);
        }
        
    }
}
