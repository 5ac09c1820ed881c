/*
 * Stage 10 variant of the counter door lock: four panels cycle through 1 to 7, with their own
 * sprites and combination. A correct OK sets R2CounterDoorQuestClearST10, which Room2Controller
 * reads to hide its quest object, and a wrong one shows failure text and resets all panels to 1.
 * After clearing, panel taps are ignored and OK closes the view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetailCounterDoorControllerST10 : LayoutController
{
	private GameManager gameManager;
	private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

	private AtlasSprite atlasSprite;

	/// <summary>
	/// Index 0 is a slot no panel uses and is 0 in both arrays; from the starting 1s the answer
	/// takes 3, 5, 1 and 5 taps on panels 1 to 4.
	/// </summary>
	private int[] answer = new int[] {0, 1, 1, 1, 1};
	private int[] correctAnswer = new int[] {0, 4, 6, 2, 6};

	private bool isEqual = true;

	public DetailCounterDoorControllerST10()
	{
	}

	public override IEnumerator OnActiveLayout()
	{
		// ゲームメインかどうかの判定
		UserData.isDetail = true;
		
		ObjectController.GetAllGameObject(this.gameObject);
		roomGO = ObjectController.ObjectGO;

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		atlasSprite = new AtlasSprite("Images/InGame/GameDetailTexture1");

		gameManager.SetArrow(string.Empty);

		// 戻るボタンを押したときの処理
		ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],() => {
			gameManager.HideDetail();
		});


		for( int n = 1; n <= 4; n++)
		{
			// The per-iteration copy keeps each panel's handler bound to its own number.
			var n_copy = n;

			ClickEvent.SetOnClickEvent(roomGO["Panel_" + n_copy],() => {
				OnClickPanel(n_copy);
			},true);
		}

		ClickEvent.SetOnClickEvent(roomGO["ButtonOK"],() => {
			if(StageFlag.GetStageData("R2CounterDoorQuestClearST10") == false)
			{
				AnswerCheck();
			}
			else 
			{
				gameManager.HideDetail();
			}
		});

		ChangeImagesByFlag();
		
		yield return null;
	}
	
	void ChangeImagesByFlag()
	{
		
	}

	void Reset()
	{
		answer = new int[] {0, 1, 1, 1, 1};

		for( int n = 1; n <= answer.Length - 1; n++)
		{
			roomGO["Panel_" + n].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room2CounterDoor_ST10Panel_" + answer[n]);
		}

		isEqual = true;
	}

	void OnClickPanel(int buttonNumber)
	{
		if(StageFlag.GetStageData("R2CounterDoorQuestClearST10") == true)
		{
			return;
		}

		Sound.PlaySE("pyoko",1.0f);

		// Wraps after 7: a panel at 7 returns to 1, so each panel has seven positions.
		if(answer[buttonNumber] < 7)
		{
			answer[buttonNumber]++;
		}
		else
		{
			answer[buttonNumber] = 1;
		}

		roomGO["Panel_" + buttonNumber].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room2CounterDoor_ST10Panel_" + answer[buttonNumber]);
	}

	void AnswerCheck()
	{
		if(StageFlag.GetStageData("R2CounterDoorQuestClearST10") == true)
		{
			return;
		}

		for(int n = 0; n <= answer.Length - 1; n++)
		{
			if(correctAnswer[n].Equals(answer[n]) == false)
			{
				// isEqual only returns to true in Reset, so a wrong check must be followed by
				// Reset.
				isEqual = false;
				break;
			}
		}

		if(isEqual == false)
		{
			gameManager.ShowTapText("QuestFailure");
			Reset();
		}
		else
		{
			StageFlag.SetStageData("R2CounterDoorQuestClearST10",true);
			gameManager.ShowTapText("QuestClear");

			ChangeImagesByFlag();
		}
	}
}
