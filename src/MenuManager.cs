/*
 * Drives the menu for the selected stage. On activation it maps the MenuCanvas children by name,
 * shows the stage's request and number, and swaps the hint and answer button art according to the
 * saved HintOpen and AnswerOpen flags. Both hint and answer go through a rewarded-video popup
 * until they are opened, and the answer stays locked until the hint is open. Update polls
 * AdController.watchMovie and moves to HintScene once a video has finished. The other buttons
 * change scene or open outside links.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TMPro;

public class MenuManager : LayoutController {

	/// <summary>
	/// Maps child names to objects and is filled in OnActiveLayout; the indexer throws
	/// KeyNotFoundException if a name is missing from the canvas.
	/// </summary>
	private Dictionary<string, GameObject> GO = new Dictionary<string, GameObject> ();
	public GameObject popup;
	private StageSetting stageSetting;
	private AtlasSprite atlasSprite;
	private TextMeshProUGUI requestTextTM;
	private TextMeshProUGUI requestNumberTM;

	public override IEnumerator OnActiveLayout ()
	{
		ObjectController.GetAllGameObject (GameObject.Find ("MenuCanvas"));
		// ObjectGO is read right after GetAllGameObject and before HideDictionary, the same order
		// every layout in these files uses.
		GO = ObjectController.ObjectGO;
		ObjectController.HideDictionary ();
		stageSetting = GameObject.Find ("StageSetting").GetComponent<StageSetting> ();
		atlasSprite = new AtlasSprite("Images/GameUI_Texture");
		requestTextTM = GO["Title"].GetComponent<TextMeshProUGUI>();
		requestNumberTM = GO["Number"].GetComponent<TextMeshProUGUI>();

		// Set to true here and set back to false on the title screen.
		UserData.SetFlag ("IsHint", true);
		SetKey ();
		SetRequestText ();
		yield return null;
	}

	private void Update(){
		// Polled every frame. The flag is cleared in MovieFinishAction right after the scene
		// change is requested, so the change is triggered only once per finished video.
		if (AdController.watchMovie) {
			MovieFinishAction ();
		}
	}

	private void MovieFinishAction () {
		ChangeScene ("HintScene");
		AdController.watchMovie = false;
	}

	private void SetRequestText()
	{
		var stageData = stageSetting.GetStageData (UserData.selectStage);
		requestTextTM.text = stageData.request;
		// Concatenating with an empty string turns the number into text, so stage 7 shows "7".
		requestNumberTM.text = "" + UserData.selectStage;
	}

	private void SetKey() {
		// Per-stage keys are built by appending the number, so stage 3 reads HintOpen3. With the
		// hint open, the hint button gets the finished art and the answer button gets the white
		// art.
		if (UserData.GetFlag ("HintOpen" + UserData.selectStage)) {
			var hintImage = GO ["ButtonShowHint"].GetComponent<Image> ();
			hintImage.sprite = atlasSprite.GetSprite ("MenuListBaseAfter");
			var answerImage = GO ["ButtonShowAnswer"].GetComponent<Image> ();
			answerImage.sprite = atlasSprite.GetSprite ("MenuListBaseWhite");
		}
		// This runs after the hint check, so an opened answer overrides the answer sprite set just
		// above.
		if (UserData.GetFlag ("AnswerOpen" + UserData.selectStage)) {
			var answerImage = GO ["ButtonShowAnswer"].GetComponent<Image> ();
			answerImage.sprite = atlasSprite.GetSprite ("MenuListBaseAfter");
		}
	}

	public void OnClickButtonBack () {
		Sound.PlaySE ("pyoko");
		UserData.fromMenu = true;
		// Counts returns to the game from this menu; a stored 2 becomes 3.
		int count = UserData.GetInt ("showHintCount");
		count++;
		UserData.SetInt ("showHintCount", count);
		ChangeScene ("GameScene");
	}

	public void OnClickButtonShowHint () {
		Sound.PlaySE ("pyoko");
		UserData.isAnswer = false;
		// isAnswer is set to false first, so HintScene is reached on the hint path. An unopened
		// hint goes through the video popup, and an opened one goes straight to HintScene.
		if (!UserData.GetFlag ("HintOpen" + UserData.selectStage)) {
			OpenPopupShowMovie ();
		} else {
			ChangeScene ("HintScene");
		}
	}

	public void OnClickButtonShowAnswer () {
		// The tap is ignored, with no sound, until this stage's hint is open.
		if (!UserData.GetFlag ("HintOpen" + UserData.selectStage)) {
			return;
		}

		Sound.PlaySE ("pyoko");
		UserData.isAnswer = true;
		if (!UserData.GetFlag ("AnswerOpen" + UserData.selectStage)) {
			OpenPopupShowMovie ();
		} else {
			ChangeScene ("HintScene");
		}
	}

	public void OnClickButtonTop () {
		Sound.PlaySE ("pyoko");
		// Setting this to 0 makes StoryManager fall back to the latest stage.
		UserData.selectStage = 0;
		ChangeScene ("StoryScene");
	}

	public void OnClickButtonStageSelect () {
		Sound.PlaySE ("pyoko");
		ChangeScene ("StageSelectScene");
	}

	public void OnClickButtonTwitter () {
		Sound.PlaySE ("pyoko");
		UserData.SetFlag ("Twetter", true);
		GO["ButtonTwitter"].GetComponent<SocialConnector.ShareController> ().OnClickShare ();
	}

	public void OnClickButtonHowTo () {
		Sound.PlaySE ("pyoko");
		OpenPopupTutorial();
	}

	public void OnClickButtonReview() {
		Sound.PlaySE ("pyoko");
		UnityEngine.Analytics.Analytics.CustomEvent ("OnClickButtonReview");
		Application.OpenURL (URL.GetStoreURL());
	}

	public void OnClickOtherApp () {
		Sound.PlaySE ("pyoko");
		Application.OpenURL (URL.OtherAppURL());
	}

	public void OpenPopupTutorial () {
		var popupImage = (GameObject)Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;
		// Passing false keeps the prefab's local layout under the popup parent instead of keeping
		// its world position.
		popupImage.transform.SetParent(popup.transform, false);
	}

	private void OpenPopupShowMovie () {
		// If IronSource reports no rewarded video ready, the no-movie popup opens instead.
		if (!IronSource.Agent.isRewardedVideoAvailable ()) {
			OpenPopupNoMovie ();
			return;
		}
		var popupImage = (GameObject)Instantiate(Resources.Load("Prefabs/Popup/Popup_ShowMovie")) as GameObject;
		popupImage.transform.SetParent(popup.transform, false);
	}

	private void OpenPopupNoMovie () {
		var popupImage = (GameObject)Instantiate(Resources.Load("Prefabs/Popup/Popup_NoMovie")) as GameObject;
		popupImage.transform.SetParent(popup.transform, false);
	}
}
