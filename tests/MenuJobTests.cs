// Jobs 1-8 of shared/jobs.md: the Menu and Loading scenes, through the example's scenes and commands.
using System.Linq;
using UnityEngine;
using Xunit;
using static Session;

public class MenuJobTests
{
    [Fact]
    public void Job01_FirstLaunchSavesStartingValuesAndShowsTheArrow()
    {
        var game = new Session();
        Assert.Equal(150f, PlayerPrefs.GetFloat("MaxStamina"));
        Assert.Equal(6, PlayerPrefs.GetInt("MaxLives"));
        Assert.Equal(5f, PlayerPrefs.GetFloat("PlusCurentStaminaByClick"));
        Assert.Equal(new[] { 1f, 10f, 100f, 100f }, new[] { "MoneyNeedToBuyCurrentStamina", "MoneyNeedToBuyMaxLives", "AmountToBuySuperJump", "MoneyNeeToBuyPowerJump" }.Select(PlayerPrefs.GetFloat));
        Assert.Equal(1, PlayerPrefs.GetInt("CoeficientMultiplyStamina"));
        Assert.Equal(2, PlayerPrefs.GetInt("CoificientMultiplyAdvertisment"));
        Assert.Equal(888, PlayerPrefs.GetInt("bestScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("audioIsOn"));
        Assert.True(Shown("strelka"));
        Assert.False(Shown("playButton"));

        PlayerPrefs.SetFloat("CoinsCount", 7);
        game.ToPlay().Run("click toMenuButton", "frames 2");
        Assert.Equal("Menu", Engine.sceneName);
        Assert.True(Shown("playButton"));
        Assert.False(Shown("strelka"));
        Assert.Equal(7f, PlayerPrefs.GetFloat("CoinsCount"));
    }

    [Theory]
    [InlineData("creditsButton", "CreditsCanvas", "creditsBack", 0)]
    [InlineData("tutorialButton", "TutorialCanvas", "tutorialBack", 7)]
    [InlineData("optionsButton", "OptionsCanvas", "optionsBack", 0)]
    public void Job02_MenuScreensOpenWithTheClickAndGoBack(string open, string canvas, string back, int pages)
    {
        var game = new Session().Run("click " + open);
        Assert.True(Shown(canvas));
        Assert.True(Playing("Click1"));
        for (int page = 0; page < pages; page++)
        {
            game.Run("frames 1", "click nextPage");
        }
        game.Run("click " + back);
        Assert.False(Shown(canvas));
        Assert.True(Shown("MenuCanvas"));
        Assert.True(Shown("playButton"));
    }

    [Fact]
    public void Job03_LanguageSwapsButtonsAndTextsAtOnce()
    {
        var game = new Session().Run("click optionsButton", "frames 1", "click languageEnglish", "frames 1");
        Assert.True(Shown("languageRussian"));
        Assert.False(Shown("languageEnglish"));
        Assert.Equal(1, PlayerPrefs.GetInt("RussianLanguage"));
        Assert.Equal("Настройки", Text("OptionText"));
        Assert.Equal("Выход", Text("ExitText"));
        Assert.Equal("Назад", Text("OptionsBackText"));

        game.Run("click optionsBack", "frames 1");
        Assert.Equal("Начать", Text("PlayText"));
        game.Run("click playButton", "frames 5");
        Assert.Equal("Новый забег", Text("NewRunText"));
    }

    [Fact]
    public void Job04_MusicTogglesTheVolumeAndTheMenuAppliesIt()
    {
        var game = new Session().Run("click optionsButton", "click musicButton");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("audioIsOn"));
        game.Run("click musicButton");
        Assert.Equal(1f, AudioListener.volume);
        game.Run("click musicButton", "click optionsBack", "click playButton", "frames 4");
        AudioListener.volume = 1;
        game.Run("click toMenuButton", "frames 2");
        Assert.Equal(0f, AudioListener.volume);
    }

    [Fact]
    public void Job05_ResetAllDataRestoresStartingValues()
    {
        var game = new Session();
        PlayerPrefs.SetFloat("MaxStamina", 999);
        PlayerPrefs.SetInt("UnlockPowerJump", 1);
        game.Run("click optionsButton", "click resetButton");
        Assert.Equal(150f, PlayerPrefs.GetFloat("MaxStamina"));
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockPowerJump"));
    }

    [Fact]
    public void Job06_TutorialPagesCountAndEndWithBack()
    {
        var game = new Session().Run("click tutorialButton", "frames 1");
        Assert.Equal("0/7", Text("PageNumberText"));
        Assert.True(Find("GameNameText").GetComponent<UnityEngine.UI.Text>().enabled);
        game.Run("click nextPage", "frames 1");
        Assert.Equal("1/7", Text("PageNumberText"));
        Assert.StartsWith("There is 100 floors", Text("UpperText"));
        for (int page = 2; page <= 7; page++)
        {
            game.Run("click nextPage", "frames 1");
        }
        Assert.Equal("7/7", Text("PageNumberText"));
        Assert.StartsWith("Tips:", Text("UpperText"));
        Assert.True(Shown("tutorialBack"));
        Assert.False(Shown("nextPage"));

        game.Run("click previousPage", "frames 1");
        Assert.StartsWith("Collect dark coins", Text("DownText"));
        MainData.isRussianTextEnabled = 1;
        game.Run("click previousPage", "frames 1");
        Assert.StartsWith("Используй УСКОРЕНИЕ", Text("DownText"));
    }

    [Fact]
    public void Job07_ExitQuits()
    {
        var game = new Session().Run("click exitButton");
        Assert.True(game.host.quit);
    }

    [Fact]
    public void Job08_PlayLoadsTheLoadingSceneThenThePlayScene()
    {
        var game = new Session().Run("click optionsButton", "click optionsBack", "click playButton", "frames 1");
        Assert.Equal("Loading", Engine.sceneName);
        game.Run("frames 1");
        Assert.Equal("0 %", Find("LoadingText").GetComponent<GUIText>().text);
        game.Run("frames 1");
        Assert.Equal("playScene", Engine.sceneName);
    }
}
