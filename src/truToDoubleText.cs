using UnityEngine;
using UnityEngine.UI;

public class truToDoubleText : MonoBehaviour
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
            gC.text = "Try to double your score";
        }
        else
        {
            gC.text = "Попробуй удвоить свой счет";
        }
        
    }
}
