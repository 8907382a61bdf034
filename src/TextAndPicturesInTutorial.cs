/*
 * Steps through a tutorial of pages 0 to 7 held in MainData.pageNumber. NextPage and PreviousPage
 * clamp the number and call RefrashPage, which toggles the buttons and the upper or lower text and
 * fills it in Russian or English. Update redraws the counter every frame and applies the page 0
 * layout. Start resets to page 0 and reads the language choice from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextAndPicturesInTutorial : MonoBehaviour {

	public Text upperText;
	public Text downText;
	public Text pageNumberText;
	public Text gameNameText;
	public GameObject backButton;
	public GameObject nextPageButton;
	public GameObject previosPageButton;

	// Use this for initialization
	void Start () 
	{
		MainData.pageNumber = 0;
		backButton.SetActive(false);
		downText.enabled = false;
		// The language comes from the RussianLanguage key each time this screen starts, and every
		// page shown afterwards reads it.
		MainData.isRussianTextEnabled = PlayerPrefs.GetInt ("RussianLanguage");
	}

	public void NextPage()
	{
		MainData.pageNumber = MainData.pageNumber + 1;
		// The upper clamp is 8, one above the last page RefrashPage fills; on page 7 the next
		// button is hidden, so the buttons normally stop there.
		if (MainData.pageNumber > 8) 
		{
			MainData.pageNumber = 8; 
		}
		RefrashPage(MainData.pageNumber);
	}
	
	public void PreviousPage()
	{
		MainData.pageNumber = MainData.pageNumber - 1;
		if (MainData.pageNumber < 0) 
		{
			MainData.pageNumber = 0;
		}
		RefrashPage (MainData.pageNumber);
	}

	void RefrashPage(int currentPage)
	{
		// Pages 1 and 7 use the upper text and pages 2 to 6 the lower text; any other value
		// changes nothing.
		switch(currentPage)
		{
		// Page 0 is left to Update, which applies its layout every frame.
		case 0:
			
			break;
		case 1: 
			backButton.SetActive(false);
			// Only page 1 hides the game title; going back to page 0 shows it again through
			// Update.
			gameNameText.enabled = false;
			previosPageButton.SetActive (true);
			nextPageButton.SetActive(true);
			upperText.enabled = true;
			downText.enabled = false;
		if(MainData.isRussianTextEnabled == 1)
		{
			upperText.text = "Всего 100 этажей и твоя цель - добраться до последнего. Но ты будешь начинать с начала много раз, ведь чем выше - тем сложнее. За каждую попытку ты собираешь монеты, используй их, чтобы улучшить свои показатели. ";
		}else{
			upperText.text = "There is 100 floors and your goal is to reach the last one. But you will begin again and again, because higher means more difficult. For each attempt you collect coins, use them to improve your performances.";
		}
			break;
		case 2:
			backButton.SetActive(false);
			previosPageButton.SetActive (true);
			nextPageButton.SetActive(true);
			upperText.enabled = false;
			downText.enabled = true;

		if(MainData.isRussianTextEnabled == 1)
		{
			downText.text = "Количество собранных монет умножается на пройденные этажи. Каждый раз.";
		}else{
			downText.text = "The number of collected coins multiplied by the passed floors. Everytime.";
		}

			break;
		case 3:
			backButton.SetActive(false);
			previosPageButton.SetActive (true);
			nextPageButton.SetActive(true);
			upperText.enabled = false;
			downText.enabled = true;
		if(MainData.isRussianTextEnabled == 1)
		{
			downText.text = "Чем дольше ты играешь, тем быстрее заканчивается выносливость. Используй эту кнопку, чтобы дольше оставаться в тонусе. Клик-клик-клик...";
		}else{
			downText.text = "As longer you play - stamina finishes faster. Use this button to stay longer in good shape. Click-click-click...";
		}
			break;

		case 4:
			backButton.SetActive(false);
			previosPageButton.SetActive (true);
			nextPageButton.SetActive(true);
			upperText.enabled = false;
			downText.enabled = true;
		if(MainData.isRussianTextEnabled == 1)
		{
			downText.text = "Столкновенеи с препятствиями отнимает одну монету каждого номинала и одну жизнь. Используй ПРЫЖОК, чтобы избегать этого.";
		}else{
			downText.text = "Collision with an obstacle takes one coin of each denomination and one life. Use JUMP to avoid it.";
		}
			break;

		case 5:
			backButton.SetActive(false);
			previosPageButton.SetActive (true);
			nextPageButton.SetActive(true);
			upperText.enabled = false;
			downText.enabled = true;
		if(MainData.isRussianTextEnabled == 1)
		{
			downText.text = "Используй УСКОРЕНИЕ, но только когда ты НЕ стоишь на поверхности, например, в комбинации с обычным прыжком.";
		}else{
			downText.text = "Use POWER JUMP, but only when you do NOT stand on the surface, for example, in combination with the normal jump.";
		}
			break;

		case 6:
			backButton.SetActive(false);
			previosPageButton.SetActive (true);
			nextPageButton.SetActive(true);
			upperText.enabled = false;
			downText.enabled = true;
			// The cleared text is replaced at once by one of the two branches below.
			downText.text = string.Empty;
		if(MainData.isRussianTextEnabled == 1)
		{
			downText.text = "Собирай темные монеты, с их помощью ты сможешь перепрыгивать через этажи, но избегай попадания под лестницу, а то потеряешь время.";
		}else{
			downText.text = "Collect dark coins, with their help, you can jump through the floors, but avoid falling under the stairs - you will lose time.";
		}
			break;
		case 7: 
			// The last page swaps the next button for the back button.
			backButton.SetActive(true);
			previosPageButton.SetActive (true);
			nextPageButton.SetActive(false);
			upperText.enabled = true;
			downText.enabled = false;
		if(MainData.isRussianTextEnabled == 1)
		{
			upperText.text = "Подсказки: \n1.Улучшайся\n 2.Используй разные комбинации прыжков \n 3.Не торопись использовать темные монеты \n 4.Просмотр рекламы дает реальные бонусы ;)";
		}else{
			upperText.text = "Tips: \n 1.Improves \n 2.Use different combinations of jumps \n 3.Do not rush to use a dark coin \n 4.Watching advertising gives real bonuses ;)";
		}
			break;
		}
	}
	void Update ()
	{
		// The counter uses 7 as the last page number, so the first page reads 0/7.
		pageNumberText.text = string.Empty + MainData.pageNumber + "/7";

		//ЭТОТ КОД ДЕЙСТВИТЕЛЬНО НАПРАВЛЕН НА ТО, ЧТОБЫ УБРАТЬ ТЕКСТ В ПЕРВОМ ОКНЕ. НЕ ТРОГАЙ. ОСТАВЬ КАК ЕСТЬ
		if (MainData.pageNumber == 0) 
		{
			// These settings are forced every frame on page 0, so any change other code makes to
			// these buttons or texts does not last while page 0 is shown.
			backButton.SetActive(false);
			gameNameText.enabled = true;
			previosPageButton.SetActive (false);
			nextPageButton.SetActive(true);
			upperText.enabled = false;
			downText.enabled = false;
		}
	}
}
