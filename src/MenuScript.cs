/*
 * Runs the main menu: switches between the menu, credits, achievements and question canvases,
 * toggles language and audio settings kept in PlayerPrefs, and loads the play scene. On a first
 * launch, detected by a missing FirstGamePlay key, Start writes default settings and progress, and
 * Update writes the progress again once and clears the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour


{
    public GameObject menuCanvas;
    public GameObject creditsCanvas;
    public GameObject achivmentsCanvas;
    public GameObject questionCanvas;
    /// <summary>
    /// Found by name in Start, so the click handlers depend on Start having run.
    /// </summary>
    AudioSource clickSound;
    public GameObject changeLanguageButtonRus;
    public GameObject changeLanguageButtonEng;
    public GameObject eventSystem;
    public GameObject strelka;
    public GameObject playButton;


    private void Start()
    {
        menuCanvas.SetActive(true);
        creditsCanvas.SetActive(false);
        achivmentsCanvas.SetActive(false);
        questionCanvas.SetActive(false);
        strelka.SetActive(false);
        playButton.SetActive(true);


        // Uses the static value current at this point; PlayerPrefs is read again just after.
        if (MainData.isRussianTextEnabled == 0)
        {
            changeLanguageButtonEng.SetActive(true);
            changeLanguageButtonRus.SetActive(false);
        }
        else
        {
            changeLanguageButtonRus.SetActive(true);
            changeLanguageButtonEng.SetActive(false);
        }

        clickSound = GameObject.Find("Click1").GetComponent<AudioSource>();
        MainData.isRussianTextEnabled = PlayerPrefs.GetInt("RussianLanguage");
        MainData.audioIsOn = PlayerPrefs.GetInt("audioIsOn");


        // The key is written at once, so this branch runs only once per set of saved data;
        // firstGamePlay = 1 also makes Update call Reset a second time.
        if (!PlayerPrefs.HasKey("FirstGamePlay"))
        {
            MainData.firstGamePlay = 1;
            PlayerPrefs.SetInt("FirstGamePlay", MainData.firstGamePlay);

            MainData.audioIsOn = 1;
            PlayerPrefs.SetInt("audioIsOn", MainData.audioIsOn);

            MainData.bestScore = 888;
            PlayerPrefs.SetInt("bestScore", MainData.bestScore);

            strelka.SetActive(true);
            playButton.SetActive(false);



            Reset();
        }
        // Values other than 0 and 1 leave the listener volume unchanged.
        if (MainData.audioIsOn == 1)
        {
            AudioListener.volume = 1;
        }
        if (MainData.audioIsOn == 0)
        {
            AudioListener.volume = 0;
        }
    }

    public void GoToPlayScene()
    {

        SceneManager.LoadScene(1);

    }


    /// <summary>
    /// Writes starting progress straight to PlayerPrefs without touching MainData, so it takes
    /// effect when MainData.Awake next reads it. Language, audio and bestScore are not written
    /// here.
    /// </summary>
    public void Reset()
    {
        PlayerPrefs.SetFloat("MaxStamina", 150);
        PlayerPrefs.SetFloat("CoinsCount", 0);
        PlayerPrefs.SetFloat("EmauntToBuyStamina", 1);
        PlayerPrefs.SetInt("MaxFloor", 0);
        PlayerPrefs.SetFloat("AmountToBuySuperJump", 100);
        PlayerPrefs.SetFloat("PlusCurentStaminaByClick", 5);
        PlayerPrefs.SetFloat("MoneyNeedToBuyCurrentStamina", 1);
        PlayerPrefs.SetInt("SuperJumpIsBot", 0);
        PlayerPrefs.SetInt("MaxLives", 6);
        PlayerPrefs.SetFloat("MoneyNeedToBuyMaxLives", 10);
        PlayerPrefs.SetInt("UnlockPowerJump", 0);
        PlayerPrefs.SetFloat("MoneyNeeToBuyPowerJump", 100);
        PlayerPrefs.SetInt("HowManyTry", 0);
        PlayerPrefs.SetInt("CoificientMultiplyAdvertisment", 2);
        PlayerPrefs.SetInt("CoeficientMultiplyStamina", 1);

    }

    private void Update()
    {
        // The flag is cleared and stored, so later frames skip this.
        if (MainData.firstGamePlay == 1)
        {
            Reset();

            MainData.firstGamePlay = 0;
            PlayerPrefs.SetInt("FirstGamePlay", MainData.firstGamePlay);
        }

    }

    public void GoToAchivments()
    {
        clickSound.Play();
        menuCanvas.SetActive(false);
        questionCanvas.SetActive(false);
        achivmentsCanvas.SetActive(true);

    }

    public void GoToCredits()
    {
        clickSound.Play();
        menuCanvas.SetActive(false);
        questionCanvas.SetActive(false);
        creditsCanvas.SetActive(true);

    }

    public void GoToMenu()
    {
        clickSound.Play();
        creditsCanvas.SetActive(false);
        achivmentsCanvas.SetActive(false);
        questionCanvas.SetActive(false);
        menuCanvas.SetActive(true);
        playButton.SetActive(true);

        strelka.SetActive(false);
        MainData.pageNumber = 0;


    }
    /// <summary>
    /// Opens the question canvas without hiding the current one.
    /// </summary>
    public void GoToQuestinCanvas()
    {
        clickSound.Play();
        questionCanvas.SetActive(true);

    }


    public void ExitGame()
    {
        Application.Quit();
    }

    /// <summary>
    /// Flips the language flag between 0 and 1, saves it under RussianLanguage and shows the
    /// matching button.
    /// </summary>
    public void changeLanguage()
    {
        if (MainData.isRussianTextEnabled == 0)
        {
            changeLanguageButtonEng.SetActive(false);
            changeLanguageButtonRus.SetActive(true);
            MainData.isRussianTextEnabled = 1;
            PlayerPrefs.SetInt("RussianLanguage", 1);
        }
        else
        {

            changeLanguageButtonEng.SetActive(true);
            changeLanguageButtonRus.SetActive(false);
            MainData.isRussianTextEnabled = 0;
            PlayerPrefs.SetInt("RussianLanguage", 0);
        }
    }




    public void turnOnOffAudio()
    {
        // The stored flag decides the toggle. The second test reads MainData.audioIsOn, which this
        // method leaves unchanged, so only one branch runs and a stored 1 becomes 0 or a 0 becomes
        // 1.
        MainData.audioIsOn = PlayerPrefs.GetInt("audioIsOn");

        if (MainData.audioIsOn == 1)
        {
            AudioListener.volume = 0;
            PlayerPrefs.SetInt("audioIsOn", 0);

        }
        if (MainData.audioIsOn == 0)
        {
            AudioListener.volume = 1;
            PlayerPrefs.SetInt("audioIsOn", 1);

        }
    }



}
