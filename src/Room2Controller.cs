/*
 * Controls the kitchen room: on each activation it gathers common and stage objects, wires click
 * handlers, closes all four doors by resetting their flags, enables the objects the current stage
 * needs and then redraws everything from StageFlag. Every handler follows the same loop of
 * checking a precondition, changing flags and calling ChangeImagesByFlag, which derives each
 * object's visibility from flags alone. Stage goals include taking the table or the fan,
 * collecting honey and milk from behind doors, and in stage 13 mixing four items in the bowl,
 * after which timed Invoke calls bake the apple pie and open the oven.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 2番目の部屋に関するコントローラー
/// </summary>
public class Room2Controller : LayoutController
{
	private static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
	private static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();

	private GameManager gameManager;
	private Animator bowlAnimation;
	
	/// <summary>
	/// 元のコンストラクタ
	/// </summary>
	public Room2Controller()
	{
	}

	/// <summary>
	/// レイアウトが呼ばれた時に処理するメソッド
	/// </summary>
	/// <returns>The on active layout.</returns>
	public override IEnumerator OnActiveLayout()
	{
		// ゲームメインかどうかの判定
		UserData.isDetail = false;

		ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
		commonGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
		stageGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

		bowlAnimation = stageGO["Bowl"].GetComponent<Animator>();
	
		gameManager.SetArrow("L");

		ClickEvent.SetOnClickEvent(commonGO["ShelfTop"], () =>
			{
				OnClickShelfTop();
			});

		ClickEvent.SetOnClickEvent(commonGO["ShelfTopDoorClose"], () =>
			{
				OnClickShelfTop();
			});

		ClickEvent.SetOnClickEvent(commonGO["CounterDoorClose"], () =>
			{
				OnClickCounterDoor();
			});

		ClickEvent.SetOnClickEvent(commonGO["CounterDoorCollider"], () =>
			{
				OnClickCounterDoor();
			});

		ClickEvent.SetOnClickEvent(commonGO["OvenCollider"], () =>
			{
				OnClickOven();
			});

		ClickEvent.SetOnClickEvent(commonGO["RefrigeratorDoorBottom"], () =>
			{
				OnClickRefrigerator();
			});

		ClickEvent.SetOnClickEvent(stageGO["Table"], () =>
			{
				OnClickTable();
			});
		
		ClickEvent.SetOnClickEvent(stageGO["StepCollider"], () =>
			{
				OnClickStepCollider();
			});

		ClickEvent.SetOnClickEvent(stageGO["Fan"], () =>
			{
				OnClickFan();
			});

		ClickEvent.SetOnClickEvent(stageGO["Honey"], () =>
			{
				ItemGetHoney();
			});

		ClickEvent.SetOnClickEvent(stageGO["MemoBlack"], () =>
			{
				gameManager.ShowDetail("BlackMemo");
			});

		ClickEvent.SetOnClickEvent(stageGO["CounterDoorQuestST10"], () =>
			{
				gameManager.ShowDetail("CounterDoorST10");
			});

		ClickEvent.SetOnClickEvent(stageGO["Memo"], () =>
			{
				gameManager.ShowDetail("WhiteMemo");
			});

		ClickEvent.SetOnClickEvent(stageGO["CounterDoorQuest"], () =>
			{
				gameManager.ShowDetail("CounterDoor");
			});
		
		ClickEvent.SetOnClickEvent(stageGO["Milk"], () =>
			{
				ItemGetMilk();
			});

		ClickEvent.SetOnClickEvent(stageGO["Bowl"], () =>
			{
				ItemUseInBowl();
			});
		
		ClickEvent.SetOnClickEvent(stageGO["ApplePie"], () =>
			{
				ItemGetApplePie();
			});

		// Door flags are forced to false on every entry, so the shelf, counter, oven and
		// refrigerator always start closed even if the player left one open.
		StageFlag.SetStageData("r2_ShelfDoorOpen",false);
		StageFlag.SetStageData("r2_CounterDoorOpen",false);
		StageFlag.SetStageData("r2_OvenDoorOpen",false);
		StageFlag.SetStageData("r2_RefrigeratorOpen",false);
		
		// SetStageObject only turns objects on; ChangeImagesByFlag then turns off anything already
		// collected or used, for example Honey in stage 13 once itemGet15 is set.
		SetStageObject(UserData.selectStage);
		ChangeImagesByFlag();

		yield return null;
	}
	
	/// <summary>
	/// ステージに必要なオブジェクトを遷移時にアクティブにする
	/// </summary>
	/// <param name="_stageNumber">Stage number.</param>
	void SetStageObject(int _stageNumber)
	{
		// Stage 13 enables both Honey and the bowl chain, so honey can be taken from the counter
		// and then used as one of the four bowl ingredients.
		switch(_stageNumber)
		{
		case 1:
			stageGO["Table"].SetActive(true);
			break;
		case 2:
			stageGO["Fan"].SetActive(true);
			stageGO["StepCollider"].SetActive(true);
			break;
		case 7:
			stageGO["Honey"].SetActive(true);
			break;
		case 10:
			stageGO["CounterDoorQuestST10"].SetActive(true);
			stageGO["MemoBlack"].SetActive(true);
			break;
		case 13:
			stageGO["CounterDoorQuest"].SetActive(true);
			stageGO["Memo"].SetActive(true);
			stageGO["Bowl"].SetActive(true);
			stageGO["Honey"].SetActive(true);
			stageGO["Milk"].SetActive(true);
			break;
		default:
			break;
		}
	}
	

	/// <summary>
	/// 各要素のフラグを見て画像の付け替え処理
	/// </summary>
	void ChangeImagesByFlag()
	{
		// Each door is shown as a closed and open pair with exactly one object active; the
		// refrigerator only hides its bottom door, and Milk is gated by the flag rather than by
		// the image.
		if(StageFlag.GetStageData("r2_ShelfDoorOpen") == false)
		{
			commonGO["ShelfTopDoorClose"].SetActive(true);
			commonGO["ShelfTopDoorOpen"].SetActive(false);
		}
		else
		{
			commonGO["ShelfTopDoorClose"].SetActive(false);
			commonGO["ShelfTopDoorOpen"].SetActive(true);
		}

		if(StageFlag.GetStageData("r2_CounterDoorOpen") == false)
		{
			commonGO["CounterDoorClose"].SetActive(true);
			commonGO["CounterDoorOpen"].SetActive(false);
		}
		else
		{
			commonGO["CounterDoorClose"].SetActive(false);
			commonGO["CounterDoorOpen"].SetActive(true);
		}

		if(StageFlag.GetStageData("r2_OvenDoorOpen") == false)
		{
			commonGO["OvenClose"].SetActive(true);
			commonGO["OvenOpen"].SetActive(false);
		}
		else
		{
			commonGO["OvenClose"].SetActive(false);
			commonGO["OvenOpen"].SetActive(true);
		}

		if(StageFlag.GetStageData("r2_RefrigeratorOpen") == false)
		{
			commonGO["RefrigeratorDoorBottom"].SetActive(true);
		}
		else
		{
			commonGO["RefrigeratorDoorBottom"].SetActive(false);
		}

		if(StageFlag.GetStageData("r2_TableGet") == true)
		{
			stageGO["Table"].SetActive(false);
		}

		// The step replaces its collider once item 2 is placed; OnClickShelfTop reads whether Step
		// is active, so this block is what unlocks the upper shelf.
		if(StageFlag.GetStageData("itemUse2") == true)
		{
			stageGO["StepCollider"].SetActive(false);
			stageGO["Step"].SetActive(true);
		}

		if(StageFlag.GetStageData("r2_FanGet") == true)
		{
			stageGO["Fan"].SetActive(false);
		}

		if(StageFlag.GetStageData("itemGet15") == true)
		{
			stageGO["Honey"].SetActive(false);
		}

		if(StageFlag.GetStageData("R2CounterDoorQuestClearST10") == true)
		{
			stageGO["CounterDoorQuestST10"].SetActive(false);
		}

		if(StageFlag.GetStageData("R2CounterDoorQuestClear") == true)
		{
			stageGO["CounterDoorQuest"].SetActive(false);
		}

		if(StageFlag.GetStageData("itemGet30") == true)
		{
			stageGO["Milk"].SetActive(false);
		}

		// Once the pie is ready, the bowl gives way to the pie and the steel plate; the itemGet34
		// check after this block hides the pie again, so the order of these two blocks matters.
		if(StageFlag.GetStageData("r2_ApplePieOK") == true)
		{
			stageGO["Bowl"].SetActive(false);
			stageGO["ApplePie"].SetActive(true);
			stageGO["SteelPlate"].SetActive(true);
		}

		if(StageFlag.GetStageData("itemGet34") == true)
		{
			stageGO["ApplePie"].SetActive(false);
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// 食器棚に対し上のドアを開く処理
	/// </summary>
	void OnClickShelfTop()
	{
		// activeInHierarchy means the shelf opens only after the step is visible; before that a
		// hint is shown and the flag is left unchanged.
		if(stageGO["Step"].activeInHierarchy == false)
		{
			gameManager.ShowTapText("ShelfTop");
		}
		else
		{
			if(StageFlag.GetStageData("r2_ShelfDoorOpen") == false)
			{
				StageFlag.SetStageData("r2_ShelfDoorOpen", true);
			}
			else
			{
				StageFlag.SetStageData("r2_ShelfDoorOpen", false);
			}

			

			ChangeImagesByFlag();
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// カウンターDoorを開く処理
	/// </summary>
	private void OnClickCounterDoor()
	{
		// While the table is still active, clicks on the counter door are ignored entirely.
		if(stageGO["Table"].activeInHierarchy == true)
		{
			return;
		}

		if(StageFlag.GetStageData("r2_CounterDoorOpen") == false)
		{
			StageFlag.SetStageData("r2_CounterDoorOpen", true);
		}
		else
		{
			StageFlag.SetStageData("r2_CounterDoorOpen", false);
		}


		ChangeImagesByFlag();
	}

//----------------------------------------------------------

	/// <summary>
	/// オーブンのドアを開く処理
	/// </summary>
	void OnClickOven()
	{
		// Same table gate as the counter door; ApplePieOK relies on this method, so the gate also
		// applies to the automatic opening.
		if(stageGO["Table"].activeInHierarchy == true)
		{
			return;
		}

		if(StageFlag.GetStageData("r2_OvenDoorOpen") == false)
		{
			StageFlag.SetStageData("r2_OvenDoorOpen", true);
		}
		else
		{
			StageFlag.SetStageData("r2_OvenDoorOpen", false);
		}


		ChangeImagesByFlag();
	}

//----------------------------------------------------------

	/// <summary>
	/// 冷蔵庫のドアを開く処理
	/// </summary>
	void OnClickRefrigerator()
	{
		// Unlike the counter door and the oven, the refrigerator toggles without any table gate.
		if(StageFlag.GetStageData("r2_RefrigeratorOpen") == false)
		{
			StageFlag.SetStageData("r2_RefrigeratorOpen", true);
		}
		else
		{
			StageFlag.SetStageData("r2_RefrigeratorOpen", false);
		}


		ChangeImagesByFlag();
	}
	
//----------------------------------------------------------
	
	/// <summary>
	/// テーブルを獲得する処理
	/// </summary>
	void OnClickTable()
	{
		// Taking the table ends the stage immediately; the flag is saved first so the redraw hides
		// it.
		StageFlag.SetStageData("r2_TableGet", true);
		ChangeImagesByFlag();

		gameManager.StageClear();
	}

//----------------------------------------------------------

	/// <summary>
	/// 踏み板との当たり判定に画像を使う処理
	/// </summary>
	void OnClickStepCollider()
	{
		// Any other item is ignored silently, with no hint text.
		if(UserData.selectedItem != 2)
		{
			return;
		}

		gameManager.UseItem(true);
		StageFlag.SetStageData("itemUse2", true);

		Sound.PlaySE("mono_in",1.0f);
		ChangeImagesByFlag();
	}

//----------------------------------------------------------

	private void OnClickFan()
	{
		// Like the table, taking the fan clears the stage at once.
		StageFlag.SetStageData("r2_FanGet", true);
		ChangeImagesByFlag();

		gameManager.StageClear();
	}

//----------------------------------------------------------

	/// <summary>
	/// 蜂蜜の瓶を手に入れる処理
	/// </summary>
	void ItemGetHoney()
	{
		// Honey can only be picked while the counter door is open; when ItemMax is set the honey
		// stays in place and only IsItemMax is called.
		if( StageFlag.GetStageData("r2_CounterDoorOpen") == false)
		{
			return;
		}

		if(StageFlag.GetStageData("ItemMax") == true)
		{
			gameManager.IsItemMax();
		}
		else
		{
			gameManager.GetItem(15);
			StageFlag.SetStageData("itemGet15", true);
			gameManager.ShowTapText("HoneyGet");
			ChangeImagesByFlag();
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// 牛乳を手に入れる処理
	/// </summary>
	void ItemGetMilk()
	{
		// Same gating pattern as the honey, keyed on the refrigerator door.
		if(StageFlag.GetStageData("r2_RefrigeratorOpen") == false)
		{
			return;
		}

		if(StageFlag.GetStageData("ItemMax") == true)
		{
			gameManager.IsItemMax();
		}
		else
		{
			gameManager.GetItem(30);
			StageFlag.SetStageData("itemGet30", true);
			gameManager.ShowTapText("MilkGet");
			ChangeImagesByFlag();
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// 大きいお皿にアイテムを使用する処理
	/// </summary>
	void ItemUseInBowl()
	{
		// Only items 29, 31, 33 and 15 are accepted; any other item falls through to the
		// completion check without adding anything.
		if(UserData.selectedItem == 29)
		{
			ItemUseApple();
		}
		else if(UserData.selectedItem == 31)
		{
			ItemUseFlour();
		}
		else if(UserData.selectedItem == 33)
		{
			ItemUseButter();
		}
		else if(UserData.selectedItem == 15)
		{
			ItemUseHoney();
		}


		// The check runs after every bowl click, so the fourth ingredient, in any order, starts
		// the baking; for example, apple, butter, flour and then honey completes on the honey
		// click.
		if( StageFlag.GetStageData("itemUse29") == true && 
			StageFlag.GetStageData("itemUse31") == true && 
			StageFlag.GetStageData("itemUse33") == true && 
			StageFlag.GetStageData("itemUse15") == true )
		{
			StageFlag.SetStageData("r2_ApplePieOK", true);
			StageFlag.SetStageData("r2_OvenDoorOpen", false);

			// Invoke resolves methods by their name string, so renaming ChangeImagesByFlag or
			// ApplePieOK breaks these calls without a compile error. At 2 s the bowl becomes the
			// pie on the plate with the oven drawn closed, and at 4 s ApplePieOK opens it.
			Invoke("ChangeImagesByFlag", 2.0f);
			Invoke("ApplePieOK", 4.0f);
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// りんごを使った時の処理
	/// </summary>
	void ItemUseApple()
	{
		// Each ingredient method sets its own itemUse flag, which the completion check in
		// ItemUseInBowl reads, and plays the matching bowl animation trigger.
		gameManager.UseItem(true);
		StageFlag.SetStageData("itemUse29", true);
		gameManager.ShowTapText("AppleUse");

		bowlAnimation.SetTrigger("Apple");
	}

//----------------------------------------------------------

	/// <summary>
	/// 小麦粉を使った時の処理
	/// </summary>
	void ItemUseFlour()
	{
		gameManager.UseItem(true);
		StageFlag.SetStageData("itemUse31", true);
		gameManager.ShowTapText("FlourUse");

		bowlAnimation.SetTrigger("Flour");
	}

//----------------------------------------------------------

	/// <summary>
	/// バターを使った時の処理
	/// </summary>
	void ItemUseButter()
	{
		gameManager.UseItem(true);
		StageFlag.SetStageData("itemUse33", true);
		gameManager.ShowTapText("ButterUse");
		bowlAnimation.SetTrigger("Butter");
	}

//----------------------------------------------------------

	/// <summary>
	/// 蜂蜜を使った時の処理
	/// </summary>
	void ItemUseHoney()
	{
		gameManager.UseItem(true);
		StageFlag.SetStageData("itemUse15", true);
		gameManager.ShowTapText("HoneyUse");
		bowlAnimation.SetTrigger("Honey");
	}

//----------------------------------------------------------

	private void ApplePieOK()
	{
		// Clearing the flag again before OnClickOven makes its toggle land on open, even if the
		// player opened the oven during the 4 s wait.
		StageFlag.SetStageData("r2_OvenDoorOpen", false);
		Sound.PlaySE("tin",1.0f);
		OnClickOven();
	}

//----------------------------------------------------------

	/// <summary>
	/// アップルパイを取得する処理
	/// </summary>
	void ItemGetApplePie()
	{
		// The pie can be collected only while the oven is open; item 34 is the item that the
		// PeryCat in Room12Controller accepts.
		if(StageFlag.GetStageData("r2_OvenDoorOpen") == false)
		{
			return;
		}

		if(StageFlag.GetStageData("ItemMax") == true)
		{
			gameManager.IsItemMax();
		}
		else
		{
			gameManager.GetItem(34);
			StageFlag.SetStageData("itemGet34", true);
			gameManager.ShowTapText("ApplePieGet");
			ChangeImagesByFlag();
		}
	}
}
