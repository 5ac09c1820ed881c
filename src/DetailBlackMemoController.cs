/*
 * Detail view opened from the black memo: it gathers its own child objects, clears the arrow,
 * wires the close button to HideDetail and sets the r5_ShowMemo stage flag to record that the memo
 * has been shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailBlackMemoController : LayoutController
{
	private GameManager gameManager;
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	public DetailBlackMemoController()
	{
	}

	public override IEnumerator OnActiveLayout()
	{
		// ゲームメインかどうかの判定
		UserData.isDetail = true;

		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		gameManager.SetArrow(string.Empty);

		// 戻るボタンを押したときの処理
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],() => {
			gameManager.HideDetail();
		});
		
		StageFlag.SetStageData("r5_ShowMemo",true);
		ChangeImagesByFlag();

		yield return null;
	}
	
	void ChangeImagesByFlag()
	{

	}
}
