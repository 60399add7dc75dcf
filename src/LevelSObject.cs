/*
 * Acts as one level tile in the selection slider, taking its level number from the lvlNumber text.
 * It uses that number to pick its sprite and the stars saved for the level. After a 0.5 s start
 * delay, each LateUpdate enlarges the tile and sets LevelSelection_BikeMaster.SelectedLevel when
 * its rounded distance to objToCheck is below 4, and otherwise scales it back. Each LateUpdate
 * also tints the tile by isLock.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSObject : MonoBehaviour {
	public Transform objToCheck;
	public Transform selected;
	public TextMesh lvlNumber;
	public SpriteRenderer skin;
	public SliderControllerNew sliderControlerRef;
	public LevelButtonsCreator_BM levelsBtnCreatorRef;

	public int isLock;

	public GameObject star1,star2,star3;

	Vector3 orgPos;
	public static LevelSObject instance;
	bool canCheck;
	Color unlockedColor, lockedColor;
	
	void Start () {		
		instance = this;
		orgPos = transform.localPosition;
		// Focus checks begin only after this 0.5 s delay.
		Invoke("ActiveChecking", 0.5f);

		UpdateSprite();
		// Both colors come from the skin's color at Start, differing only in alpha: 1 when
		// unlocked and 0.3 when locked (isLock == 1).
		unlockedColor = skin.color;
		unlockedColor.a = 1.0f;
		lockedColor = skin.color;
		lockedColor.a = 0.3f;

		star1.gameObject.SetActive(false);
		star2.gameObject.SetActive(false);
		star3.gameObject.SetActive(false);

		// The lvlNumber text must parse as an int, or int.Parse throws here and in UpdateSprite.
		displayStars(int.Parse(lvlNumber.text));
	}


	public void displayStars(int LvlNum) {

		// Zero stored keys leaves all three stars hidden, as Start set them; three or more shows
		// all three.
		if (PlayerPrefs.GetInt(StoreManager.KeysAccheivedInLevel[LvlNum]) >= 3)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(true);
			star3.gameObject.SetActive(true);
		}

		if (PlayerPrefs.GetInt(StoreManager.KeysAccheivedInLevel[LvlNum]) == 2)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(true);
			star3.gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt(StoreManager.KeysAccheivedInLevel[LvlNum]) == 1)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(false);
			star3.gameObject.SetActive(false);
		}



	}

	public void UpdateSprite () {
		// Level numbers are 1-based, so level 1 uses _sprits[0].
		skin.sprite = levelsBtnCreatorRef._sprits[int.Parse(lvlNumber.text) - 1];
	}


	void ActiveChecking () {
		canCheck = true;
	}

	void LateUpdate () {
		if (!canCheck) {
			return;
		}

		// Example: a distance of 3.4 rounds to 3 and the tile is focused; a distance of 3.6 rounds
		// to 4 and it is not.
		if (checkFocusedBtn() < 4) {
			iTween.ScaleTo(gameObject, iTween.Hash("Scale" , Vector3.one * 1.5f, "time",0.5));
			LevelSelection_BikeMaster.SelectedLevel = int.Parse(lvlNumber.text);
		} else {
			iTween.ScaleTo(gameObject, iTween.Hash("Scale" , Vector3.one, "time",0.5));
		}

		if (isLock == 1) {
			skin.color = lockedColor;
		} else {
			skin.color = unlockedColor;
		}
	}

	int checkFocusedBtn () {		
		return Mathf.RoundToInt(Vector3.Distance(transform.position, objToCheck.position));
	}
}
