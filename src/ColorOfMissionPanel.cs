/*
 * Colours the mission panel once, at start, by the best floor reached, in bands from white through
 * grey, cyan and yellow to green.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorOfMissionPanel : MonoBehaviour
{
    public Image panelImage;
    void Start()
    {
        panelImage = gameObject.GetComponent<Image>();
        // The bands do not overlap, so at most one colour applies: maxFloor 60 gives cyan. Values
        // outside 0 to 100 keep the existing colour.
        if (MainData.maxFloor >= 0 && MainData.maxFloor <= 39)
        {
            panelImage.color = Color.white;
        }
        if (MainData.maxFloor >= 40 && MainData.maxFloor <= 54)
        {
            panelImage.color = Color.grey;
        }
        if (MainData.maxFloor >= 55 && MainData.maxFloor <= 64)
        {
            panelImage.color = Color.cyan;
        }
        if (MainData.maxFloor >= 65 && MainData.maxFloor <= 74)
        {
            panelImage.color = Color.yellow;
        }
        if (MainData.maxFloor >= 75 && MainData.maxFloor <= 100)
        {
            panelImage.color = Color.green;
        }
    }
}
