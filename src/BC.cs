using UnityEngine;
using UnityEngine.UI;

public class BC : MonoBehaviour
{
    private Text bC;
    // Start is called before the first frame update
    void Start()
    {
        bC = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Any value other than 0 shows Russian.
        if (MainData.isRussianTextEnabled == 0)
        {
            bC.text = "Bronze: " + MainData.bronseCoins;
        }
        else
        {
            bC.text = "Бронза: " + MainData.bronseCoins;
        }
        
    }
}
