/*
 * Drives the seaside room across several stages: on activation it collects common and stage
 * objects, binds click handlers, enables the current stage's objects and then applies saved flags.
 * Clicks branch on UserData.selectStage and UserData.selectedItem, write progress to StageFlag and
 * call ChangeImagesByFlag so the scene follows the flags. Some handlers end the stage through
 * StageClear, and the fishing handlers hand off to the Animator on FishingObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 12番目の部屋に関するコントローラー
/// </summary>
public class Room12Controller : LayoutController
{
	private static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
	private static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();

	private GameManager gameManager;
	private Animator fishingAnimation;
	
	/// <summary>
	/// 元のコンストラクタ
	/// </summary>
	public Room12Controller()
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

		// Each dictionary is taken from ObjectGO right after its own GetAllGameObject call and
		// before the next one, first for CommonObject and then for ProprietaryObject.
		ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
		commonGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
		stageGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		fishingAnimation = stageGO["FishingObject"].GetComponent<Animator>();
	
		gameManager.SetArrow("L");

		ClickEvent.SetOnClickEvent(stageGO["Wine"], () =>
			{
				gameManager.ShowDetail("Wine");
			});

		ClickEvent.SetOnClickEvent(stageGO["Body1"], () =>
			{
				ItemUseWine();
			});

		ClickEvent.SetOnClickEvent(stageGO["Body2"], () =>
			{
				gameManager.ShowTapText("WineUseAfter");
			});


		ClickEvent.SetOnClickEvent(stageGO["KuroCat"], () =>
			{
				// The black cat reacts only in stage 10 (the key) and stage 15 (dialogue); in
				// other stages the click does nothing.
				if(UserData.selectStage == 10)
				{
					ItemUseKey();
				}
				else if(UserData.selectStage == 15)
				{
					OnClickKuroCatText();
				}
			});

		ClickEvent.SetOnClickEvent(stageGO["DoorClose"], () =>
			{
				OnClickWoodBoxDoorText();
			});

		ClickEvent.SetOnClickEvent(stageGO["WoodBoxFront"], () =>
			{
				OnClickWoodBoxFrontText();
			});

		ClickEvent.SetOnClickEvent(stageGO["SeaCollider"], () =>
			{
				// Sea taps are dropped while gameManager.isAnimation is true, so no new fishing
				// trigger is fired during that time.
				if(gameManager.isAnimation == true)
				{
					return;
				}

				if(UserData.selectStage == 9)
				{
					gameManager.ShowTapText("TankUse_R12");
				}
				else if(UserData.selectStage == 11)
				{
					// In stage 11 only items 24 and 28 respond; any other selected item leaves the
					// tap without effect.
					if(UserData.selectedItem == 24)
					{
						ItemUseFishingRod();
					}
					else if(UserData.selectedItem == 28)
					{
						ItemUseLegendFishingRod();
					}	
				}
			});
		
		ClickEvent.SetOnClickEvent(stageGO["PeryCat"], () =>
			{
				if(UserData.selectStage == 13)
				{
					ItemUseApplePie();
				}
				else if(UserData.selectStage == 14)
				{
					OnClickPeryCatText();
				}
			});

		ClickEvent.SetOnClickEvent(stageGO["Picture"], () =>
			{
				gameManager.ShowDetail("Picture");
			});

		ClickEvent.SetOnClickEvent(stageGO["SignBoard1"], () =>
			{
				OnClickSignBoardText();
			});
		
		// Order matters: SetStageObject turns on the stage defaults, then ChangeImagesByFlag
		// overrides them from flags, for example hiding SignBoard1 in stage 14 once itemUse35 is
		// set.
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
		switch(_stageNumber)
		{
		case 8:
			stageGO["BootsCatObject"].SetActive(true);
			stageGO["WoodBoxObject"].SetActive(true);
			break;
		case 9:
			stageGO["SeaCollider"].SetActive(true);
			break;
		case 10:
			stageGO["KuroCatObject"].SetActive(true);
			stageGO["WoodBoxObject"].SetActive(true);
			stageGO["DoorClose"].SetActive(false);
			stageGO["WoodBoxFront"].SetActive(true);
			break;
		case 11:
			stageGO["SeaCollider"].SetActive(true);
			break;
		case 13:
			stageGO["PeryCatObject"].SetActive(true);
			stageGO["Ship"].SetActive(true);
			break;
		case 14:
			stageGO["PeryCatObject"].SetActive(true);
			stageGO["Ship"].SetActive(true);
			stageGO["SignBoard1"].SetActive(true);

			// Stages 14 and 15 move the reused cat objects; only x and y change, and z is copied
			// from the current position.
			stageGO["PeryCatObject"].transform.localPosition = 
				new Vector3(-215.0f, -145, stageGO["PeryCatObject"].transform.localPosition.z);
			break;
		case 15:
			stageGO["KuroCatObject"].SetActive(true);
			stageGO["KuroCatObject"].transform.localPosition = 
				new Vector3(60.0f, -60, stageGO["KuroCatObject"].transform.localPosition.z);
			break;
		default:
			break;
		}
	}


	/// <summary>
	/// 各要素のフラグを見て画像の付け替え処理
	/// </summary>
	public void ChangeImagesByFlag()
	{
		// After the wine is used, the second body, the open door and Wine replace the first body
		// and the closed door; this method never reverses that.
		if(StageFlag.GetStageData("itemUse17") == true)
		{
			stageGO["Body1"].SetActive(false);
			stageGO["Body2"].SetActive(true);
			stageGO["DoorClose"].SetActive(false);
			stageGO["DoorOpen"].SetActive(true);

			stageGO["Wine"].SetActive(true);
		}

		// Before any rod use, FishingObject is hidden and its children are reset to the pre-cast
		// look; afterwards it is shown so its Animator can run.
		if(StageFlag.GetStageData("r12_itemUseFishingRod") == false)
		{
			stageGO["FishingObject"].SetActive(false);

			stageGO["RodBefore"].SetActive(true);
			stageGO["RodAfter"].SetActive(false);
			stageGO["Can"].SetActive(false);
			stageGO["Boots"].SetActive(false);
		}
		else
		{
			stageGO["FishingObject"].SetActive(true);
		}

		// itemUse35 is not set anywhere in this class, yet it swaps the sign boards and reveals
		// Picture, whose click opens the Picture detail.
		if(StageFlag.GetStageData("itemUse35") == true)
		{
			stageGO["SignBoard1"].SetActive(false);
			stageGO["SignBoard2"].SetActive(true);
			stageGO["Picture"].SetActive(true);
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// 樽にワインを使う処理
	/// </summary>
	void ItemUseWine()
	{
		// Any item other than 17 only shows a hint; item 17 goes through UseItem(true), sets
		// itemUse17 and refreshes the scene.
		if(UserData.selectedItem != 17)
		{
			gameManager.ShowTapText("WineUseBefore");
		}
		else
		{
			gameManager.UseItem(true);
			StageFlag.SetStageData("itemUse17", true);
			gameManager.ShowTapText("WineUse");
			ChangeImagesByFlag();
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// クロネコ（Key版）の使用時の処理
	/// </summary>
	void ItemUseKey()
	{
		// A wrong item still has an effect: it shows the stage 10 cat text and sets
		// r12_KuroCatTalkOK, while item 23 sets itemUse23 and clears the stage.
		if(UserData.selectedItem != 23)
		{
			gameManager.ShowTapText("KuroCat_ST10");
			StageFlag.SetStageData("r12_KuroCatTalkOK", true);
		}
		else
		{
			gameManager.UseItem(true);
			StageFlag.SetStageData("itemUse23", true);
			gameManager.StageClear();
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// 釣竿を使った時の処理
	/// </summary>
	void ItemUseFishingRod()
	{
		// This passes false to UseItem, unlike the other item uses. Setting the flag and redrawing
		// first activates FishingObject, so the trigger from NotFish reaches an active Animator.
		gameManager.UseItem(false);
		StageFlag.SetStageData("r12_itemUseFishingRod", true);
		ChangeImagesByFlag();
		NotFish();
	}

//----------------------------------------------------------

	/// <summary>
	/// 伝説の釣竿を使った時の処理
	/// </summary>
	void ItemUseLegendFishingRod()
	{
		gameManager.UseItem(false);
		StageFlag.SetStageData("r12_itemUseFishingRod", true);
		ChangeImagesByFlag();

		fishingAnimation.SetTrigger("Fish");
	}

//----------------------------------------------------------

	/// <summary>
	/// かもめに釣りをしたことによりアイテムを釣り上げた時の処理
	/// </summary>
	void NotFish()
	{
		// Catches follow a fixed order: Can while itemGet25 is unset, then Boots while itemGet26
		// is unset, then None; for example, with itemGet25 set and itemGet26 unset the trigger is
		// Boots.
		if(StageFlag.GetStageData("itemGet25") == false)
		{
			fishingAnimation.SetTrigger("Can");
		}
		else if(StageFlag.GetStageData("itemGet26") == false)
		{
			fishingAnimation.SetTrigger("Boots");
		}
		else
		{
			fishingAnimation.SetTrigger("None");
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// アップルパイの使用処理
	/// </summary>
	void ItemUseApplePie()
	{
		// Without item 34, the first talk sets PeryCat and shows the first line, and later talks
		// show the second. Item 34 is what Room2Controller grants for the oven's apple pie, and
		// using it here clears the stage.
		if(UserData.selectedItem != 34)
		{
			if(StageFlag.GetStageData("PeryCat") == false)
			{
			    StageFlag.SetStageData("PeryCat", true);
				gameManager.ShowTapText("PeryCat_ST13");
				
			}
			else
			{
				gameManager.ShowTapText("PeryCat_ST13_Second");
			}
			
		}
		else
		{
			gameManager.UseItem(true);
			StageFlag.SetStageData("itemUse34", true);
			gameManager.StageClear();
		}
	}

//----------------------------------------------------------

	/// <summary>
	/// ペリーに話しかけた時の処理
	/// </summary>
	void OnClickPeryCatText()
	{
		if(StageFlag.GetStageData("itemUse35") == false)
		{
			gameManager.ShowTapText("PeryCat_ST14Before");
		}
		else
		{
			gameManager.ShowTapText("PeryCat_ST14After");
		}
		
	}

//----------------------------------------------------------

	/// <summary>
	/// クロネコに話しかけた時の処理
	/// </summary>
	void OnClickKuroCatText()
	{
		gameManager.ShowTapText("KuroCat_ST15");
	}

//----------------------------------------------------------

	/// <summary>
	/// どこかへの道という看板に話しかけた時の処理
	/// </summary>
	void OnClickSignBoardText()
	{
		gameManager.ShowTapText("SignBoard");
	}

//----------------------------------------------------------

	/// <summary>
	/// 木箱のドアに話しかけた時の処理
	/// </summary>
	void OnClickWoodBoxDoorText()
	{
		gameManager.ShowTapText("WoodBox_ST8");
	}

//----------------------------------------------------------

	/// <summary>
	/// 木箱の入口付近に話しかけた時の処理
	/// </summary>
	void OnClickWoodBoxFrontText()
	{
		gameManager.ShowTapText("WoodBox_ST10");
	}

}
