/*
 * Shows a close-up of ground that is dug in up to four steps and then yields a key. Using the
 * selected item on the shadow raises the shared counter StageFlag.useScoopCount_Ground.
 * ChangeImagesByFlag redraws the view from that counter and the itemGet23 flag, so each opening of
 * the layout shows the same state. Taking the key goes through GameManager and sets itemGet23,
 * which keeps the key hidden from then on.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class DetailGroundController : LayoutController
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
		gameManager.SetArrow(string.Empty);

		// 「バツ」ボタンを押した時の動き
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => { gameManager.HideDetail(); }, false);

		// クリックしたスコップを使う
		ClickEvent.SetOnClickEvent(roomGO["Shadow"], () => { ItemUseScoop(); }, true);

		// パーツをクリックしたらパーツをゲットする
		ClickEvent.SetOnClickEvent(roomGO["Key"], () => { ItemGetKey(); }, false);

		ChangeImagesByFlag();

		yield return null;
	}

	// フラグによって画像を変える
	private void ChangeImagesByFlag()
	{
		// Exactly one hole sprite is shown for counts 1 to 4, and 0 or any other value hides all
		// four. For example, after the third dig only Hole3 is active, and the key first appears
		// together with Hole4 at a count of 4.
		switch (StageFlag.useScoopCount_Ground)
		{
			case 1:
				roomGO["Hole1"].SetActive(true);
				roomGO["Hole2"].SetActive(false);
				roomGO["Hole3"].SetActive(false);
				roomGO["Hole4"].SetActive(false);
				roomGO["Key"].SetActive(false);
				break;
			case 2:
				roomGO["Hole1"].SetActive(false);
				roomGO["Hole2"].SetActive(true);
				roomGO["Hole3"].SetActive(false);
				roomGO["Hole4"].SetActive(false);
				roomGO["Key"].SetActive(false);
				break;
			case 3:
				roomGO["Hole1"].SetActive(false);
				roomGO["Hole2"].SetActive(false);
				roomGO["Hole3"].SetActive(true);
				roomGO["Hole4"].SetActive(false);
				roomGO["Key"].SetActive(false);
				break;
			case 4:
				roomGO["Hole1"].SetActive(false);
				roomGO["Hole2"].SetActive(false);
				roomGO["Hole3"].SetActive(false);
				roomGO["Hole4"].SetActive(true);
				roomGO["Key"].SetActive(true);
				break;
			default:
				roomGO["Hole1"].SetActive(false);
				roomGO["Hole2"].SetActive(false);
				roomGO["Hole3"].SetActive(false);
				roomGO["Hole4"].SetActive(false);
				roomGO["Key"].SetActive(false);
				break;
		}

		// Runs after the switch so that a collected key stays hidden even though count 4 turns it
		// on.
		if (StageFlag.GetStageData("itemGet23"))
		{
			roomGO["Key"].SetActive(false);
		}
	}

	// スコップを使用した時の処理
	private void ItemUseScoop()
	{
		/*
		 * 使用したアイテムを消費して、アイテムが消費される
		 */
		if(UserData.selectedItem != 21)
		{
			return;
		}
		// The item is consumed on every use while item 21 is selected, even once the counter has
		// reached 4. At that point the count is not raised and no sound plays.
		gameManager.UseItem(false);

		/*
		 * スコップを使用した回数を加算させる
		 * スコップを使用した回数が4回になったら使用不可能
		 */
		if(StageFlag.useScoopCount_Ground < 4)
		{
			StageFlag.useScoopCount_Ground += 1;
			Sound.PlaySE("Dig_in", 1.0f);
		}

		ChangeImagesByFlag();
	}

	// アイテム「鍵」をゲットする
	private void ItemGetKey()
	{
		// アイテムがいっぱいで入らない
		if (StageFlag.GetStageData("ItemMax"))
		{
			gameManager.IsItemMax();
		}
		else
		{
			// アイテムをゲットする
			gameManager.GetItem(23);

			/*
			 * ゲットしたフラグ
			 * 不思議な地形マップから鍵をゲットしたから画像を変えます
			 */
			StageFlag.SetStageData("itemGet23", true);

			gameManager.ShowTapText("KeyGet_R3");

			/*
			 * フラグを判定して、画像を変える
			 */
			ChangeImagesByFlag();
		}
	}
}
