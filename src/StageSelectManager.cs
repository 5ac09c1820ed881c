/*
 * Shows the stages as a paged list in StageSelectCanvas. Each page change sets the arrow buttons,
 * destroys the old rows and clones a hidden ListBase template once for each stage that
 * StageSetting returns for the page. Stages up to the saved LatestStageNumber show their request
 * and can be tapped; later stages show a placeholder and have no click handler. Picking a stage
 * stores it in UserData, marks it old unless it is the latest, and opens MangaScene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine.EventSystems;

public class StageSelectManager : LayoutController {
	public static int maxList = 5;
	private AtlasSprite atlasSprite;
	private StageSetting stageSetting;
	private int stageCount = 20;
	/// <summary>
	/// The current page counts from 1. The arrow for any move that would leave the range 1 to
	/// maxPage is hidden.
	/// </summary>
	private int page = 1;
	private int maxPage;
	private Dictionary<string, GameObject> GO = new Dictionary<string, GameObject> ();
	public GameObject popup;

	public override IEnumerator OnActiveLayout(){
		Sound.StopAllSound();
		Sound.PlayBGM("top");
		ObjectController.GetAllGameObject (GameObject.Find ("StageSelectCanvas"));
		GO = ObjectController.ObjectGO;
		ObjectController.HideDictionary ();
		atlasSprite = new AtlasSprite("Images/GameUI_Texture");
		stageSetting = GameObject.Find ("StageSetting").GetComponent<StageSetting> ();
		maxPage = StageSetting.GetMaxPage ();
		// The tutorial popup appears only on the first visit, tracked by a saved flag.
		if (!UserData.GetFlag ("ShowTutorialStageSelect")) {
			OpenPopupTutorialStageSelect ();
			UserData.SetFlag ("ShowTutorialStageSelect", true);
		}
		SetArrowButton ();
		AdController.ShowBottomBanner();
		AdController.HideRectangleBanner();
		yield return null;
	}

	private void SetArrowButton(){
		// Page 1 is tested before maxPage: the first page hides Left, the last page hides Right,
		// and middle pages show both.
		if (page == 1) {
			GO["ButtonLeft"].SetActive(false);
			GO["ButtonRight"].SetActive(true);
		} else if (page == maxPage) {
			GO["ButtonLeft"].SetActive(true);
			GO["ButtonRight"].SetActive(false);
		} else {
			GO["ButtonLeft"].SetActive(true);
			GO["ButtonRight"].SetActive(true);
		}
		SetList ();
	}

	private void SetList(){
		// Old rows are destroyed before new ones are built. Destroy takes effect at the end of the
		// frame, so removing children inside the loop in DeleteList does not disturb the
		// iteration.
		DeleteList ();
		Dictionary<int, StageSettingBase> stageData = stageSetting.GetStageDataList (page);

		GameObject listBase = GO ["ListBase"];
		GameObject listParent = GO ["ListParent"];
		// The template stays hidden; each clone is switched on on its own.
		listBase.SetActive (false);
		int i = 0;
		foreach (KeyValuePair<int, StageSettingBase> KV in stageData) {
			GameObject listObject = Instantiate (listBase);
			listObject.transform.SetParent (listParent.transform, false);
			listObject.SetActive (true);
			// Rows step down by 175 from y = 400, so the third row (i = 2) sits at 400 - 350 = 50.
			listObject.transform.localPosition = new Vector3 (0f, 400f - i * 175f, listObject.transform.localPosition.z);
			listObject.name = "Stage_" + KV.Key;
			listObject.transform.Find ("ListNumber").GetComponent<TextMeshProUGUI> ().text = "おねがい " + KV.Key;
			// A row is open when its key is not above the saved progress: with a latest stage of
			// 4, stage 4 is open and stage 5 is locked.
			if (KV.Key <= UserData.GetInt ("LatestStageNumber")) {
				listObject.transform.Find ("BaseImage").GetComponent<Image> ().sprite = atlasSprite.GetSprite ("HintListBaseAfter");
				listObject.transform.Find ("ListName").GetComponent<TextMeshProUGUI> ().text = KV.Value.request;
				var clickObject = listObject.transform.Find ("ListName").gameObject;
				// The click trigger is added at runtime to the name text of unlocked rows only.
				var eventClick = clickObject.AddComponent<EventTrigger> ();
				eventClick.triggers = new System.Collections.Generic.List<EventTrigger.Entry> ();
				var listenerClick = new EventTrigger.Entry ();
				listenerClick.eventID = EventTriggerType.PointerClick;
				listenerClick.callback.AddListener ((x) => {
					// In C# a foreach variable is fresh on each pass, so each lambda keeps its own
					// row's stage key.
					OnClickList (KV.Key);
				});
				eventClick.triggers.Add (listenerClick);
			} else {
				listObject.transform.Find ("BaseImage").GetComponent<Image> ().sprite = atlasSprite.GetSprite ("HintListBaseBefore");
				listObject.transform.Find ("ListName").GetComponent<TextMeshProUGUI> ().text = "？？？？？";
			}
			i++;
		}
	}

	public void OnClickList(int _listNumber){
		Sound.PlaySE ("pyoko");
		UserData.selectStage = _listNumber;
		// Any stage other than the latest is marked old, so StoryManager loads the picked stage
		// instead of the latest one.
		if(UserData.selectStage != UserData.GetInt("LatestStageNumber")){
			UserData.isOldStage = true;
		}
		ChangeScene ("MangaScene");
	}

	private void DeleteList(){
		Transform parent = GO ["ListParent"].transform;
		foreach(Transform child in parent){
			Destroy( child.gameObject );
		}
	}

	public void OnClickButtonLeft () {
		Sound.PlaySE ("pyoko");
		// This runs only when the button is visible, and SetArrowButton hides the button that
		// would leave the page range.
		page--;
		SetArrowButton ();
	}

	public void OnClickButtonRight () {
		Sound.PlaySE ("pyoko");
		page++;
		SetArrowButton ();
	}

	public void OnClickButtonBack () {
		Sound.PlaySE ("pyoko");
		// isManga makes StoryManager start the story text when that scene opens.
		UserData.isManga = true;
		ChangeScene ("StoryScene");
	}

	public void OpenPopupTutorialStageSelect () {
		var popupImage = (GameObject)Instantiate(Resources.Load("Prefabs/Popup/Popup_TutorialStageSelect")) as GameObject;
		popupImage.transform.SetParent(popup.transform, false);
	}
}
