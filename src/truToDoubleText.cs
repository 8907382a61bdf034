using UnityEngine;
using UnityEngine.UI;

public class truToDoubleText : MonoBehaviour
{
    private Text tryToDoubleText;
    // Start is called before the first frame update
    void Start()
    {
        tryToDoubleText = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Any value other than 0 shows Russian.
        if (MainData.isRussianTextEnabled == 0)
        {
            tryToDoubleText.text = "Try to double your score";
        }
        else
        {
            tryToDoubleText.text = "Попробуй удвоить свой счет";
        }
        
    }
}
