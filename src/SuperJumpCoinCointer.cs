using UnityEngine;
using UnityEngine.UI;

public class SuperJumpCoinCointer : MonoBehaviour
{               
    private Text sJCC;
    // Start is called before the first frame update
    void Start()
    {
        sJCC = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Prefixed with an empty string so the count is turned into text.
        sJCC.text = "" + MainData.superJumpCoin;
    }
}
