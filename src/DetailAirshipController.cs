using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// This close-up has only a close button. ChangeImagesByFlag is empty, so nothing here depends on
/// flags.
/// </summary>
public class DetailAirshipController : LayoutController
{
	static private Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	GameManager gameManager;

	// レイアウトがロードされた時の処理
	public override IEnumerator OnActiveLayout()
	{
		UserData.isDetail = true;

		// ルート内のオブジェクトをすべて取得
		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

		// An empty string shows only the down arrow, as in the other close-ups.
		gameManager.SetArrow(string.Empty);

		// 「バツ」ボタンを押した時の動き
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => { gameManager.HideDetail(); }, false);

		ChangeImagesByFlag();

		yield return null;
	}

	// フラグによって画像を変える
	private void ChangeImagesByFlag()
	{
	}
}
