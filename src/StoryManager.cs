/*
 * Runs the story screen. On activation it maps the front and back canvases, picks the stage (the
 * selected one if old, otherwise the latest), loads that stage's shop prefab and its Face
 * renderer, and shows the tutorial once. When isManga is set, StoryStart begins the story and each
 * tap calls StoryMoveOn. Each line is typed out one character every 0.05s through Invoke. A tap
 * during typing finishes the current line. After the last line, the OK, list and other-app buttons
 * return to full white, the request text appears, and OK leads to GameScene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TMPro;

public class StoryManager : LayoutController {
	private AtlasSprite atlasSprite;
	private Dictionary<string, GameObject> frontGO = new Dictionary<string, GameObject> ();
	private Dictionary<string, GameObject> backGO = new Dictionary<string, GameObject> ();
	private Dictionary<string, GameObject> shopGO = new Dictionary<string, GameObject>();
	public GameObject popup;
	public GameObject shop;
	private StageSetting stageSetting;
	private StageSettingBase stageData;
	private StorySetting storySetting;
	/// <summary>
	/// Keyed by line number from 1 and read with nowLine; faceData is read with the same key.
	/// </summary>
	private Dictionary<int, string> storyData = new Dictionary<int, string> ();
	private Dictionary<int, string> faceData = new Dictionary<int, string> ();
	private TextMeshProUGUI storyTM;
	private TextMeshProUGUI requestTextTM;
	private TextMeshProUGUI requestNumberTM;
	private bool storyEnd;
	private SpriteRenderer faceSR;
	/// <summary>
	/// True while a line is still being typed. The tap handlers use it to decide between finishing
	/// the line and acting.
	/// </summary>
	private bool mainTextAnimatingFlag;
	private int mainTextAnimationStep;
	private string mainTextString;
	private string viewText;
	private int nowLine;
	private int storyMaxCount;

	public override IEnumerator OnActiveLayout(){
		Sound.StopAllSound();
		Sound.PlayBGM("top");
		ObjectController.GetAllGameObject (GameObject.Find ("StoryFrontCanvas"));
		frontGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary ();
		ObjectController.GetAllGameObject (GameObject.Find ("StoryBackCanvas"));
		backGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary ();
		stageSetting = GameObject.Find ("StageSetting").GetComponent<StageSetting> ();
		storySetting = GameObject.Find ("StorySetting").GetComponent<StorySetting> ();
		atlasSprite = new AtlasSprite("Images/Shop_Texture");
		storyTM = frontGO ["StoryText"].GetComponent<TextMeshProUGUI> ();
		requestTextTM = frontGO["RequestText"].GetComponent<TextMeshProUGUI>();
		requestNumberTM = frontGO["RequestNumber"].GetComponent<TextMeshProUGUI>();
		// Holds the saved progress for the rest of this screen.
		UserData.latestStage = UserData.GetInt ("LatestStageNumber");
		storyEnd = false;
		// OK stays grey until StoryMoveOn reaches the end of the story and sets it back to white.
		frontGO ["ButtonOK"].GetComponent<Image> ().color = new Color (0.8f, 0.8f, 0.8f, 1f);
		// A value of 0 means no stage was picked, as after the menu's Top button, so the latest
		// stage is used.
		if (UserData.selectStage == 0) {
			UserData.selectStage = UserData.latestStage;
		}
		if (UserData.isOldStage) {
			stageData = stageSetting.GetStageData (UserData.selectStage);
		} else {
			stageData = stageSetting.GetStageData (UserData.latestStage);
		}
		// The shop is built before StoryStart can run, because StoryStart needs faceSR.
		SetShopImage ();
		SetRequestNumber ();
		StageFlag.ResetStageData ();
		if(!UserData.GetFlag("ShowTutorialStory")){
			OpenPopupTutorialStory ();
			UserData.SetFlag ("ShowTutorialStory", true);
		}
		// The story runs only when this screen is entered with isManga set. Clearing the flag
		// keeps a later activation from replaying it unless the flag is set again.
		if (UserData.isManga){
			StoryStart ();
			UserData.isManga = false;
		}
		AdController.ShowBottomBanner();
		AdController.HideRectangleBanner();
		AdController.HideCompanyBanner();
		yield return null;
	}

	private void SetShopImage(){
		// The prefab path ends in the stage's shopNumber, so 2 loads Prefabs/Shop/Shop2.
		var image = (GameObject)Instantiate(Resources.Load("Prefabs/Shop/Shop"+stageData.shopNumber)) as GameObject;
		image.transform.SetParent(shop.transform, false);
		ObjectController.GetAllGameObject (image);
		shopGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary ();
		faceSR = shopGO ["Face"].GetComponent<SpriteRenderer>();
	}

	private void SetRequestText()
	{
		requestTextTM.text = stageData.request;
	}

	private void SetRequestNumber()
	{
		requestNumberTM.text = "" + stageData.stageNumber;
	}

	public void ShowManga () {
		// Once the story has ended, the manga can no longer be opened from here.
		if (storyEnd) {
			return;
		}
		Sound.PlaySE ("pyoko");
		ChangeScene ("MangaScene");
	}

	public void StoryStart () {
		// Story lines are indexed from 1 to Count; storyMaxCount (Count - 1) is the last line a tap
		// still moves on from, so with 4 entries the lines run 1..4.
		nowLine = 1;
		if (UserData.isOldStage) {
			storyData = storySetting.GetStoryData (UserData.selectStage);
			faceData = storySetting.GetStoryFaceData (UserData.selectStage);
		} else {
			storyData = storySetting.GetStoryData (UserData.latestStage);
			faceData = storySetting.GetStoryFaceData (UserData.latestStage);	
		}
		storyMaxCount = storyData.Count - 1;
		frontGO ["StoryTextArea"].SetActive (true);
		ViewMainText (storyData [nowLine]);
		faceSR.sprite = atlasSprite.GetSprite ("WhiteCat-WhiteCatFace_" + faceData [nowLine]);
		// The list and other-app buttons are dimmed while the story runs. Their handlers only
		// block taps while a line is typing, so they still respond between lines.
		frontGO ["ButtonList"].GetComponent<Image> ().color = new Color (0.8f, 0.8f, 0.8f, 1f);
		frontGO ["ButtonOtherApp"].GetComponent<Image> ().color = new Color (0.8f, 0.8f, 0.8f, 1f);
	}

	private void ViewMainText (string _storyText) {
		// The text is cleared and the step reset so the new line types from its start; the first
		// call below shows one character at once.
		storyTM.text = "";
		mainTextAnimatingFlag = true;
		mainTextString = _storyText;
		mainTextAnimationStep = 0;
		MainTextAnimation ();
	}

	private void MainTextAnimation () {
		// The step counts visible characters and is clamped to the length, so Substring never runs
		// past the end, even after a forced finish. "Hello" shows H, He, Hel, Hell, Hello and
		// stops; an empty string shows nothing and stops at once.
		mainTextAnimationStep++;
		if (mainTextAnimationStep > mainTextString.Length) {
			mainTextAnimationStep = mainTextString.Length;
		}
		viewText = mainTextString.Substring (0, mainTextAnimationStep);
		storyTM.text = viewText;
		if (mainTextAnimationStep >= mainTextString.Length) {
			mainTextAnimatingFlag = false;
			return;
		}
		// Invoke calls the method again by name after 0.05s, so a 20-character line takes about a
		// second.
		Invoke ("MainTextAnimation", 0.05f);
	
	}

	private void MainTextAnimationForceFinish () {
		// This only moves the step. The already scheduled Invoke then prints the whole line and
		// clears the typing flag.
		mainTextAnimationStep = mainTextString.Length;
	}

	public void OnClickButtonList () {
		if (mainTextAnimatingFlag) {
			return;
		}
		Sound.PlaySE ("pyoko");
		ChangeScene ("StageSelectScene");
	}

	public void OnClickButtonOK () {
		// OK works only after the last line has been read.
		if (!storyEnd) {
			return;
		}
		Sound.PlaySE ("pyoko");
		// Starting play ends old-stage mode, so later screens go back to the latest stage.
		UserData.isOldStage = false;
		ChangeScene ("GameScene");
	}

	public void OnClickButtonOtherApp () {
		if (mainTextAnimatingFlag) {
			return;
		}
		Sound.PlaySE ("pyoko");
		Application.OpenURL (URL.OtherAppURL());
	}

	public void StoryMoveOn () {
		if (nowLine <= storyMaxCount) {
			if (!mainTextAnimatingFlag) {
				nowLine++;
				ViewMainText (storyData [nowLine]);
				faceSR.sprite = atlasSprite.GetSprite ("WhiteCat-WhiteCatFace_" + faceData [nowLine]);
			} else {
				// A tap in the middle of a line only finishes it; another tap is needed to move
				// on.
				MainTextAnimationForceFinish ();
			}
		} else {
			if (!mainTextAnimatingFlag) {
				frontGO ["StoryTextArea"].SetActive (false);
				storyEnd = true;
				frontGO ["ButtonOK"].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				frontGO ["ButtonList"].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				frontGO ["ButtonOtherApp"].GetComponent<Image> ().color = new Color (1f, 1f, 1f, 1f);
				// The request text appears only once the story has ended.
				SetRequestText ();
			} else {
				MainTextAnimationForceFinish ();
			}
		}
	}

	private void OpenPopupTutorialStory () {
		var popupImage = (GameObject)Instantiate(Resources.Load("Prefabs/Popup/Popup_TutorialStory")) as GameObject;
		popupImage.transform.SetParent(popup.transform, false);
	}
}
