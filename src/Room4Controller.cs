/*
 * Sets up a street scene with four exits and two stage-dependent animals. Objects are gathered by
 * name into commonGO and stageGO. The arrows and the shop call GameManager.ChangeRoom, and every
 * handler is ignored while GameManager reports isAnimation. The stage number decides which animals
 * are shown and what the cat says. The seagull's visibility and direction come from flags, one of
 * which is set elsewhere.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Room 4 is a crossroads to rooms 3, 9, 10 and 5. The spotted cat's lines and the seagull depend on
/// the selected stage.
/// </summary>
public class Room4Controller : LayoutController
{
	static private Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
	static private Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();
	GameManager gameManager;
	Animator seagullAnimation;

	/*
	 * レイアウトがロードされた時の処理
	 */
	public override IEnumerator OnActiveLayout()
	{
		UserData.isDetail = false;

		// 共通処理を分けて使用
		ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
		// Each dictionary is taken from ObjectGO right after its own GetAllGameObject call and
		// before HideDictionary, so the common set is captured before the stage-specific root is
		// scanned.
		commonGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
		stageGO = ObjectController.ObjectGO;
		ObjectController.HideDictionary();

		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

		seagullAnimation = stageGO["SeagullObject"].GetComponent<Animator>();

		// この部屋の矢印の有無
		gameManager.SetArrow("N");

		// 各矢印がクリックされた時の処理
		ClickEvent.SetOnClickEvent(commonGO["ArrowDown"], () => {
			// This guard and the one inside each called method both return early while isAnimation
			// is true, so a tap cannot start a second room change.
			if (gameManager.isAnimation) { return; }
			OnClickArrowDown();
		}, false);

		ClickEvent.SetOnClickEvent(commonGO["ArrowLeft"], () => {
			if (gameManager.isAnimation) { return; }
			OnClickArrowLeft();
		}, false);

		ClickEvent.SetOnClickEvent(commonGO["ArrowRight"], () => {
			if (gameManager.isAnimation) { return; }
			OnClickArrowRight();
		}, false);

		ClickEvent.SetOnClickEvent(commonGO["RecycleShop"], () => {
			if (gameManager.isAnimation) { return; }
			OnClickRecycleShop();
		}, false);

		// ブチ猫がクリックされた時の処理
		ClickEvent.SetOnClickEvent(stageGO["BuchiCat"], () => {
			if (gameManager.isAnimation) { return; }
			OnClickBuchiCat();
		}, false);

		ClickEvent.SetOnClickEvent(stageGO["Seagull"], () => {
			if (gameManager.isAnimation) { return; }
			OnClickSeagull();
		}, false);

		// ステージによって動物が変わる
		SetStageObject(UserData.selectStage);

		// Must follow SetStageObject. On stage 12 that method turns the seagull on, and this call
		// hides it again once it has been tapped.
		ChangeImagesByFlag();

		yield return null;
	}

	// ステージ番号ごとにオブジェクトを変える
	private void SetStageObject(int _stageNumber)
	{
		// Stage 3 hides the spotted cat. Only stage 12 switches the seagull on here, and other
		// stages leave it as it already is.
		switch(_stageNumber)
		{
			case 3:
				stageGO["BuchiCatObject"].SetActive(false);
				break;
			case 12:
				stageGO["BuchiCatObject"].SetActive(true);
				stageGO["SeagullObject"].SetActive(true);
				break;
			default:
				stageGO["BuchiCatObject"].SetActive(true);
				break;
		}
	}

	// フラグであったら見えないようにする
	public void ChangeImagesByFlag()
	{
		if(UserData.selectStage == 12)
		{
			if (!StageFlag.GetStageData("r4_OnClickSeagull"))
			{
				stageGO["SeagullObject"].SetActive(true);
			}
			else
			{
				stageGO["SeagullObject"].SetActive(false);
			}
		}
	}

	// 下矢印クリックで1度戻る
	private void OnClickArrowDown()
	{
		if(gameManager.isAnimation) { return; }
		// nowRoomNumber is written before ChangeRoom so that the stored room and the loaded one
		// agree.
		UserData.nowRoomNumber = 3;
		gameManager.ChangeRoom(UserData.nowRoomNumber);
	}

	// 左矢印クリックで9へ移動する
	private void OnClickArrowLeft()
	{
		if(gameManager.isAnimation) { return; }
		UserData.nowRoomNumber = 9;
		gameManager.ChangeRoom(UserData.nowRoomNumber);
	}

	// 右矢印クリックで10へ移動する
	private void OnClickArrowRight()
	{
		if(gameManager.isAnimation) { return; }
		UserData.nowRoomNumber = 10;
		gameManager.ChangeRoom(UserData.nowRoomNumber);
	}

	// 買取屋さんをクリックしたら5番へ移動する
	private void OnClickRecycleShop()
	{
		if(gameManager.isAnimation) { return; }
		UserData.nowRoomNumber = 5;
		gameManager.ChangeRoom(UserData.nowRoomNumber);
	}

	/*
	 * ブチ猫がクリックされた時 
	 * ステージごとにセリフを変える
	 */
	private void OnClickBuchiCat()
	{
		switch(UserData.selectStage)
		{
			/*
			 * ステージ4の時の処理
			 * パンを使用している時とステージ4の時
			 */
			case 4:
				// On stage 4, having any of items 5 through 8 selected gives the bread line
				// instead of the common one.
				if (UserData.selectedItem == 5 ||
						UserData.selectedItem == 6 ||
						UserData.selectedItem == 7 ||
						UserData.selectedItem == 8)
				{
					gameManager.ShowTapText("BuchiCat_BreadUse");
				}
				else
				{
					gameManager.ShowTapText("BuchiCat_common");
				}
				break;

			// ステージ6の時の処理
			case 6:
				gameManager.ShowTapText("BuchiCat_ST6");
				break;

			// ステージ12の時の処理
			case 12:
				gameManager.ShowTapText("BuchiCat_ST12");
				break;

			// ステージ13の時の処理
			case 13:
				gameManager.ShowTapText("BuchiCat_ST13");
				break;

			// ステージ14の時の処理
			case 14:
				gameManager.ShowTapText("BuchiCat_ST14");
				break;

			// ステージ15の時の処理
			case 15:
				gameManager.ShowTapText("BuchiCat_ST15");
				break;

			/*
			 * それ以外のステージの時の処理
			 */
			default:
				gameManager.ShowTapText("BuchiCat_common");
				break;
		}
	}

	// カモメをクリックされた時の処理
	private void OnClickSeagull()
	{
		// The flag makes ChangeImagesByFlag hide the seagull the next time this room loads. During
		// this visit the seagull stays and only animates.
		StageFlag.SetStageData("r4_OnClickSeagull", true);
		stageGO["ExclamationMark"].SetActive(true);

		// The direction depends on the r6_OnClickSeagull flag: MoveLeft while it is unset,
		// MoveRight once it is set.
		if (!StageFlag.GetStageData("r6_OnClickSeagull"))
		{
			StartMoveLeftAnimation();
		}
		else
		{
			StartMoveRightAnimation();
		}
	}

	// 左に動くアニメーション
	private void StartMoveLeftAnimation()
	{
		seagullAnimation.SetTrigger("MoveLeft");
	}

	// 右に動くアニメーション
	private void StartMoveRightAnimation()
	{
		seagullAnimation.SetTrigger("MoveRight");
	}
}
