// Jobs 9-28 of shared/jobs.md: the play scene, through the example's scenes and commands.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Session;

public class PlayJobTests
{
    [Fact]
    public void Job09_NewRunScreenShowsAttemptsBestScoreAndGoal()
    {
        new Session().ToPlay();
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(150f, MainData.maxStamina);
        Assert.Equal("Attempts: 0 \nBest score: 888", Text("AttemptsText"));
        Assert.Equal("Immediate goal:\n Floor - 40\n Reward: Multiply stamina by 2", Text("MissionText"));
        Assert.Equal(Color.white, Find("MissionPanel").GetComponent<Image>().color);
        Assert.True(Shown("newRunButton"));
        Assert.False(Shown("PlayCanvas"));
    }

    [Fact]
    public void Job10_MilestoneBonusesApplyOnLoad()
    {
        var game = new Session();
        PlayerPrefs.SetInt("MaxFloor", 75);
        game.ToPlay();
        Assert.Equal(600f, MainData.maxStamina);
        Assert.Equal(3, PlayerPrefs.GetInt("CoeficientMultiplyStamina"));
        Assert.Equal(600f, PlayerPrefs.GetFloat("MaxStamina"));
        Assert.Equal(4, PlayerPrefs.GetInt("CoificientMultiplyAdvertisment"));
    }

    [Fact]
    public void Job11_NewRunCountsAnAttemptAndStartsTime()
    {
        new Session().NewRun();
        Assert.Equal(1, PlayerPrefs.GetInt("HowManyTry"));
        Assert.True(Shown("PlayCanvas"));
        Assert.False(Shown("NewGameCanvas"));
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Playing("Cycles"));
    }

    [Fact]
    public void Job12_HeroRunsAndTurnsAtTheWallsAndTheCameraFollows()
    {
        var game = new Session().NewRun();
        Assert.Equal(5f, Velocity.x);
        game.Run("enter wall", "frames 1");
        Assert.Equal(-5f, Velocity.x);
        Assert.Equal(-1f, Hero.transform.localScale.x);
        game.Run("enter wall2", "move 0 10", "frames 1");
        Assert.Equal(5f, Velocity.x);
        Assert.Equal(1f, Hero.transform.localScale.x);
        Assert.Equal(new Vector3(0, 15, -20), Find("Main Camera").transform.position);
    }

    [Fact]
    public void Job13_JumpOnTheGround()
    {
        new Session().NewRun().Run("click jumpButton", "frames 1");
        Assert.Equal(11f, Velocity.y);
        Assert.True(Playing("normalJumpSound"));
    }

    [Fact]
    public void Job14_SuperJumpSpendsTheDarkCoin()
    {
        var game = new Session().NewRun();
        Spawn(f => f.superJumpCoin, 1, -2.8f);
        game.Run("enter SuperJumpCoin", "frames 1");
        Assert.True(Shown("superJumpButton"));
        Assert.Equal("1", Text("SuperJumpCount"));
        game.Run("click superJumpButton", "frames 1");
        Assert.Equal(30f, Velocity.y);
        Assert.Equal(0, MainData.superJumpCoin);
        Assert.False(Shown("superJumpButton"));
        Assert.True(Playing("sJSound"));
    }

    [Fact]
    public void Job15_PowerJumpInTheAir()
    {
        var game = new Session();
        PlayerPrefs.SetInt("UnlockPowerJump", 1);
        game.NewRun();
        Assert.True(Shown("powerJumpButton"));
        game.Run("move 0 5", "frames 1", "click powerJumpButton", "frames 1");
        Assert.Equal(12f, Hero.GetComponent<PlayerController>().currentSpeed);
        Assert.True(Flag("powerJ"));
        Assert.True(Playing("pjSound"));
    }

    [Fact]
    public void Job16_CoinsAreCountedAndShown()
    {
        var game = new Session().NewRun();
        Spawn(f => f.SilverCoin, 0, -1);
        Spawn(f => f.GoldCoin, 0, -1);
        int bronze = Count("coin1");
        game.Run("enter coin1", "enter coin2", "enter coin3", "frames 1");
        Assert.Equal(bronze - 1, Count("coin1"));
        Assert.Equal(0, Count("coin2") + Count("coin3"));
        Assert.True(Playing("CoinsCollect"));
        Assert.Equal("Bronze: 1", Text("BC"));
        Assert.Equal("Silver: 1", Text("SC"));
        Assert.Equal("Gold: 1", Text("GC"));
        Assert.Equal("Coins sum (6) *  floors (0) + bonus", Text("CoinsInLevel"));
    }

    [Fact]
    public void Job17_HitsTakeCoinsAndLives()
    {
        var game = new Session().NewRun();
        MainData.bronseCoins = MainData.silverCoins = MainData.goldCoins = 2;
        game.Run("enter Enemy");
        Assert.True(Playing("hitSomeThing"));
        Assert.Equal(new[] { 1, 1, 1, 5 }, new[] { MainData.bronseCoins, MainData.silverCoins, MainData.goldCoins, MainData.lives });
        Assert.Equal(4, Engine.Objects.Count(g => g.name.EndsWith("Drop(Clone)")));
        game.Run("enter UpEnemy");
        Assert.Equal(4, MainData.lives);
        Assert.True(Playing("LampCrash"));
        Assert.Contains(Engine.Objects, g => g.tag == "UpEnemy" && g.GetComponent<SpriteRenderer>().sprite.name == "brokenLamp");
    }

    [Fact]
    public void Job18_OilHidesTheJumpAndStairsAnimate()
    {
        var game = new Session().NewRun();
        Spawn(f => f.floorEnemy3, 0, -2.6f);
        game.Run("stay oilEnemy");
        Assert.False(Shown("jumpButton"));
        Assert.True(Flag("inOil"));
        game.Run("exit oilEnemy", "stay AboveTheStairs");
        Assert.True(Shown("jumpButton"));
        Assert.False(Flag("inOil"));
        Assert.True(Flag("onStairs"));
    }

    [Fact]
    public void Job19_StaminaDrainsFasterAndTheButtonRefills()
    {
        var game = new Session().NewRun();
        game.Run("frames 100");
        float first = 150 - MainData.curentStamina;
        game.Run("frames 100");
        Assert.True(150 - MainData.curentStamina - first > first);
        Assert.Equal("Stamina: " + Mathf.Round(MainData.curentStamina) + "/150", Text("StaminaText"));
        Assert.Equal(MainData.curentStamina / 150 * 1080 / 10 * 8, Engine.Drawn.Single().width, 3);
        float before = MainData.curentStamina;
        game.Run("click staminaButton");
        Assert.Equal(before + 5, MainData.curentStamina);
    }

    [Fact]
    public void Job20_RunEndOpensGameOverWithTheReward()
    {
        var game = EndedRun();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("GameOverCanvas"));
        Assert.False(Shown("PlayCanvas"));
        game.Run("frames 1");
        Assert.Equal("No Lives any more...", Text("GameOverText"));
        Assert.Equal("x 4", Text("GoldSum"));
        Assert.Equal("Silver: 2x 2 = 4", Text("SilverCount"));
        Assert.Equal("Gold: 4x 3 = 12", Text("GoldCount"));
        Assert.Equal("Try to double your score", Text("TryToDouble"));
        Assert.Equal(51f, MainData.coinsSum);
    }

    [Fact]
    public void Job21_WatchAdMultipliesTheRewardOnce()
    {
        var game = EndedRun();
        game.Run("click watchAdButton");
        Assert.Equal(102f, MainData.coinsSum);
        Assert.Equal("Bonuses received!", Text("AdText"));
        game.Run("click watchAdButton");
        Assert.Equal(102f, MainData.coinsSum);
        Assert.Equal("Only once, do not be greedy", Text("AdText"));
        game.Run("click toBeginButton");
        Assert.Equal(102f, MainData.coinsCount);
    }

    [Fact]
    public void Job22_ToBeginAddsTheRewardSavesAndReloads()
    {
        EndedRun().Run("click toBeginButton", "frames 2");
        Assert.Equal(51f, PlayerPrefs.GetFloat("CoinsCount"));
        Assert.Equal(51f, MainData.coinsCount);
        Assert.True(Shown("NewGameCanvas"));
        Assert.Equal("Attempts: 1 \nBest score: 888", Text("AttemptsText"));
    }

    [Fact]
    public void Job23_PauseCreditsTheRewardAndContinueResumes()
    {
        var game = WithCoins(new Session().NewRun());
        game.Run("click pauseButton");
        Assert.Equal(51f, PlayerPrefs.GetFloat("CoinsCount"));
        Assert.True(Shown("PauseCanvas"));
        Assert.False(Playing("Cycles"));
        Assert.Equal(0f, Time.timeScale);
        game.Run("click continueButton");
        Assert.True(Shown("PlayCanvas"));
        Assert.True(Playing("Cycles"));
        Assert.Equal(1f, Time.timeScale);
        // Pausing again, then a new game, credits the reward once.
        game.Run("click pauseButton", "click newGameButton", "frames 2");
        Assert.Equal(51f, PlayerPrefs.GetFloat("CoinsCount"));
        Assert.Equal(51f, MainData.coinsCount);
    }

    [Fact]
    public void Job24_UpgradesBuyWhatTheCoinsPayFor()
    {
        var game = new Session();
        PlayerPrefs.SetFloat("CoinsCount", 300);
        game.ToPlay().Run("click upgradeButton", "frames 1");
        Assert.Equal("100 c.", Text("SuperJumpPrice"));
        Assert.Equal("+stamina \n(10)", Text("BuyStaminaText"));
        game.Run("click buyClicker", "click buyStamina", "click buyLife", "click buySuperJump", "click buyPowerJump", "frames 1");
        Assert.Equal(6f, MainData.plusCurrentStamina);
        Assert.Equal(160f, MainData.maxStamina);
        Assert.Equal(7, MainData.maxLives);
        Assert.Equal(1, MainData.superJumpIsBot);
        Assert.Equal(1, MainData.unlockPowerJump);
        Assert.Equal(300 - 1 - 1 - 10 - 100 - 100, MainData.coinsCount);
        Assert.Equal("boughted", Text("SuperJumpPrice"));
        Assert.Equal("boughted", Text("PowerJumpPrice"));
        game.Run("click upgradeBack", "frames 2");
        Assert.Equal(160f, PlayerPrefs.GetFloat("MaxStamina"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockPowerJump"));
        Assert.Equal(88f, PlayerPrefs.GetFloat("CoinsCount"));
    }

    [Fact]
    public void Job25_FloorsCountLiftSpawnAndEnd()
    {
        var game = new Session().NewRun().Run("enter FloorUp1", "frames 1");
        Assert.Equal(1, MainData.currentFloor);
        Assert.Equal(1, MainData.maxFloor);
        int lamps = Count("UpEnemy");
        game.Run("move 5 9", "enter FloorSpawn0");
        Assert.Equal(36.6f, Find("Floor0").transform.position.y, 3);
        Assert.StartsWith("bgt", Find("Background0").GetComponent<SpriteRenderer>().sprite.name);
        Assert.StartsWith("wall", Find("WallSprite0a").GetComponent<SpriteRenderer>().sprite.name);
        game.Run("exit FloorSpawn0");
        Assert.False(Shown("FloorSpawn0"));
        Assert.Equal(lamps + 1, Count("UpEnemy"));
        Assert.Contains(Engine.Objects, g => g.tag == "UpEnemy" && g.transform.position.y > 36);
        game.Run("move 0 36", "enter FloorShow0");
        Assert.True(Shown("FloorSpawn0"));

        MainData.currentFloor = 97;
        game.Run("frames 1");
        Assert.False(Find("LastStep").GetComponent<PlatformEffector2D>().useOneWay);
        Assert.False(Find("LastStep").GetComponent<DiactivateLastFloor>().StairsAt3Floor.activeSelf);
        Assert.Equal(97, MainData.maxFloor);
    }

    [Fact]
    public void Job26_CleanUpRemovesWhatIsFarBelow()
    {
        var game = new Session().NewRun();
        var touched = Spawn(f => f.BronseCoin, 0, -2.8f);
        game.Run("enter coin1", "enter MainFloor");
        Assert.False(touched.GetComponent<BoxCollider2D>().enabled);
        Assert.False(Find("MainFloor").GetComponent<BoxCollider2D>().enabled);
        game.Run("move 0 26.1");
        var near = Spawn(f => f.GoldCoin, 0, 11.2f);
        var far = Spawn(f => f.GoldCoin, 0, 11);
        var box = Spawn(f => f.floorEnemy, 0, 10.9f);
        game.Run("frames 250");
        Assert.True(near);
        Assert.False(far);
        Assert.False(box);
        Assert.Contains(Engine.Objects, g => g.name == "MainFloor");
        game.Run("move 0 26.8", "frames 250");
        Assert.DoesNotContain(Engine.Objects, g => g.name == "MainFloor");
    }

    [Fact]
    public void Job27_FinishOpensTheFinalScreenAndSavesANewGame()
    {
        var game = new Session().NewRun();
        PlayerPrefs.SetFloat("CoinsCount", 500);
        MainData.currentFloor = 100;
        game.Run("frames 600");
        Assert.True(Shown("FinalCanvas"));
        Assert.False(Shown("PlayCanvas"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, PlayerPrefs.GetFloat("CoinsCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("bestScore"));

        game = new Session().NewRun().Run("key space", "frames 1");
        Assert.True(Shown("FinalCanvas"));
    }

    [Fact]
    public void Job28_ToMenuLoadsTheMenu()
    {
        new Session().ToPlay().Run("click toMenuButton", "frames 1");
        Assert.Equal("Menu", Engine.sceneName);
    }

    /// <summary>1 bronze, 2 silver, 4 gold on floor 3: reward (1 + 4 + 12) x 3 = 51.</summary>
    static Session WithCoins(Session game)
    {
        MainData.bronseCoins = 1;
        MainData.silverCoins = 2;
        MainData.goldCoins = 4;
        MainData.currentFloor = 3;
        return game;
    }

    /// <summary>A run with those coins ended on no lives.</summary>
    static Session EndedRun()
    {
        var game = WithCoins(new Session().NewRun());
        MainData.lives = 0;
        return game.Run("frames 400");
    }
}
