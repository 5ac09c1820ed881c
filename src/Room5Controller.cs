/*
 * Sets up a room with a grandmother cat whose reaction depends on the stage and the selected item,
 * and a chain of boxes and pickups driven by shared flags. Taps on the cat are sent by stage to
 * the bread, coin, cloth or plain-text handlers. The first box opens the MiniBox close-up, whose
 * solved flag R5BoxQuestClear turns the first box into the second, and taking the medicine from
 * that box shows the third. Item pickups and bread use write a StageFlag and then call
 * ChangeImagesByFlag, which also rebuilds the view from flags on each load.
 */
using System.Collections;
using System.Collections.Generic;

using DG.Tweening;

using UnityEngine;

public class Room5Controller : LayoutController
{
	static private Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
	static private Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();

	private GameManager gameManager;
	private AtlasSprite atlasSprite;

	//レイアウトがロードされた時の処理
	public override IEnumerator OnActiveLayout()
	{
		UserData.isDetail = false;

		// 共通処理を分けて使用
		ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
		commonGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
		stageGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

		atlasSprite = new AtlasSprite("Images/InGame/GameCommonTexture2");

		// この部屋の矢印の有無
		gameManager.SetArrow("B");

		// 赤い服がクリックされた時の処理
		ClickEvent.SetOnClickEvent(commonGO["ClotheRed"], () => { OnClickClotheRed(); }, false);

		// おばあちゃん猫がクリックされた時の処理
		ClickEvent.SetOnClickEvent(commonGO["GrandmotherCatBody"], () => {
			// Only stages 4, 5 and 8 go to item handlers, and the check for the selected item
			// happens inside those handlers.
			if (UserData.selectStage == 4)
			{
				ItemUseBread();
			}
			else if (UserData.selectStage == 5)
			{
				ItemUseCoin();
			}
			else if (UserData.selectStage == 8)
			{
				ItemUseCloth();
			}
			else
			{
				GrandmotherCatText();
			}
		}, false);

		// アイテム「スプレー」をゲットする
		ClickEvent.SetOnClickEvent(stageGO["Spray"], () => { ItemGetSpray(); }, false);

		// Boxをクリックしたらパズルの説明とパズルが開始する
		ClickEvent.SetOnClickEvent(stageGO["Box1"], () => { gameManager.ShowDetail("MiniBox"); }, false);

		// アイテム「塗り薬」をゲットする
		ClickEvent.SetOnClickEvent(stageGO["Box2"], () => { ItemGetMedicine(); }, false);

		// フラグの初期値
		StageFlag.SetStageData("r5_ClotheRedMove", false);

		// ステージによって動物が変わる
		SetStageObject(UserData.selectStage);

		ChangeImagesByFlag();

		yield return null;
	}

	// ステージ番号ごとにオブジェクトを変える
	private void SetStageObject(int _stageNumber)
	{
		switch (_stageNumber)
		{
			case 5:
				stageGO["Spray"].SetActive(true);
				break;
			case 9:
				commonGO["GrandmotherCatFace"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room5_GrandmotherCatFace3");
				break;
			default:
				break;
		}
	}

	// フラグであったら見えないようにする
	private void ChangeImagesByFlag()
	{
		/*
		 * フラグだとBread使用後画像
		 */
		if (StageFlag.GetStageData("GrandmotherCat_BreadUseAfter"))
		{
			stageGO["Shine"].SetActive(true);
		}

		/*
		 * アイテム「スプレー」をゲットしたフラグ
		 * ゲットしたらスプレーを見えないようにする
		 */
		if(StageFlag.GetStageData("itemGet13"))
		{
			stageGO["Spray"].SetActive(false);
		}

		/*
		 * アイテム「おもちゃのコイン」を使用したフラグ
		 * 使用したから時たび缶を見えるようにする
		 */
		if(StageFlag.GetStageData("itemUse35"))
		{
			stageGO["Box1"].SetActive(true);
			commonGO["GrandmotherCatFace"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room5_GrandmotherCatFace3");
		}

		/*
		 * パズルを解いたフラグ
		 */
		if (StageFlag.GetStageData("R5BoxQuestClear"))
		{
			// Placed after the itemUse35 check so that a solved puzzle hides Box1 again. Likewise,
			// the itemGet36 block below replaces the face sprite set above with Face1 and swaps
			// Box2 for Box3.
			stageGO["Box1"].SetActive(false);
			stageGO["Box2"].SetActive(true);
		}

		/*
		 * アイテム「塗り薬」をゲットしたフラグ
		 * ゲットしたら塗り薬のBoxを見えないようにする
		 * おばあちゃん猫の顔を違う絵に変える
		 */
		if (StageFlag.GetStageData("itemGet36"))
		{
			stageGO["Box2"].SetActive(false);
			stageGO["Box3"].SetActive(true);
			commonGO["GrandmotherCatFace"].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room5_GrandmotherCatFace1");
		}
	}

	// 赤い服クリック時の処理
	private void OnClickClotheRed()
	{
		// 赤い服動く
		Transform clotheRedTransform = commonGO["ClotheRed"].transform;
		if(!StageFlag.GetStageData("r5_ClotheRedMove"))
		{
			// Raising takes 1 second and lowering takes 0.3 seconds. Both keep z and set x to 0,
			// and the flag flips on each tap.
			clotheRedTransform.DOLocalMove(new Vector3(0, 50, clotheRedTransform.localPosition.z), 1.0f);
			StageFlag.SetStageData("r5_ClotheRedMove", true);
		}
		else
		{
			clotheRedTransform.DOLocalMove(new Vector3(0, 0, clotheRedTransform.localPosition.z), 0.3f);
			StageFlag.SetStageData("r5_ClotheRedMove", false);
		}
	}

	// おばあちゃん猫をクリックしたらステージごとのセリフ
	private void GrandmotherCatText()
	{
		switch (UserData.selectStage)
		{
			// 植木鉢のステージの時の処理
			case 9:
				gameManager.ShowTapText("GrandmotherCat_ST9");
				break;

			// 収集家のステージの時の処理
			case 14:
				// Stage 14 gets its own line only while itemUse35 is set and itemGet36 is not.
				// Otherwise the common line is shown.
				if (StageFlag.GetStageData("itemUse35"))
				{
					/*
					 * 時たび缶を使用した後の状態の時
					 * 塗り薬をゲットしたら、セリフが元に戻る
					 */
					if (StageFlag.GetStageData("itemGet36"))
					{
						gameManager.ShowTapText("GrandmotherCat_Common");
					}
					else
					{
						gameManager.ShowTapText("GrandmotherCat_ST14");
					}
				}
				else
				{
					gameManager.ShowTapText("GrandmotherCat_Common");
				}
				break;

			/*
			 * それ以外の時の処理
			 */
			default:
				gameManager.ShowTapText("GrandmotherCat_Common");
				break;
		}
	}

	// アイテム「パン」を使用した時の処理
	private void ItemUseBread()
	{
		// Works over successive taps. A tap with item 5, 6, 7 or 8 selected consumes it and sets
		// r5_BreadUse. The next tap sets GrandmotherCat_BreadUseAfter and shows the shine, and any
		// later tap gives the common line.
		if (StageFlag.GetStageData("r5_BreadUse"))
		{
			if (!StageFlag.GetStageData("GrandmotherCat_BreadUseAfter"))
			{
				StageFlag.SetStageData("GrandmotherCat_BreadUseAfter", true);
				gameManager.ShowTapText("GrandmotherCat_BreadUseAfter");
				ChangeImagesByFlag();
			}
			else
			{
				gameManager.ShowTapText("GrandmotherCat_Common");
			}
		}
		else
		{
			// The common line is requested first even when a matching item is selected, and the
			// bread-use line is requested right after it.
			gameManager.ShowTapText("GrandmotherCat_Common");
			// 使用したアイテムを消費して、アイテムが消費される
			if (UserData.selectedItem == 5 ||
						UserData.selectedItem == 6 ||
						UserData.selectedItem == 7 ||
						UserData.selectedItem == 8)
			{
				gameManager.UseItem(true);
				StageFlag.SetStageData("r5_BreadUse", true);
				gameManager.ShowTapText("GrandmotherCat_BreadUse");
				ChangeImagesByFlag();
			}
		}
	}

	// アイテム「おもちゃのコイン」を使用した時の処理
	private void ItemUseCoin()
	{
		/*
		 * 「おもちゃのコイン」を選択していない時の処理
		 */
		if(UserData.selectedItem != 12)
		{
			// Without item 12 selected, the hint line is shown until itemUse12 is set, and the
			// common line after that.
			if(!StageFlag.GetStageData("itemUse12"))
			{
				gameManager.ShowTapText("SplayGetBefore_R5");
			}
			else
			{
				gameManager.ShowTapText("GrandmotherCat_Common");
			}
			return;
		}

		// 使用したアイテムを消費して、アイテムが消費される
		gameManager.UseItem(true);
		// This flag unlocks ItemGetSpray. The spray itself is only made visible on stage 5, by
		// SetStageObject.
		StageFlag.SetStageData("itemUse12", true);
		gameManager.ShowTapText("GrandmotherCat_CoinUse");
	}

	// アイテム「スプレー」をゲットしたい時の処理
	private void ItemGetSpray()
	{
		if(!StageFlag.GetStageData("itemUse12"))
		{
			gameManager.ShowTapText("SplayGetBefore_R5");
		}
		else
		{
			// アイテムがいっぱいで入らない
			if (StageFlag.GetStageData("ItemMax"))
			{
				gameManager.IsItemMax();
			}
			else
			{
				// アイテムをゲットする
				gameManager.GetItem(13);

				/*
				 * ゲットしたフラグ
				 * アイテム「スプレー」ゲットしたから
				 * 画像を変えます
				 */
				StageFlag.SetStageData("itemGet13", true);

				// セリフ表示
				gameManager.ShowTapText("SplayGet_R5");

				/*
				 * フラグを判定して、画像を変える
				 */
				ChangeImagesByFlag();
			}
		}
	}

	// アイテム「Tシャツ(RED)」を使用した時の処理
	private void ItemUseCloth()
	{
		// Only item 18 ends the stage. Any other selection just shows the stage 8 line.
		if (UserData.selectedItem != 18)
		{
			gameManager.ShowTapText("GrandmotherCat_ST8");
			return;
		}
		// 使用したアイテムを消費して、アイテムが消費される
		gameManager.UseItem(true);
		// ステージをクリアする
		gameManager.StageClear();
	}

	// アイテム「塗り薬」をゲットする時の処理
	private void ItemGetMedicine()
	{
		// When the inventory is flagged as full, the pickup is refused and no flag changes, so
		// Box2 stays and can be tapped again.
		if (StageFlag.GetStageData("ItemMax"))
		{
			gameManager.IsItemMax();
		}
		else
		{
			// アイテムをゲットする
			gameManager.GetItem(36);

			/*
			 * ゲットしたフラグ
			 * 塗り薬をゲットしたから画像を変えます
			 */
			StageFlag.SetStageData("itemGet36", true);

			gameManager.ShowTapText("MedicineGet");

			/*
			 * フラグを判定して、画像を変える
			 */
			ChangeImagesByFlag();
		}
	}
}
