using UnityEngine;
using UnityEngine.UI;


public class SC : MonoBehaviour
{
    private Text sC;
    // Start is called before the first frame update
    void Start()
    {
        sC = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {

        // Any value other than 0 shows Russian.
        if (MainData.isRussianTextEnabled == 0)
        {
            sC.text = "Silver: " + MainData.silverCoins;
        }
        else
        {
            sC.text = "Серебро: " + MainData.silverCoins;
        }
    }
}
