/*
 * Detail view for the white memo: it collects its child objects, marks the game as being in a
 * detail view, clears the arrow and wires the close button to HideDetail, but unlike the black
 * memo it sets no stage flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailWhiteMemoController : LayoutController
{
	private GameManager gameManager;
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	public DetailWhiteMemoController()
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

		ChangeImagesByFlag();

		yield return null;
	}
	
	void ChangeImagesByFlag()
	{
		
	}
}
