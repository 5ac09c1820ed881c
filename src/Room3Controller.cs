/*
 * Sets up room 3 each time its layout becomes active and handles clicks on the room's objects.
 * Objects under CommonObject and ProprietaryObject are gathered into two dictionaries keyed by
 * name. Each dictionary is read from ObjectController.ObjectGO right after its own
 * GetAllGameObject call. Click handlers read and write StageFlag entries, then call
 * ChangeImagesByFlag to reposition or show objects from those flags. The cactus and warehouse door
 * slide with DOTween local moves.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Room3Controller : LayoutController
{
    GameManager gameManager;

    /// <summary>
    /// These are static, so they are shared by every instance and replaced on each activation.
    /// </summary>
    static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
    static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
		UserData.isDetail = false;

		// 共通オブジェクト設定
		ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
		commonGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		// 所有権オブジェクト設定
		ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
		stageGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

		if (UserData.selectStage == 2)
        {
			gameManager.SetArrow("N");
        }
        else
        {
			gameManager.SetArrow("B");
		}

		// オブジェクトみためイベント登録
		ClickEvent.SetOnClickEvent(commonGO["Cactus"], () => OnClickCactus());
		ClickEvent.SetOnClickEvent(commonGO["FlowerCollider"], () => gameManager.ShowTapText("Flower"));
		ClickEvent.SetOnClickEvent(commonGO["WarehouseDoor"], () => OnClickWarehouse());
		ClickEvent.SetOnClickEvent(commonGO["Door"], () => OnClickDoor());

		ClickEvent.SetOnClickEvent(stageGO["Step"], () => ItemGetStep());
		ClickEvent.SetOnClickEvent(stageGO["Hammer"], () => OnClickHammer());

		// The ground detail opens only on stage 10, after r5_ShowMemo is set and the cactus has
		// been raised off its shadow.
		ClickEvent.SetOnClickEvent(commonGO["CactusShadow"], () => {
			if (UserData.selectStage == 10 && StageFlag.GetStageData("r5_ShowMemo") && StageFlag.GetStageData("r3_CactusMove"))
            {
				gameManager.ShowDetail("Ground");
			}
		});

		// Both flags are reset on every entry to the room, so ChangeImagesByFlag places the cactus
		// at y 0 and the door at x 0.
		StageFlag.SetStageData("r3_CactusMove", false);
		StageFlag.SetStageData("r3_WarehouseDoorOpen", false);
		SetStageObject(UserData.selectStage);
		ChangeImagesByFlag();

		yield return null;
    }

    /// <summary>
    /// Only stages 2 and 5 turn on a stage object; on any other stage these objects are left as
    /// they are.
    /// </summary>
    void SetStageObject(int _stageNumber)
    {
		switch (_stageNumber)
		{
			case 2:
				stageGO["Step"].SetActive(true);
				break;
			case 5:
				stageGO["Hammer"].SetActive(true);
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Positions come from the flags alone, so calling this again after any flag change is enough
	/// to redraw. For example, with r3_CactusMove true the cactus sits at (0, 50, -4).
	/// </summary>
	void ChangeImagesByFlag()
	{
		if (!StageFlag.GetStageData("r3_CactusMove"))
        {
			commonGO["Cactus"].transform.localPosition = new Vector3(0, 0, -4);
		}
		else
        {
			commonGO["Cactus"].transform.localPosition = new Vector3(0, 50, -4);
		}

		if (!StageFlag.GetStageData("r3_WarehouseDoorOpen"))
        {
			commonGO["WarehouseDoor"].transform.localPosition = new Vector3(0, 0, -10);
		}
		else
        {
			commonGO["WarehouseDoor"].transform.localPosition = new Vector3(160, 0, -10);
		}

		if (StageFlag.GetStageData("itemGet2"))
		{
			stageGO["Step"].SetActive(false);
		}

		if (StageFlag.GetStageData("r3_HammerGet"))
        {
			stageGO["Hammer"].SetActive(false);
		}

        if (UserData.selectStage == 10)
        {
			// The first hole shows only when the scoop count is exactly 4.
			if (StageFlag.useScoopCount_Ground == 4)
			{
				stageGO["GroundHole1"].SetActive(true);
			}

			// This runs after the scoop check, so once itemGet23 is set the second hole replaces
			// the first even when the count is 4.
			if (StageFlag.GetStageData("itemGet23"))
			{
				stageGO["GroundHole1"].SetActive(false);
				stageGO["GroundHole2"].SetActive(true);
			}
		}
	}

	void OnClickCactus()
	{
		Transform cactusTransform = commonGO["Cactus"].transform;
		// 動いている途中なら止めてから逆向きに動かす
		cactusTransform.DOKill();

		if (!StageFlag.GetStageData("r3_CactusMove"))
		{
			// Raising takes 1 second and lowering takes 0.3 seconds. The current z is kept so
			// depth does not change.
			cactusTransform.DOLocalMove(new Vector3(0, 50, cactusTransform.localPosition.z), 1f);
			// The flag flips when the tween starts, not when it ends, so a quick second click
			// stops the move and reverses it from where the cactus is.
			StageFlag.SetStageData("r3_CactusMove", true);
		}
		else
		{
			cactusTransform.DOLocalMove(new Vector3(0, 0, cactusTransform.localPosition.z), 0.3f);
			StageFlag.SetStageData("r3_CactusMove", false);
		}
    }

	void OnClickWarehouse()
    {
		// On stage 2 the door needs the key (itemUse1) and on stage 5 the spray (itemUse13). Until
		// then a click only tries the item. After that, or on other stages, each click toggles the
		// door between x 0 and x 160 over 1 second.
		if (UserData.selectStage == 2)
        {
			if (!StageFlag.GetStageData("itemUse1"))
			{
				ItemUseKey();
				return;
			}
		}
		else if (UserData.selectStage == 5)
        {
			if (!StageFlag.GetStageData("itemUse13"))
			{
				ItemUseSpray();
				return;
			}
		}

		Transform warehouseDoorTransform = commonGO["WarehouseDoor"].transform;

        if (!StageFlag.GetStageData("r3_WarehouseDoorOpen"))
        {
			warehouseDoorTransform.DOLocalMove(new Vector3(160, 0, warehouseDoorTransform.localPosition.z), 1f);
			StageFlag.SetStageData("r3_WarehouseDoorOpen", true);
		}
		else
		{
			warehouseDoorTransform.DOLocalMove(new Vector3(0, 0, warehouseDoorTransform.localPosition.z), 1f);
			StageFlag.SetStageData("r3_WarehouseDoorOpen", false);
		}
    }

	void OnClickDoor()
    {
		UserData.nowRoomNumber = 1;
		gameManager.ChangeRoom(UserData.nowRoomNumber);
    }

	void ItemUseKey()
    {
        // If any item other than 1 is selected, only the hint text is shown and no flag changes.
        if (UserData.selectedItem != 1)
        {
			gameManager.ShowTapText("WarehouseKeyUseBefore");
			return;
        }

		gameManager.UseItem(true);
		StageFlag.SetStageData("itemUse1", true);

		gameManager.ShowTapText("WarehouseKeyUse");
		ChangeImagesByFlag();
	}

	void ItemGetStep()
    {
        // When ItemMax is set, the step stays in place and itemGet2 stays false.
        if (StageFlag.GetStageData("ItemMax"))
        {
			gameManager.IsItemMax();
			return;
        }

		gameManager.GetItem(2);
		StageFlag.SetStageData("itemGet2", true);

		gameManager.ShowTapText("StepGet");
		ChangeImagesByFlag();
	}

	void ItemUseSpray()
    {
		if (UserData.selectedItem != 13)
		{
			gameManager.ShowTapText("WarehouseSplayUseBefore");
			return;
		}

		gameManager.UseItem(true);
		StageFlag.SetStageData("itemUse13", true);

		gameManager.ShowTapText("WarehouseSplayUse");
		ChangeImagesByFlag();
	}

	void OnClickHammer()
    {
		// Setting the flag first hides the hammer before the stage clear begins.
		StageFlag.SetStageData("r3_HammerGet", true);
		ChangeImagesByFlag();

		gameManager.StageClear();
    }
}
