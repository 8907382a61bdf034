/*
 * Rewrites the gold line of the results every frame in English or Russian. Gold has weight 3, so 4
 * gold shows "4x 3 = 12".
 */
using UnityEngine;
using UnityEngine.UI;

public class GoldCoinsCount : MonoBehaviour
{
    private Text goldCoins;

    void Start()
    {
        
        goldCoins = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (MainData.isRussianTextEnabled == 0)
        {
            goldCoins.text = "Gold: " + MainData.goldCoins + "x 3 = " + MainData.goldCoins * 3;
        }
        else
        {
            goldCoins.text = "Золота: " + MainData.goldCoins + "x 3 = " + MainData.goldCoins * 3;
        }
        
    }
}
