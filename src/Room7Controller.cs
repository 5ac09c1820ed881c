/*
 * Builds the back alley room for each stage and handles taps on the trash lid, the mouse area, two
 * cats, the hopping and a seagull. Activation always resets r7_LidMove to false before
 * ChangeImagesByFlag, so the lid starts closed and CyatoraCat, which ignores taps until the lid is
 * open, starts lowered. OnClickLid animates the lid and cat with DOTween. ChangeImagesByFlag snaps
 * them to the same end poses on activation. The first tap on the background sets r7_MouseMove,
 * which also changes the clerk face in the food stall room. A takoyaki (item 4) used there
 * afterwards sets itemUse4 and calls StageClear. Several flags set here, such as itemGet14 and
 * r7_OnClickSeagull, are read by that room as well.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

// 裏路地
public class Room7Controller : LayoutController
{
    // 管理
    private GameManager gameManager = null;
    // カモメアニメーション
    private Animator seagullAnimation = null;

    // 共通オブジェクト
    private static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();

    // 固有オブジェクト
    private static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();


    // レイアウト起動処理
    public override IEnumerator OnActiveLayout()
    {
        // 詳細画面ではない場合
        UserData.isDetail = false;

        // 共通オブジェクト取得
        ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
        // The shared objects, including TrashBoxLid, are taken from ObjectController.ObjectGO
        // before it is refilled for the room-specific group.
        commonGO = ObjectController.ObjectGO;
        // オブジェクトを非表示
        ObjectController.HideDictionary();

        // 固有オブジェクト取得
        ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
        stageGO = ObjectController.ObjectGO;
        // オブジェクトを非表示
        ObjectController.HideDictionary();

        // 管理
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // カモメアニメーション
        seagullAnimation = stageGO["SeagullObject"].GetComponent<Animator>();

        // 矢印表示セット
        gameManager.SetArrow("LR");

        // ゴミ箱のフタ押下
        ClickEvent.SetOnClickEvent(commonGO["TrashBoxLid"], () =>
        {
            // アニメーション再生中の場合
            if (gameManager.isAnimation == true)
            {
                // The lid tap is ignored while GameManager reports an animation, so two lid tweens
                // cannot overlap.
                return;
            }

            // ゴミ箱のフタ押下処理
            OnClickLid();
        });

        // 裏路地背景押下
        ClickEvent.SetOnClickEvent(stageGO["Body"], () =>
        {
            // ネズミ移動処理
            MoveMouse();
        });

        // にゃ虎猫押下
        ClickEvent.SetOnClickEvent(stageGO["CyatoraCat"], () =>
        {
            // フタを開いた状態フラグが立っていない場合
            if (StageFlag.GetStageData("r7_LidMove") == false)
            {
                // r7_LidMove is cleared on every activation, so the cat must be revealed by
                // opening the lid again after each entry before any of its stage actions run.
                return;
            }

            // Stages 4, 8 and 15 have item handlers that run even during an animation. Only the
            // fallback dialogue in default checks isAnimation first.
            switch (UserData.selectStage)
            {
                case 4:
                    // パン使用処理
                    ItemUseBread();
                    break;
                case 8:
                    // ブドウ酒取得処理
                    ItemGetWine();
                    break;
                case 15:
                    // あみだくじ取得処理
                    ItemGetAmida();
                    break;
                // For every other stage, the cat's line comes from OnClickCyatoraCatText, once no
                // animation is running.
                default:
                    // アニメーション再生中の場合
                    if (gameManager.isAnimation == true)
                    {
                        return;
                    }

                    // にゃ虎猫 押下・テキスト処理
                    OnClickCyatoraCatText();
                    break;
            }
        });

        // シャム猫押下
        ClickEvent.SetOnClickEvent(stageGO["SyamuCat"], () =>
        {
            // アニメーション再生中の場合
            if (gameManager.isAnimation == true)
            {
                // Siamese cat lines are skipped while an animation plays.
                return;
            }

            // シャム猫 押下・テキスト処理
            OnClickSyamuCatText();
        });

        // ホッピング押下
        ClickEvent.SetOnClickEvent(stageGO["Hopping"], () =>
        {
            // ホッピング取得処理
            ItemGetHopping();
        });

        // カモメ押下
        ClickEvent.SetOnClickEvent(stageGO["Seagull"], () =>
        {
            // アニメーション再生中の場合
            if (gameManager.isAnimation == true)
            {
                // Blocking taps during an animation keeps the seagull's Move trigger from firing
                // twice.
                return;
            }

            // カモメ押下処理
            OnClickSeagull();
        });

        // フタを閉じた状態に戻す
        StageFlag.SetStageData("r7_LidMove", false);

        // シャム猫を選択しているSTの場合
        SetStageObject(UserData.selectStage);

        // フラグ状態によって画像を変更
        ChangeImagesByFlag();

        // A single yield ends the coroutine once setup is done.
        yield return null;
    }

    // シャム猫を選択しているSTの場合
    private void SetStageObject(int _stageNumber)
    {
        // Chooses which room-specific objects are visible per stage. Stage 3 shows the mouse and
        // Mac, stage 6 shows the hopping, stage 10 shows only SyamuCat, and the remaining listed
        // stages show both cats. Unlisted stages activate nothing, and later flags in
        // ChangeImagesByFlag can still turn objects on or off.
        switch (_stageNumber)
        {
            // Stage 3 shows only the mouse and Mac, which makes the background tap and the speech
            // bubble that follows it the main interaction in this stage.
            case 3:
                // ネズミオブジェクト
                stageGO["MouseObject"].SetActive(true);
                // 鍋
                stageGO["Mac"].SetActive(true);
                break;
            case 4:
            case 5:
                // シャム猫
                stageGO["SyamuCat"].SetActive(true);
                // にゃ虎猫
                stageGO["CyatoraCat"].SetActive(true);
                break;
            case 6:
                // ホッピング
                stageGO["Hopping"].SetActive(true);
                break;
            case 7:
            case 8:
            case 9:
                // シャム猫
                stageGO["SyamuCat"].SetActive(true);
                // にゃ虎猫
                stageGO["CyatoraCat"].SetActive(true);
                break;
            // In stage 10, CyatoraCat stays hidden unless r12_KuroCatTalkOK later activates it in
            // ChangeImagesByFlag.
            case 10:
                // シャム猫
                stageGO["SyamuCat"].SetActive(true);
                break;
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                // シャム猫
                stageGO["SyamuCat"].SetActive(true);
                // にゃ虎猫
                stageGO["CyatoraCat"].SetActive(true);
                break;
            default:
                break;
        }
    }

    // フラグ状態によって画像を変更
    public void ChangeImagesByFlag()
    {
        // ST7以降フラグが立っている場合
        if (StageFlag.GetStageData("r7_MouseMove") == true)
        {
            // ネズミオブジェクト
            stageGO["MouseObject"].transform.localPosition = new Vector3(0f, 40f, stageGO["MouseObject"].transform.localPosition.z);
        }

        // フタを開いた状態フラグが立っていない場合
        if (StageFlag.GetStageData("r7_LidMove") == false)
        {
            // ゴミ箱フタ
            commonGO["TrashBoxLid"].transform.localPosition = new Vector3(224f, -45f, commonGO["TrashBoxLid"].transform.localPosition.z);
            // This closed pose, (224, -45) with no rotation, is the same one OnClickLid tweens
            // back to, so entering the room and closing the lid leave the lid in the same place.
            commonGO["TrashBoxLid"].transform.localEulerAngles = new Vector3(0, 0, 0);

            // にゃ虎猫アクティブの場合
            if (stageGO["CyatoraCat"].activeSelf == true)
            {
                // This check runs before the later r12_KuroCatTalkOK check activates CyatoraCat,
                // so its position here depends on what SetStageObject activated. A closed lid puts
                // the cat at y = -80.
                stageGO["CyatoraCat"].transform.localPosition = new Vector3(0, -80, stageGO["CyatoraCat"].transform.localPosition.z);
            }
        }
        else
        {
            // ゴミ箱フタ
            commonGO["TrashBoxLid"].transform.localPosition = new Vector3(240f, 30f, commonGO["TrashBoxLid"].transform.localPosition.z);
            // The open pose lifts the lid to (240, 30) and tilts it -15 degrees about z, matching
            // the target of the opening tween.
            commonGO["TrashBoxLid"].transform.localEulerAngles = new Vector3(0, 0, -15f);

            // にゃ虎猫アクティブの場合
            if (stageGO["CyatoraCat"].activeSelf == true)
            {
                // With the lid open, the cat sits at y = 0, the same spot the opening tween moves
                // it to.
                stageGO["CyatoraCat"].transform.localPosition = new Vector3(0, 0, stageGO["CyatoraCat"].transform.localPosition.z);
            }
        }

        // ST3以降フラグが立っている場合
        if (StageFlag.GetStageData("r7_ShowFukidashi") == true)
        {
            // 吹き出し
            stageGO["Fukidashi"].SetActive(true);
        }

        // ST4以降フラグが立っている場合
        if (StageFlag.GetStageData("itemUse4") == true)
        {
            // 吹き出し
            stageGO["Fukidashi"].SetActive(false);
        }

        // ST5以降フラグが立っている場合
        if (StageFlag.GetStageData("r7_BreadUse") == true)
        {
            // 光
            stageGO["Shine"].SetActive(true);
        }

        // ST9以降フラグが立っている場合
        if (StageFlag.GetStageData("itemGet14") == true)
        {
            // ホッピング
            stageGO["Hopping"].SetActive(false);
        }

        // ST13以降フラグが立っている場合
        if (StageFlag.GetStageData("r12_KuroCatTalkOK") == true)
        {
            // にゃ虎猫
            stageGO["CyatoraCat"].SetActive(true);
        }

        // ST13以降フラグが立っている場合
        if (StageFlag.GetStageData("r9_OnClickSeagull") == true)
        {
            // カモメオブジェクト
            stageGO["SeagullObject"].SetActive(true);
        }

        // ST8以降フラグが立っている場合
        if (StageFlag.GetStageData("r7_OnClickSeagull") == true)
        {
            // カモメオブジェクト
            stageGO["SeagullObject"].SetActive(false);
        }
    }

    // ゴミ箱のフタ押下処理
    private void OnClickLid()
    {
        // Trans取得
        Transform trashBoxLid = commonGO["TrashBoxLid"].transform;
        // Trans取得
        Transform cyatoraCat = stageGO["CyatoraCat"].transform;

        // フタを開いた状態フラグが立っていない場合
        if (StageFlag.GetStageData("r7_LidMove") == false)
        {
            // ゴミ箱フタ
            trashBoxLid.DOLocalMove(new Vector3(240f, 30f, trashBoxLid.localPosition.z), 0.5f);
            // The opening tweens take 0.5 s, but r7_LidMove is set to true at once below, so code
            // that checks the flag sees the lid as open while it is still moving.
            trashBoxLid.DORotate(new Vector3(0, 0, -15f), 0.5f);

            // にゃ虎猫アクティブの場合
            if (cyatoraCat.gameObject.activeSelf == true)
            {
                // The cat rises from y = -80 to 0 together with the lid. A cat that is not active
                // keeps its position.
                cyatoraCat.DOLocalMove(new Vector3(0, 0, cyatoraCat.localPosition.z), 0.5f);
            }

            // フラグを立てる
            StageFlag.SetStageData("r7_LidMove", true);
        }
        else
        {
            // ゴミ箱フタ
            trashBoxLid.DOLocalMove(new Vector3(224f, -45f, trashBoxLid.localPosition.z), 0.3f);
            // Closing uses a shorter 0.3 s tween back to the pose ChangeImagesByFlag applies when
            // the lid flag is false.
            trashBoxLid.DORotate(new Vector3(0, 0, 0), 0.3f);

            // にゃ虎猫アクティブの場合
            if (cyatoraCat.gameObject.activeSelf == true)
            {
                // The cat drops back to y = -80 in step with the closing lid.
                cyatoraCat.DOLocalMove(new Vector3(0, -80, cyatoraCat.localPosition.z), 0.3f);
            }

            // フラグを下ろす
            StageFlag.SetStageData("r7_LidMove", false);
        }
    }

    // ネズミ移動処理
    private void MoveMouse()
    {
        // ST7以降フラグが立っていない場合
        if (StageFlag.GetStageData("r7_MouseMove") == false)
        {
            // Trans取得
            Transform mouseTrans = stageGO["MouseObject"].transform;

            // ネズミ移動
            mouseTrans.DOLocalMove(new Vector3(0f, 40f, mouseTrans.localPosition.z), 0.5f);

            // SE再生
            Sound.PlaySE("pyoko", 1f);

            // フラグを立てる
            StageFlag.SetStageData("r7_MouseMove", true);

            // ST3の場合
            if (UserData.selectStage == 3)
            {
                // 吹き出し表示処理
                Invoke("ShowFukidashi", 1f);
            }
        }
        // タコヤキ選択中の場合
        else if (UserData.selectedItem == 4)
        {
            // タコヤキ使用処理
            ItemUseTakoyaki();
        }
        else
        {
            // ネズミ押下時テキスト
            gameManager.ShowTapText("Mouse");
        }
    }

    // 吹き出し表示処理
    private void ShowFukidashi()
    {
        // フラグを立てる
        StageFlag.SetStageData("r7_ShowFukidashi", true);

        // フラグ状態によって画像を変更
        ChangeImagesByFlag();
    }

    // タコヤキ使用処理
    private void ItemUseTakoyaki()
    {
        // アイテム使用処理
        gameManager.UseItem(true);

        // フラグを立てる
        StageFlag.SetStageData("itemUse4", true);

        // フラグ状態によって画像を変更
        ChangeImagesByFlag();

        // ステージクリア処理
        gameManager.StageClear();
    }

    // パン使用処理
    private void ItemUseBread()
    {
        // ST5以降フラグが立っている場合
        if (StageFlag.GetStageData("r7_BreadUse") == true)
        {
            // にゃ虎差替ST終了フラグが立っていない場合
            if (StageFlag.GetStageData("CyatoraCat_BreadUseAfter") == false)
            {
                // にゃ虎差替ST終了フラグ
                StageFlag.SetStageData("CyatoraCat_BreadUseAfter", true);

                // タップ時テキスト表示（にゃ虎使用・使用後）
                gameManager.ShowTapText("CyatoraCat_BreadUseAfter");

                // フラグ状態によって画像を変更
                ChangeImagesByFlag();
            }
            else
            {
                // タップ時テキスト表示（にゃ虎・共通）
                gameManager.ShowTapText("CyatoraCat_Common");
            }
        }
        // パン・使用時テキスト選択中の場合
        else if (UserData.selectedItem == 5 ||
            UserData.selectedItem == 6 ||
            UserData.selectedItem == 7 ||
            UserData.selectedItem == 8)
        {
            // アイテム使用処理
            gameManager.UseItem(true);

            // フラグを立てる
            StageFlag.SetStageData("r7_BreadUse", true);

            // タップ時テキスト表示（にゃ虎使用）
            gameManager.ShowTapText("CyatoraCat_BreadUse");
        }
        else
        {
            // にゃ虎 押下・テキスト処理
            OnClickCyatoraCatText();
        }
    }

    // ホッピング取得処理
    private void ItemGetHopping()
    {
        // アイテム枠が最大の場合
        if (StageFlag.GetStageData("ItemMax") == true)
        {
            // アイテム枠最大処理
            gameManager.IsItemMax();
        }
        else
        {
            // アイテム道
            gameManager.GetItem(14);

            // フラグを立てる
            StageFlag.SetStageData("itemGet14", true);

            // タップ時テキスト表示
            gameManager.ShowTapText("HoppingGet");

            // フラグ状態によって画像を変更
            ChangeImagesByFlag();
        }
    }

    // ブドウ酒取得処理
    private void ItemGetWine()
    {
        // 取得済みフラグが立っている場合
        if (StageFlag.GetStageData("itemGet17") == true)
        {
            // にゃ虎猫 押下・テキスト処理
            OnClickCyatoraCatText();
        }

        // アイテム枠が最大の場合
        else if (StageFlag.GetStageData("ItemMax") == true)
        {
            // アイテム枠最大処理
            gameManager.IsItemMax();
        }
        else
        {
            // タップ時テキスト表示
            gameManager.ShowTapText("WineGet");
        }
    }

    // カモメ押下処理
    private void OnClickSeagull()
    {
        // フラグを立てる
        StageFlag.SetStageData("r7_OnClickSeagull", true);

        // 警告マーク
        stageGO["ExclamationMark"].SetActive(true);

        // 風呂敷飛ばすアニメーション再生
        StartAnimation();
    }

    // 風呂敷飛ばすアニメーション再生
    private void StartAnimation()
    {
        // 風呂敷飛ばすアニメーション再生
        seagullAnimation.SetTrigger("Move");
    }

    // あみだくじ取得処理
    private void ItemGetAmida()
    {
        // 取得済みフラグが立っている場合
        if (StageFlag.GetStageData("itemGet37") == true)
        {
            // タップ時テキスト表示
            gameManager.ShowTapText("AmidaGetAfter");
        }
        // アイテム枠が最大の場合
        else if (StageFlag.GetStageData("ItemMax") == true)
        {
            // アイテム枠最大処理
            gameManager.IsItemMax();
        }
        else
        {
            // タップ時テキスト表示
            gameManager.ShowTapText("AmidaGet");

            // フラグ状態によって画像を変更
            ChangeImagesByFlag();
        }
    }

    // シャム猫 押下・テキスト処理
    private void OnClickSyamuCatText()
    {
        // Chooses the Siamese cat's line from the stage and the selected item. It only shows text:
        // no item is used and no flag is changed.
        switch (UserData.selectStage)
        {
            // In stage 4, holding any of items 5 to 8 gives a special line, but using the item on
            // this cat is not possible. Only CyatoraCat's ItemUseBread does that.
            case 4:
                // 猫のお菓子選択中の場合
                if (UserData.selectedItem == 5 ||
                    UserData.selectedItem == 6 ||
                    UserData.selectedItem == 7 ||
                    UserData.selectedItem == 8)
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("SyamuCat_BreadUse");
                }
                else
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("SyamuCat_Common");
                }
                break;
            // In stage 12, the special line depends on r7_OnClickSeagull, which is set by the
            // seagull tap in this room.
            case 12:
                // カモメ押下フラグが立っている場合
                if (StageFlag.GetStageData("r7_OnClickSeagull"))
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("SyamuCat_ST12");
                }
                else
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("SyamuCat_Common");
                }
                break;
            // Stage 14 always gets its own line, whatever item is selected.
            case 14:
                // タップ時テキスト表示
                gameManager.ShowTapText("SyamuCat_ST14");
                break;
            default:
                // タップ時テキスト表示
                gameManager.ShowTapText("SyamuCat_Common");
                break;
        }
    }

    // にゃ虎猫 押下・テキスト処理
    private void OnClickCyatoraCatText()
    {
        // Chooses CyatoraCat's line by stage. It is reached from the default branch of the cat
        // tap, from ItemUseBread when nothing usable is held and bread has not yet been used, and
        // from ItemGetWine once itemGet17 is set. In stage 8 that last path falls through to the
        // common line.
        switch (UserData.selectStage)
        {
            // In stage 4, the bread handler sends here when no item from 5 to 8 is selected, which
            // gives the common line.
            case 4:
                // タップ時テキスト表示
                gameManager.ShowTapText("CyatoraCat_Common");
                break;
            case 7:
                // タップ時テキスト表示
                gameManager.ShowTapText("CyatoraCat_ST7");
                break;
            case 10:
                // タップ時テキスト表示
                gameManager.ShowTapText("CyatoraCat_ST10");
                break;
            case 11:
                // タップ時テキスト表示
                gameManager.ShowTapText("CyatoraCat_ST11");
                break;
            // In stage 12, the special line appears only after r7_OnClickSeagull has been set.
            case 12:
                // カモメ押下フラグが立っている場合
                if (StageFlag.GetStageData("r7_OnClickSeagull"))
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("CyatoraCat_ST12");
                }
                else
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("CyatoraCat_Common");
                }
                break;
            case 14:
                // タップ時テキスト表示
                gameManager.ShowTapText("CyatoraCat_ST14");
                break;
            case 15:
                // タップ時テキスト表示
                gameManager.ShowTapText("CyatoraCat_ST15");
                break;
            default:
                // タップ時テキスト表示
                gameManager.ShowTapText("CyatoraCat_Common");
                break;
        }
    }
}
