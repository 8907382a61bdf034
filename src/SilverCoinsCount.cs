/*
 * Rewrites the silver line of the results every frame in English or Russian. Silver has weight 2,
 * so 5 silver shows "5x 2 = 10".
 */
using UnityEngine;
using UnityEngine.UI;

public class SilverCoinsCount : MonoBehaviour
{
    private Text silverCoins;
   
    void Start()
    {
        silverCoins = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (MainData.isRussianTextEnabled == 0)
        {
            silverCoins.text = "Silver: " + MainData.silverCoins + "x 2 = " + MainData.silverCoins * 2;
        }
        else
        {
            silverCoins.text = "Серебро: " + MainData.silverCoins + "x 2 = " + MainData.silverCoins * 2;
        }

        
    }
}
