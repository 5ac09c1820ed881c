using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Hint screen: shows the selected stage's hint, or its answer when UserData.isAnswer, and
/// remembers that it was opened so the menu unlocks it without another video.
/// </summary>
public class HintManager : LayoutController {
	private Dictionary<string, GameObject> GO = new Dictionary<string, GameObject> ();

	public override IEnumerator OnActiveLayout ()
	{
		ObjectController.GetAllGameObject (GameObject.Find ("HintCanvas"));
		GO = ObjectController.ObjectGO;
		ObjectController.HideDictionary ();
		var stageData = GameObject.Find ("StageSetting").GetComponent<StageSetting> ().GetStageData (UserData.selectStage);
		GO ["Title"].GetComponent<TextMeshProUGUI> ().text = stageData.request;
		if (UserData.isAnswer) {
			GO ["Text"].GetComponent<TextMeshProUGUI> ().text = stageData.answer;
			UserData.SetFlag ("AnswerOpen" + UserData.selectStage, true);
		} else {
			GO ["Text"].GetComponent<TextMeshProUGUI> ().text = stageData.hint;
			UserData.SetFlag ("HintOpen" + UserData.selectStage, true);
		}
		yield return null;
	}

	public void OnClickButtonBack () {
		Sound.PlaySE ("pyoko");
		ChangeScene ("MenuScene");
	}
}
