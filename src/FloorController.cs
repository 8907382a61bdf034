/*
 * Spawns and recycles a climbing floor. When the player passes above it, the floor is lifted 36.6
 * units and gets new background and wall sprites. When the player leaves the trigger, coins, floor
 * enemies and an upper enemy are placed around the floor's local position; then this trigger
 * switches itself off and enables floorUpperSetActive. What spawns depends on the shared
 * MainData.currentFloor and MainData.superJumpIsBot, and Start runs the same spawning once for the
 * starting floor. Integer Random.Range excludes its upper bound throughout, which sets every
 * offset range below.
 */
using UnityEngine;

public class FloorController : MonoBehaviour
{
    public GameObject floorHowGoUp;
    public GameObject backGroundObject;
    public GameObject wallOb1;
    public GameObject wallOb2;
    public GameObject BronseCoin;
    public GameObject SilverCoin;
    public GameObject GoldCoin;
    public GameObject superJumpCoin;
    public GameObject floorEnemy;
    public GameObject floorEnemy2;
    public GameObject floorEnemy3;
    public GameObject upEnemy;
    public GameObject player;
    public Sprite wall1, wall2, wall3, wall4, wall5, wall6, wall7, wall8, lastWall;
    public Sprite bgt1, bgt2, bgt3, bgt4, bgt5, bgt6, lastBgt;
    /// <summary>
    /// Anchor of the current coin row; each coin group overwrites it before use, so nothing carries
    /// over between groups.
    /// </summary>
    private Vector3 randomePosition;
    public GameObject floorUpperSetActive;
    /// <summary>
    /// X offsets of the last floor enemies; the retry loops keep the later offsets different from
    /// the first, so enemies of one floor never share an offset.
    /// </summary>
    private int randomRangeForEnemy1Xdirection;
    private int randomRangeForEnemy1Xdirection2;
    private int randomRangeForEnemy1Xdirection3;


    private void Start()
    {
        CreateCoinsOnTheFloor();
    }

    /// <summary>
    /// Range(0, 6) yields 0 to 5, picking bgt1 to bgt6; index 6, lastBgt, is returned only on floor
    /// 96.
    /// </summary>
    public Sprite GetRandomSprite()
    {
        Sprite[] spriteTabe = { bgt1, bgt2, bgt3, bgt4, bgt5, bgt6, lastBgt };
        int number = UnityEngine.Random.Range(0, 6);
        int lastFloorNumber = 6;
        if (MainData.currentFloor == 96)
        {
            return spriteTabe[lastFloorNumber];
        }
        return spriteTabe[number];
    }

    /// <summary>
    /// Range(0, 8) yields 0 to 7 for wall1 to wall8; index 8, lastWall, is returned only on floor
    /// 96.
    /// </summary>
    public Sprite GetRandomWallSprite()
    {
        Sprite[] spriteTabe = { wall1, wall2, wall3, wall4, wall5, wall6, wall7, wall8, lastWall };
        int number = UnityEngine.Random.Range(0, 8);
        int lastFloorNumber = 8;
        if (MainData.currentFloor == 96)
        {
            return spriteTabe[lastFloorNumber];
        }
        return spriteTabe[number];
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            // The lift happens only while the floor lies below the player in world space, so
            // contact from beneath leaves it in place.
            if (floorHowGoUp.transform.position.y < player.transform.position.y)
            {
                floorHowGoUp.transform.localPosition = new Vector3(floorHowGoUp.transform.localPosition.x, floorHowGoUp.transform.localPosition.y + 36.6f, floorHowGoUp.transform.localPosition.z);
                backGroundObject.GetComponent<SpriteRenderer>().sprite = GetRandomSprite();
                wallOb1.GetComponent<SpriteRenderer>().sprite = GetRandomWallSprite();
                wallOb2.GetComponent<SpriteRenderer>().sprite = GetRandomWallSprite();
            }
        }
    }


    /// <summary>
    /// Exit follows the lift done on enter, so the spawns land around the floor's new position;
    /// deactivating this object stops further triggers until it is enabled again.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            floorUpperSetActive.SetActive(true);

            CreateCoinsOnTheFloor();
            gameObject.SetActive(false);



        }
    }

    private void CreateCoinsOnTheFloor()
    {
        // Floor 97 gets nothing, not even the upper enemy at the end.
        if (MainData.currentFloor == 97)
        {
            return;
        }
        // Bronze rows appear on floors 0 to 20. The loop bound is drawn again on every check, so
        // the row ends at the first draw from 2 to 5 not above i; draws 4, 4, 2 add coins at i = 1
        // and 2 after the first coin.
        if (MainData.currentFloor > -1 && MainData.currentFloor < 21)
        {
            randomePosition = RandomSpaunCoinsPosition(randomePosition, 5);
            Instantiate(BronseCoin, randomePosition, floorHowGoUp.transform.rotation);
            for (int i = 1; i < UnityEngine.Random.Range(2, 6); i++)
            {
                Instantiate(BronseCoin, new Vector3(randomePosition.x + i, randomePosition.y, randomePosition.z), transform.rotation);

            }
        }
        // The threshold is drawn from 8 to 14 on each call. Floors up to 8 never get silver and
        // floors above 14 always do. Floor 12 gets silver on draws 8 to 11, four chances in seven.
        if (MainData.currentFloor > UnityEngine.Random.Range(8, 15))
        {
            randomePosition = RandomSpaunCoinsPosition(randomePosition, 6) + new Vector3(0.5f, 0, 0);
            Instantiate(SilverCoin, randomePosition, floorHowGoUp.transform.rotation);
            for (int i = 1; i < UnityEngine.Random.Range(1, 6); i++)
            {
                Instantiate(SilverCoin, new Vector3(randomePosition.x + i, randomePosition.y, randomePosition.z), transform.rotation);
            }
        }
        // Gold uses a threshold of 40 to 49, so it is certain from floor 50 and impossible up to
        // floor 40.
        if (MainData.currentFloor > UnityEngine.Random.Range(40, 50))
        {
            randomePosition = RandomSpaunCoinsPosition(randomePosition, 6);
            Instantiate(GoldCoin, randomePosition, floorHowGoUp.transform.rotation);
            for (int i = 1; i < UnityEngine.Random.Range(1, 6); i++)
            {
                Instantiate(GoldCoin, new Vector3(randomePosition.x + i, randomePosition.y, randomePosition.z), transform.rotation);
            }
        }
        if (MainData.superJumpIsBot == 1)
        {
            // Draws 5 to 9 out of 0 to 9 pass, so the super jump coin appears on half the floors
            // where it is enabled.
            int randomeChanceToAppear = UnityEngine.Random.Range(0, 10);
            if (randomeChanceToAppear > 4)
            {
                randomePosition = RandomSpaunCoinsPosition(randomePosition, 6);
                Instantiate(superJumpCoin, randomePosition, floorHowGoUp.transform.rotation);

            }


        }

        // Both offsets come from -4 to 6 and differ. A count draw of 2 (one chance in three)
        // spawns two enemies; otherwise only one appears.
        if (MainData.currentFloor >= 0 & MainData.currentFloor <= 5)
        {
            randomRangeForEnemy1Xdirection = UnityEngine.Random.Range(-4, 7);
            do
            {
                randomRangeForEnemy1Xdirection2 = UnityEngine.Random.Range(-4, 7);
            }
            while (randomRangeForEnemy1Xdirection == randomRangeForEnemy1Xdirection2);
            int howManyEnemy = UnityEngine.Random.Range(0, 3);
            if (howManyEnemy == 2)
            {
                CreateFloorEneny1(randomRangeForEnemy1Xdirection);
                CreateFloorEneny1(randomRangeForEnemy1Xdirection2);
            }
            else
                CreateFloorEneny1(randomRangeForEnemy1Xdirection);


        }

        // Floors 6 to 55 always get one enemy of each of the first two types at distinct offsets;
        // the 26 to 55 band repeats this branch unchanged.
        if (MainData.currentFloor >= 6 & MainData.currentFloor <= 25)
        {
            randomRangeForEnemy1Xdirection = UnityEngine.Random.Range(-4, 7);
            do
            {
                randomRangeForEnemy1Xdirection2 = UnityEngine.Random.Range(-4, 7);
            }
            while (randomRangeForEnemy1Xdirection == randomRangeForEnemy1Xdirection2);
            CreateFloorEneny1(randomRangeForEnemy1Xdirection);
            CreateFloorEneny2(randomRangeForEnemy1Xdirection2);
        }

        if (MainData.currentFloor >= 26 & MainData.currentFloor <= 55)
        {
            randomRangeForEnemy1Xdirection = UnityEngine.Random.Range(-4, 7);
            do
            {
                randomRangeForEnemy1Xdirection2 = UnityEngine.Random.Range(-4, 7);
            }
            while (randomRangeForEnemy1Xdirection == randomRangeForEnemy1Xdirection2);
            CreateFloorEneny1(randomRangeForEnemy1Xdirection);
            CreateFloorEneny2(randomRangeForEnemy1Xdirection2);
        }

        // The first enemy uses a wider range, -5 to 7. The loop redraws until both candidates
        // differ from it, then a coin flip spawns either the second type at one candidate or the
        // third type at the other.
        if (MainData.currentFloor >= 56 & MainData.currentFloor <= 97)
        {
            randomRangeForEnemy1Xdirection = UnityEngine.Random.Range(-5, 8);
            CreateFloorEneny1(randomRangeForEnemy1Xdirection);
            do
            {
                randomRangeForEnemy1Xdirection2 = UnityEngine.Random.Range(-4, 7);
                randomRangeForEnemy1Xdirection3 = UnityEngine.Random.Range(-4, 5);
            }
            while (randomRangeForEnemy1Xdirection2 == randomRangeForEnemy1Xdirection | randomRangeForEnemy1Xdirection3 == randomRangeForEnemy1Xdirection);

            int enemyType = UnityEngine.Random.Range(0, 2);
            switch (enemyType)
            {
                case 0:
                    CreateFloorEneny2(randomRangeForEnemy1Xdirection2);
                    break;
                case 1:
                    CreateFloorEneny3(randomRangeForEnemy1Xdirection3);
                    break;


            }
        }

        // The upper enemy sits 1.65 above the floor at an x offset of -5 to 5.
        Instantiate(upEnemy, new Vector2(floorHowGoUp.transform.localPosition.x + UnityEngine.Random.Range(-5, 6), floorHowGoUp.transform.localPosition.y + 1.65f), floorHowGoUp.transform.rotation);


    }

    /// <summary>
    /// Floor enemies of the first two types sit 2.8 below the floor's local position, shifted by
    /// range in x; the third type sits 2.63 below.
    /// </summary>
    private void CreateFloorEneny1(int range)
    {
        Instantiate(floorEnemy, new Vector2(floorHowGoUp.transform.localPosition.x + range, floorHowGoUp.transform.localPosition.y - 2.8f), floorHowGoUp.transform.rotation);
    }

    private void CreateFloorEneny2(int range2)
    {
        Instantiate(floorEnemy2, new Vector2(floorHowGoUp.transform.localPosition.x + range2, floorHowGoUp.transform.localPosition.y - 2.8f), floorHowGoUp.transform.rotation);

    }

    private void CreateFloorEneny3(int range3)
    {
        Instantiate(floorEnemy3, new Vector2(floorHowGoUp.transform.localPosition.x + range3, floorHowGoUp.transform.localPosition.y - 2.63f), floorHowGoUp.transform.rotation);

    }
    /// <summary>
    /// X is shifted by -RandNumber to RandNumber - 1 and y by -2 to 1 around floorHowGoUp; the
    /// result is built only from the floor's position and RandNumber.
    /// </summary>
    public Vector3 RandomSpaunCoinsPosition(Vector3 getVector, int RandNumber)
    {
        return new Vector3(floorHowGoUp.transform.localPosition.x + UnityEngine.Random.Range(-RandNumber, RandNumber), floorHowGoUp.transform.localPosition.y + UnityEngine.Random.Range(-2, 2), floorHowGoUp.transform.localPosition.z);
    }
}
