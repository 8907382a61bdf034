/*
 * Shows the run's score formula every frame in English or Russian. It uses the same coin weighting
 * as GoToPause in CanvasControl, before any ad bonus.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsInLevel : MonoBehaviour
{
    private Text sumAllCoinsAndMultipleToFloor;

    void Start()
    {
        
        sumAllCoinsAndMultipleToFloor = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (MainData.isRussianTextEnabled == 0)
        {
            // With 4 bronze, 2 silver and 1 gold on floor 5, this reads "Coins sum (11) * floors
            // (5) + bonus".
            sumAllCoinsAndMultipleToFloor.text = "Coins sum (" + (MainData.bronseCoins + MainData.silverCoins * 2 + MainData.goldCoins * 3) + ") *  floors (" + MainData.currentFloor + ")" + " + bonus";
        } else
        {
            sumAllCoinsAndMultipleToFloor.text = "Сумма монет (" + (MainData.bronseCoins + MainData.silverCoins * 2 + MainData.goldCoins * 3) + ") *  этажи (" + MainData.currentFloor + ")" + " + бонус ";
        }
        
    }
}
