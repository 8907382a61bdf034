using UnityEngine;
using UnityEngine.UI;

public class GC : MonoBehaviour
{
    private Text gC;
    // Start is called before the first frame update
    void Start()
    {
        gC = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Any value other than 0 shows Russian.
        if (MainData.isRussianTextEnabled == 0)
        {
            gC.text = "Gold: " + MainData.goldCoins;
        }
        else
        {
            gC.text = "Золото: " + MainData.goldCoins;
        }
        
    }
}
