/*
 * Rewrites the bronze line of the results every frame in English or Russian. Bronze has weight 1,
 * so the product shown equals the count itself: 7 bronze gives "7x 1 = 7".
 */
using UnityEngine;
using UnityEngine.UI;

public class BronseCoinsCount : MonoBehaviour
{
    private Text bronseCoins;

    void Start()
    {
        
        bronseCoins = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (MainData.isRussianTextEnabled == 0)
        {
            bronseCoins.text = "Bronze: " + MainData.bronseCoins + "x 1 = " + MainData.bronseCoins;
        }
        else
        {
            bronseCoins.text = "Бронза: " + MainData.bronseCoins + "x 1 = " + MainData.bronseCoins;
        }
        
    }
}
