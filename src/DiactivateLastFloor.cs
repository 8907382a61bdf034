using UnityEngine;

public class DiactivateLastFloor : MonoBehaviour
{
    [SerializeField] public GameObject StairsAt3Floor;
    public PlatformEffector2D FloorStep101_4;
    // Start is called before the first frame update
    void Start()
    {
        
       FloorStep101_4 = gameObject.GetComponent<PlatformEffector2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Holds only while currentFloor is exactly 97; the change is never undone when the floor
        // moves on.
        if(MainData.currentFloor == 97)
        {
            // With one-way off the platform also blocks from below.
            FloorStep101_4.useOneWay = false;
            StairsAt3Floor.SetActive(false);
        }
    }
}
