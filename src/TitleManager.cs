/*
 * Sets up the title screen. It maps both canvases, clears IsHint and old-stage mode, plays the
 * title music, records a play and opens the review popup on every third play unless
 * IsGetNoReviewPopup is true. Start sends a new player to the first manga and sets progress to
 * stage 1; otherwise it goes to StoryScene. The sound switch flips Sound between on and off and
 * swaps the matching icons.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class TitleManager : LayoutController {

	private Dictionary<string, GameObject> frontGO = new Dictionary<string, GameObject> ();
	private Dictionary<string, GameObject> backGO = new Dictionary<string, GameObject> ();
	public GameObject soundON;
	public GameObject soundOFF;
	public GameObject popup;
	
	public override IEnumerator OnActiveLayout(){
		ObjectController.GetAllGameObject (GameObject.Find ("CanvasFront"));
		frontGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary ();
		ObjectController.GetAllGameObject (GameObject.Find ("CanvasBack"));
		backGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary ();
		UserData.SetFlag ("IsHint", false);
		Sound.StopAllSound ();
		Sound.PlayBGM ("Title");
		UserData.isOldStage = false;
		// SetPlayCount runs before the test. When GetPlayCount returns 3, 6, 9 and so on, the
		// count modulo 3 is 0 and the review popup opens.
		UserData.SetPlayCount ();
		if (UserData.GetPlayCount () % 3 == 0 && !UserData.IsGetNoReviewPopup ()) {
			OpenPopupReview ();
		}
		SoundSwitchImageChange ();
		AdController.HideBottomBanner();
		AdController.ShowCompanyBanner();
		yield return null;
	}

	public void OnClickStart () {
		Sound.PlaySE ("pyoko");
		// A saved 0 means no stage reached yet, so progress is set to 1 and that stage's manga
		// opens first.
		if (UserData.GetInt ("LatestStageNumber") == 0) {
			UserData.selectStage = 1;
			UserData.SetInt ("LatestStageNumber", 1);
			ChangeScene ("MangaScene");
		} else {
			ChangeScene ("StoryScene");
		}
	}

	public void OnClickOtherApp () {
		Sound.PlaySE ("pyoko");
		Application.OpenURL (URL.OtherAppURL());
	}

	public void OnClickBanner () {
		Sound.PlaySE ("pyoko");
		Application.OpenURL (URL.HelpTheCat1URL());
	}

	public void OnClickPrivacyPolicy () {
		Sound.PlaySE ("pyoko");
		Application.OpenURL (URL.PrivacyPolicyURL());
	}

	public void SoundSwitchChange() {
		// Switches sound to the opposite of its current state, then refreshes the icons to match.
		if (!Sound.isEnable) {
			Sound.SetSoundEnable ();
		} else {
			Sound.SetSoundDisable ();
		}
		SoundSwitchImageChange ();
	}

	private void SoundSwitchImageChange(){
		// Exactly one of the two icons is active at a time, following Sound.isEnable.
		if (!Sound.isEnable) {
			soundON.gameObject.SetActive (false);
			soundOFF.gameObject.SetActive (true);
		} else {
			soundON.gameObject.SetActive (true);
			soundOFF.gameObject.SetActive (false);
		}
	}

	public void OpenPopupContinue () {
		var popupImage = (GameObject)Instantiate(Resources.Load("Prefabs/Popup/Popup_Continue")) as GameObject;
		popupImage.transform.SetParent(popup.transform, false);
	}

	public void OpenPopupReview () {
		var popupImage = (GameObject)Instantiate(Resources.Load("Prefabs/Popup/Popup_Review")) as GameObject;
		popupImage.transform.SetParent(popup.transform, false);
	}
}
