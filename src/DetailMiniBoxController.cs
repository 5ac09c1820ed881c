/*
 * Runs a two-panel combination lock. Each panel tap cycles that panel's digit from 1 to 5 and
 * swaps its sprite. OK compares the digits with the stored solution. A match sets R5BoxQuestClear,
 * which stops further input here and is read by room 5 to swap its boxes. A wrong answer shows a
 * failure text and resets both panels to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Collections;

public class DetailMiniBoxController : LayoutController
{
	static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
	GameManager gameManager;

	AtlasSprite atlasSprite;

	/// <summary>
	/// Index 0 is never changed by the panels and stays 0 to match correctAnswer[0]. Indices 1 and
	/// 2 belong to Panel_1 and Panel_2.
	/// </summary>
	private int[] answer = { 0, 1, 1 };
	private int[] correctAnswer = { 0, 2, 5 }; // 1 <= x <= 5
	private bool isEqual = true;

	// レイアウトがロードされた時の処理
	public override IEnumerator OnActiveLayout()
	{
		UserData.isDetail = true;

		// ルート内のオブジェクトをすべて取得
		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

		atlasSprite = new AtlasSprite("Images/InGame/GameDetailTexture1");

		gameManager.SetArrow(string.Empty);

		// 「バツ」ボタンを押した時の動き
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => { gameManager.HideDetail(); }, false);

		for (int i = 1; i <= 2; i++)
		{
			int i_Copy = i;
			ClickEvent.SetOnClickEvent(roomGO["Panel_" + i_Copy], () => { OnClickPanel(i_Copy); }, true);
		}

		// 「OK」ボタンを押した時の動き
		ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () => {
			if (!StageFlag.GetStageData("R5BoxQuestClear"))
			{
				AnswerCheck();
			}
			else
			{
				gameManager.HideDetail();
			}
		}, false);

		ChangeImagesByFlag();

		yield return null;
	}

	// フラグによって画像を変える
	private void ChangeImagesByFlag()
	{
	}

	// リセット処理
	private void Reset()
	{
		// 答えを配置時にクリアにする
		answer = new[] { 0, 1, 1 };

		for (int i = 1; i <= answer.Length - 1; i++)
		{
			roomGO["Panel_" + i].GetComponent<SpriteRenderer>().sprite
				= atlasSprite.GetSprite("Room5Box_Plate_" + i + "_" + answer[i]);
		}

		isEqual = true;
	}

	// ボタン名前：Panel を押した時の処理1
	private void OnClickPanel(int buttonNumber)
	{
		if (StageFlag.GetStageData("R5BoxQuestClear")) { return; }

		Sound.PlaySE("pyoko", 1.0f);

		// Wraps 5 back to 1, so from the start value of 1, Panel_2 needs four taps to reach 5.
		if (answer[buttonNumber] < 5)
		{
			answer[buttonNumber] += 1;
		}
		else
		{
			answer[buttonNumber] = 1;
		}

		roomGO["Panel_" + buttonNumber].GetComponent<SpriteRenderer>().sprite
			= atlasSprite.GetSprite("Room5Box_Plate_" + buttonNumber + "_" + answer[buttonNumber]);
	}

	// OK クリックイベント
	private void AnswerCheck()
	{
		if (StageFlag.GetStageData("R5BoxQuestClear")) { return; }

		for (int count = 0; count <= answer.Length - 1; count++)
		{
			if (!correctAnswer[count].Equals(answer[count]))
			{
				// isEqual is set back to true only in Reset, which runs after every failed check.
				isEqual = false;
				break;
			}
		}

		if (!isEqual)
		{
			gameManager.ShowTapText("QuestFailure");
			Reset();
		}
		else
		{
			// パズルクリア処理
			StageFlag.SetStageData("R5BoxQuestClear", true);
			gameManager.ShowTapText("QuestClear");
			ChangeImagesByFlag();
		}
	}
}
