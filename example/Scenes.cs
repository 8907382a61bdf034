// The host's part: builds the game's three scenes in code, as Unity would load them from the build,
// with the objects, scripts and fields that a scene wires. Missing art is a named placeholder Sprite.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>A tappable object: the host's `click NAME` calls the game's method bound to it.</summary>
public class Button : Behaviour
{
    public Action onClick;
}

public static class Scenes
{
    public const int GroundLayer = 8;

    public static readonly (string name, Action build)[] Build = { ("Menu", Menu), ("Loading", Loading), ("playScene", Play) };

    static void Menu()
    {
        Make("Click1").AddComponent<AudioSource>();
        var menu = Make("MenuScript").AddComponent<MenuScript>();
        var canvas = menu.menuCanvas = Make("MenuCanvas");
        menu.playButton = Tap("playButton", canvas, menu.GoToPlayScene);
        Labelled<MenuTextsStart>("PlayText", menu.playButton);
        menu.strelka = Make("strelka", canvas);
        menu.strelka.AddComponent<Image>();
        Labelled<OptionText>("OptionText", Tap("optionsButton", canvas, menu.GoToQuestinCanvas));
        Labelled<ExitText>("ExitText", Tap("exitButton", canvas, menu.ExitGame));
        Tap("creditsButton", canvas, menu.GoToCredits);
        Tap("tutorialButton", canvas, menu.GoToAchivments);
        menu.changeLanguageButtonEng = Tap("languageEnglish", canvas, menu.changeLanguage);
        menu.changeLanguageButtonRus = Tap("languageRussian", canvas, menu.changeLanguage);
        menu.eventSystem = Make("EventSystem");

        menu.creditsCanvas = Make("CreditsCanvas");
        Tap("creditsBack", menu.creditsCanvas, menu.GoToMenu);

        var tutorialCanvas = menu.achivmentsCanvas = Make("TutorialCanvas");
        var tutorial = tutorialCanvas.AddComponent<TextAndPicturesInTutorial>();
        tutorial.gameNameText = Label("GameNameText", tutorialCanvas);
        tutorial.upperText = Label("UpperText", tutorialCanvas);
        tutorial.downText = Label("DownText", tutorialCanvas);
        tutorial.pageNumberText = Label("PageNumberText", tutorialCanvas);
        tutorial.previosPageButton = Tap("previousPage", tutorialCanvas, tutorial.PreviousPage);
        tutorial.nextPageButton = Tap("nextPage", tutorialCanvas, tutorial.NextPage);
        tutorial.backButton = Tap("tutorialBack", tutorialCanvas, menu.GoToMenu);

        var optionsCanvas = menu.questionCanvas = Make("OptionsCanvas");
        var options = optionsCanvas.AddComponent<AllTextInOptions>();
        options.titleText = Label("OptionsTitle", optionsCanvas);
        options.musicText = Label("MusicText", Tap("musicButton", optionsCanvas, menu.turnOnOffAudio));
        options.resetText = Label("ResetText", Tap("resetButton", optionsCanvas, menu.Reset));
        options.backButtonText = Label("OptionsBackText", Tap("optionsBack", optionsCanvas, menu.GoToMenu));
    }

    static void Loading()
    {
        var loading = Make("LoadingLevel").AddComponent<LoadingLevel>();
        loading.text = Make("LoadingText");
        loading.text.AddComponent<GUIText>();
    }

    static void Play()
    {
        var manager = Make("GameManager");
        manager.AddComponent<MainData>();
        var level = manager.AddComponent<LevelControl>();
        var control = manager.AddComponent<CanvasControl>();
        manager.AddComponent<Bonuses>();
        manager.AddComponent<AdvertismentBonuses>();
        foreach (var sound in new[] { "Cycles", "Click1", "Click2", "Gameover1", "CoinsCollect", "hitSomeThing", "pjSound", "normalJumpSound", "sJSound", "LampCrash" })
        {
            Make(sound).AddComponent<AudioSource>();
        }

        var newGame = level.NewGameCanvas = Make("NewGameCanvas");
        var texts = newGame.AddComponent<ALLTextsThatAreStatic>();
        texts.startMenuButtonNewStart = Label("NewRunText", Tap("newRunButton", newGame, control.GoToGame));
        texts.startMenuButtonUpgrade = Label("UpgradeText", Tap("upgradeButton", newGame, control.GoToUpgrade));
        texts.startMenuButtonMenu = Label("ToMenuText", Tap("toMenuButton", newGame, control.GoToMainMenu));
        texts.startMenuShowAttempts = Label("AttemptsText", newGame);
        texts.bestScoreText = Label("BestScoreText", newGame);
        var panel = Make("MissionPanel", newGame);
        panel.AddComponent<Image>();
        panel.AddComponent<ColorOfMissionPanel>();
        texts.missionsText = Label("MissionText", panel);

        var play = level.PlayCanvas = Make("PlayCanvas");
        Labelled<Stamina>("StaminaText", play);
        Labelled<BC>("BC", play);
        Labelled<SC>("SC", play);
        Labelled<GC>("GC", play);
        Labelled<SuperJumpCoinCointer>("SuperJumpCount", play);
        Labelled<CoinsInLevel>("CoinsInLevel", play);
        Tap("pauseButton", play, control.GoToPause);

        level.PauseCanvas = Make("PauseCanvas");
        Tap("continueButton", level.PauseCanvas, control.GoToGame);
        Tap("newGameButton", level.PauseCanvas, control.GoToNewGameCanvas);

        var upgrade = level.UpdateCanvas = Make("UpgradeCanvas");
        var prices = upgrade.AddComponent<AllTextsInUpgrade>();
        prices.upUpgradeText = Label("UpgradeTitle", upgrade);
        prices.upBuyMaxStaminaButtonText = Label("BuyClickerText", Tap("buyClicker", upgrade, control.BuyCurrentStaminaByClick));
        prices.upBuyStaminaButtonText = Label("BuyStaminaText", Tap("buyStamina", upgrade, control.plusMaxStamina));
        prices.upBuyLiveButtonText = Label("BuyLifeText", Tap("buyLife", upgrade, control.BuyMaxLives));
        var superJump = Tap("buySuperJump", upgrade, control.BuySuperJump);
        prices.upBuySuperJumpButtonText = Label("BuySuperJumpText", superJump);
        Labelled<MoneyNeedToBuySJ>("SuperJumpPrice", superJump);
        var powerJump = Tap("buyPowerJump", upgrade, control.BuyPowerJump);
        prices.upBuyPowerJumpButtonText = Label("BuyPowerJumpText", powerJump);
        Labelled<MoneyNeedToBuyPowerJ>("PowerJumpPrice", powerJump);
        prices.upBackButtonText = Label("UpgradeBackText", Tap("upgradeBack", upgrade, control.GoToNewGameCanvas));

        var over = level.GameOverCanvas = Make("GameOverCanvas");
        var result = over.AddComponent<GameOverText>();
        result.gameOverText = Label("GameOverText", over);
        result.bronceCoinsSum = Label("BronzeSum", over);
        result.silverCoinsSum = Label("SilverSum", over);
        result.goldCoinsSum = Label("GoldSum", over);
        Labelled<BronseCoinsCount>("BronzeCount", over);
        Labelled<SilverCoinsCount>("SilverCount", over);
        Labelled<GoldCoinsCount>("GoldCount", over);
        Labelled<truToDoubleText>("TryToDouble", over);
        result.howManyTimesToMultiply = Label("MultiplyText", over);
        control.advertismentText = Label("AdText", over);
        result.backButton = Label("ToBeginText", Tap("toBeginButton", over, control.GoToNewGameCanvas));
        result.watchButtonText = Label("WatchAdText", Tap("watchAdButton", over, control.ViewAdd));

        level.FinalCanvas = Make("FinalCanvas");
        Tap("finalMenuButton", level.FinalCanvas, control.GoToMainMenu);

        var hero = Make("Player", null, 0, -2.8f, "Player");
        var player = hero.AddComponent<PlayerController>();
        hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<Animator>();
        hero.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
        hero.AddComponent<SpriteRenderer>().sprite = new Sprite { name = "hero" };
        player.currentSpeed = 5;
        player.whatIsGround = 1 << GroundLayer;
        player.groundCheckRadius = 0.2f;
        player.groundCheck = Make("GroundCheck", hero, 0, -0.5f).transform;
        player.jumpButton = Tap("jumpButton", play, control.JumpButton);
        player.superJumpButton = Tap("superJumpButton", play, control.SuperJumpButton);
        player.powerJumpButton = Tap("powerJumpButton", play, control.AddForceButton);
        player.staminaButton = Tap("staminaButton", play, control.plusCurStamina);
        player.coinsDropParticleBronse = Prefab("BronzeDrop");
        player.coinsDropParticleSilver = Prefab("SilverDrop");
        player.coinsDropParticleGold = Prefab("GoldDrop");
        player.liveParticle = Prefab("LiveDrop");

        Make("Main Camera", null, 0, 2.2f).AddComponent<CameraBehavior>().player = hero;
        Make("wall", null, 7, 0, "wall").AddComponent<BoxCollider2D>().size = new Vector2(1, 10000);
        Make("wall2", null, -7, 0, "wall2").AddComponent<BoxCollider2D>().size = new Vector2(1, 10000);
        Ground("MainFloor", null, -3.7f).gameObject.AddComponent<DestroyMainFloor>();

        var bronze = Coin("BronzeCoin", "coin1");
        var silver = Coin("SilverCoin", "coin2");
        var gold = Coin("GoldCoin", "coin3");
        var dark = Coin("DarkCoin", "SuperJumpCoin");
        var box = Obstacle<RandomBox>("Box", "Enemy");
        var lego = Obstacle<RandomLego>("Lego", "Enemy");
        var oil = Obstacle<RandomOil>("Oil", "oilEnemy");
        var lamp = Obstacle<LampSpriteChange>("Lamp", "UpEnemy");

        // Three floor modules 12.2 apart; a passed one is lifted 36.6, above the other two.
        var floors = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            floors[i] = Make("Floor" + i, null, 0, 12.2f * i);
        }
        GameObject stairs = null;
        for (int i = 0; i < 3; i++)
        {
            var floor = floors[i];
            Ground("Ground" + i, floor, -3.5f);
            stairs = Make("AboveTheStairs", floor, 5, 2, "AboveTheStairs");
            stairs.AddComponent<BoxCollider2D>().size = new Vector2(3, 8);

            var spawner = Trigger("FloorSpawn" + i, floor, 5, 9);
            var floorController = Art(spawner.AddComponent<FloorController>());
            floorController.floorHowGoUp = floor;
            floorController.backGroundObject = Drawn("Background" + i, floor);
            floorController.wallOb1 = Drawn("WallSprite" + i + "a", floor);
            floorController.wallOb2 = Drawn("WallSprite" + i + "b", floor);
            floorController.BronseCoin = bronze;
            floorController.SilverCoin = silver;
            floorController.GoldCoin = gold;
            floorController.superJumpCoin = dark;
            floorController.floorEnemy = box;
            floorController.floorEnemy2 = lego;
            floorController.floorEnemy3 = oil;
            floorController.upEnemy = lamp;
            floorController.player = hero;
            floorController.floorUpperSetActive = floors[(i + 1) % 3];

            var counter = Trigger("FloorUp" + i, floor, 0, -3).AddComponent<FloorUpperController>();
            counter.floorWhoGoUp = floor;
            counter.floorGoUpSetActive = spawner;
            counter.player = hero;

            Trigger("FloorShow" + i, floor, 0, 0).AddComponent<FloorUpTriggerControll>().floorUpperSetActive = spawner;
        }
        var lastStep = Trigger("LastStep", floors[2], 5, 6.5f);
        lastStep.AddComponent<PlatformEffector2D>();
        lastStep.AddComponent<DiactivateLastFloor>().StairsAt3Floor = stairs;
    }

    static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged")
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.parent = parent ? parent.transform : null;
        gameObject.transform.localPosition = new Vector3(x, y, 0);
        return gameObject;
    }

    static GameObject Tap(string name, GameObject parent, Action onClick)
    {
        var gameObject = Make(name, parent);
        gameObject.AddComponent<Button>().onClick = onClick;
        return gameObject;
    }

    static Text Label(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();

    static void Labelled<T>(string name, GameObject parent) where T : Component, new()
    {
        var gameObject = Make(name, parent);
        gameObject.AddComponent<Text>();
        gameObject.AddComponent<T>();
    }

    static GameObject Trigger(string name, GameObject parent, float x, float y)
    {
        var gameObject = Make(name, parent, x, y);
        gameObject.AddComponent<BoxCollider2D>().size = new Vector2(3, 1);
        return gameObject;
    }

    static BoxCollider2D Ground(string name, GameObject parent, float y)
    {
        var ground = Make(name, parent, 0, y);
        ground.layer = GroundLayer;
        var collider = ground.AddComponent<BoxCollider2D>();
        collider.size = new Vector2(14, 0.4f);
        return collider;
    }

    static GameObject Drawn(string name, GameObject parent)
    {
        var gameObject = Make(name, parent);
        gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
        return gameObject;
    }

    static GameObject Prefab(string name, string tag = "Untagged")
    {
        var gameObject = Drawn(name, null);
        gameObject.tag = tag;
        Engine.Prefab(gameObject);
        return gameObject;
    }

    static GameObject Coin(string name, string tag)
    {
        var coin = Prefab(name, tag);
        coin.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
        coin.AddComponent<DestroyCoins>();
        return coin;
    }

    static GameObject Obstacle<T>(string name, string tag) where T : Component, new()
    {
        var obstacle = Prefab(name, tag);
        obstacle.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
        Art(obstacle.AddComponent<T>());
        obstacle.AddComponent<DestroyEnemyNotCollider>();
        return obstacle;
    }

    /// <summary>Gives each Sprite field of a script a placeholder named after the field.</summary>
    static T Art<T>(T script)
    {
        foreach (var field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(Sprite))
            {
                field.SetValue(script, new Sprite { name = field.Name });
            }
        }
        return script;
    }
}
