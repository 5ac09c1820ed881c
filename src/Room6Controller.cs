/*
 * Builds the food stall room for each stage and routes taps on its objects to item and dialogue
 * logic. On activation it gathers the shared and the room-specific objects, hides them, shows the
 * ones the current stage needs, and then reapplies persistent StageFlag state through
 * ChangeImagesByFlag. There, later checks override earlier ones: the clerk face goes from
 * ClerkFace2 to ClerkFace3 and back to ClerkFace2 once r6_OnClickSeagull is set. itemGet4 turns
 * Machine2 back into Machine1, and r6_OnClickSeagull hides the seagull that r7_OnClickSeagull
 * showed. Using the octopus sets itemUse3 and, one second later through Invoke, r6_ShowTakoyaki,
 * which is what makes Machine2 tappable in stage 3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// お惣菜屋
public class Room6Controller : LayoutController
{
    // 管理
    private GameManager gameManager = null;
    // 固有アトラス
    private AtlasSprite atlasSprite = null;
    // カモメアニメーション
    private Animator seagullAnimation = null;
    // だまし猫アニメーション
    private Animator blackCatAnimation = null;
    // 顔
    private SpriteRenderer faceSR = null;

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
        // The shared objects are read out of ObjectController.ObjectGO before the second
        // GetAllGameObject call, and HideDictionary runs right after each gather.
        commonGO = ObjectController.ObjectGO;
        // オブジェクトを非表示
        ObjectController.HideDictionary();

        // 固有オブジェクト取得
        ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
        // The room-specific objects are gathered the same way. Everything below looks them up by
        // name in stageGO.
        stageGO = ObjectController.ObjectGO;
        // オブジェクトを非表示
        ObjectController.HideDictionary();

        // 管理
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // 固有アトラス
        atlasSprite = new AtlasSprite("Images/InGame/GameProprietaryTexture1");
        // カモメアニメーション
        seagullAnimation = stageGO["SeagullObject"].GetComponent<Animator>();
        // だまし猫アニメーション
        blackCatAnimation = stageGO["BlackCatObject"].GetComponent<Animator>();
        // 顔
        faceSR = stageGO["ClerkFace"].GetComponent<SpriteRenderer>();

        // 矢印表示セット
        gameManager.SetArrow("LR");

        // 店員押下
        ClickEvent.SetOnClickEvent(stageGO["ClerkBody"], () =>
        {
            // ST3の場合
            if (UserData.selectStage == 3)
            {
                // 店員押下処理
                OnClickClerk();
            }
            // ST13の場合
            else if (UserData.selectStage == 13)
            {
                // 小麦粉取得処理
                ItemGetFlour();
            }
            else
            {
                // アニメーション再生中の場合
                if (gameManager.isAnimation == true)
                {
                    // Only the generic clerk dialogue waits for a running animation. The stage 3
                    // and stage 13 branches above run regardless of isAnimation.
                    return;
                }

                // 店員押下・テキスト処理
                OnClickClerkText();
            }
        });

        // タコヤキ機械2押下
        ClickEvent.SetOnClickEvent(stageGO["Machine2"], () =>
        {
            // アニメーション再生中の場合
            if (gameManager.isAnimation == true)
            {
                // Ignoring taps during an animation stops a second takoyaki pickup from starting
                // mid-sequence.
                return;
            }

            // ST3以外の場合
            if (UserData.selectStage != 3)
            {
                // In stage 3, SetStageObject leaves Machine1 and Machine2 as they are, so Machine2
                // shows only after ChangeImagesByFlag sees r6_ShowTakoyaki. That flag is set one
                // second after the octopus is used on the clerk.
                return;
            }

            // タコヤキ取得処理
            ItemGetTakoyaki();
        });

        // だまし猫1押下
        ClickEvent.SetOnClickEvent(stageGO["BlackCat1"], () =>
        {
            // ホッピング使用処理
            ItemUseHopping();
        });

        // 飛行船押下
        ClickEvent.SetOnClickEvent(stageGO["Airship"], () =>
        {
            // 広告ビン以外選択中の場合
            if (UserData.selectedItem != 22)
            {
                // タップ時テキスト表示
                gameManager.ShowTapText("Airship");
            }
            // 広告ビン選択中の場合
            else
            {
                // 詳細表示
                gameManager.ShowDetail("Airship");
            }
        });

        // 屋台カバー押下
        ClickEvent.SetOnClickEvent(stageGO["FoodStallCloth"], () =>
        {
            // アニメーション再生中の場合
            if (gameManager.isAnimation == true)
            {
                // The seagull tap on the stall cover waits until no animation is running, so the
                // Move trigger is not fired again during playback.
                return;
            }

            // カモめ押下処理
            OnClickSeagull();
        });

        // だまし猫使用フラグが立っている場合
        if (StageFlag.GetStageData("itemUse14") == true)
        {
            // ジャンプ アニメーション
            blackCatAnimation.SetTrigger("Jump");
        }

        // マネキン店員を選択しているSTの場合
        SetStageObject(UserData.selectStage);

        // フラグ状態によって画像を変更
        ChangeImagesByFlag();

        // All setup happens before this single yield.
        yield return null;
    }

    // マネキン店員を選択しているSTの場合
    private void SetStageObject(int _stageNumber)
    {
        // Every listed stage except 6 switches on the food stall. Stage 6 shows the trampolines
        // and cats instead. Any other stage number reaches default and activates nothing, so its
        // objects stay as HideDictionary left them.
        switch (_stageNumber)
        {
            // Stage 3 shows the stall without swapping the machines, which leaves the takoyaki
            // machine state to ChangeImagesByFlag and the octopus sequence.
            case 3:
                // 屋台オブジェクト
                stageGO["FoodStallObject"].SetActive(true);
                break;
            // Stages 4–5, 7–13 and 15 all set the same three objects: the stall on, Machine1 off
            // and Machine2 on.
            case 4:
            case 5:
                // 屋台オブジェクト
                stageGO["FoodStallObject"].SetActive(true);
                // タコヤキ機械1
                stageGO["Machine1"].SetActive(false);
                // タコヤキ機械2
                stageGO["Machine2"].SetActive(true);
                break;
            // BlackCat1 is activated only here, so the hopping can be used on it in stage 6 alone,
            // until itemUse14 swaps it for BlackCatObject.
            case 6:
                // トランポリン緑 アニメーション
                stageGO["TrampolineGreenAnim"].SetActive(true);
                // トランポリン青 アニメーション
                stageGO["TrampolineBlueAnim"].SetActive(true);
                // ブチ猫
                stageGO["BuchiCat"].SetActive(true);
                // 黒猫1
                stageGO["BlackCat1"].SetActive(true);
                break;
            case 7:
            case 8:
            case 9:
                // 屋台オブジェクト
                stageGO["FoodStallObject"].SetActive(true);
                // タコヤキ機械1
                stageGO["Machine1"].SetActive(false);
                // タコヤキ機械2
                stageGO["Machine2"].SetActive(true);
                break;
            case 10:
                // 屋台オブジェクト
                stageGO["FoodStallObject"].SetActive(true);
                // タコヤキ機械1
                stageGO["Machine1"].SetActive(false);
                // タコヤキ機械2
                stageGO["Machine2"].SetActive(true);
                break;
            case 11:
            case 12:
            case 13:
                // 屋台オブジェクト
                stageGO["FoodStallObject"].SetActive(true);
                // タコヤキ機械1
                stageGO["Machine1"].SetActive(false);
                // タコヤキ機械2
                stageGO["Machine2"].SetActive(true);
                break;
            // Stage 14 is the only one that also shows the stall menu.
            case 14:
                // 屋台オブジェクト
                stageGO["FoodStallObject"].SetActive(true);
                // タコヤキ機械1
                stageGO["Machine1"].SetActive(false);
                // タコヤキ機械2
                stageGO["Machine2"].SetActive(true);
                // 屋台メニュー
                stageGO["FoodStallMenu"].SetActive(true);
                break;
            case 15:
                // 屋台オブジェクト
                stageGO["FoodStallObject"].SetActive(true);
                // タコヤキ機械1
                stageGO["Machine1"].SetActive(false);
                // タコヤキ機械2
                stageGO["Machine2"].SetActive(true);
                break;
            // Stages not listed above activate nothing here.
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
            // 顔
            faceSR.sprite = atlasSprite.GetSprite("Room6_ClerkFace2");
        }

        // ST8以降フラグが立っている場合
        if (StageFlag.GetStageData("itemUse3") == true)
        {
            // 顔
            faceSR.sprite = atlasSprite.GetSprite("Room6_ClerkFace3");
        }

        // ST11以降フラグが立っている場合
        if (StageFlag.GetStageData("r6_ShowTakoyaki") == true)
        {
            // タコヤキ機械1
            stageGO["Machine1"].SetActive(false);
            // タコヤキ機械2
            stageGO["Machine2"].SetActive(true);
        }

        // ST11以降フラグが立っている場合
        if (StageFlag.GetStageData("itemGet4") == true)
        {
            // タコヤキ機械1
            stageGO["Machine1"].SetActive(true);
            // タコヤキ機械2
            stageGO["Machine2"].SetActive(false);
        }

        // ST15以降フラグが立っている場合
        if (StageFlag.GetStageData("itemUse14") == true)
        {
            // だまし猫1
            stageGO["BlackCat1"].SetActive(false);
            // だまし猫1
            stageGO["BlackCatObject"].SetActive(true);
        }

        // ST17以降フラグが立っている場合
        if (StageFlag.GetStageData("r11_ShowBottleMemo") == true)
        {
            // 飛行船
            stageGO["Airship"].SetActive(true);
        }

        // ST8以降フラグが立っている場合
        if (StageFlag.GetStageData("r7_OnClickSeagull") == true)
        {
            // 波音小道屋台
            stageGO["FoodStallCloth"].SetActive(true);
            // カモメオブジェクト
            stageGO["SeagullObject"].SetActive(true);
        }

        // ST12以降フラグが立っている場合
        if (StageFlag.GetStageData("r6_OnClickSeagull") == true)
        {
            // カモメオブジェクト
            stageGO["SeagullObject"].SetActive(false);
            // 顔
            faceSR.sprite = atlasSprite.GetSprite("Room6_ClerkFace2");
        }
    }

    // 店員押下処理
    private void OnClickClerk()
    {
        // ST7以降フラグが立っていない又はST8以降フラグが立っている場合
        if (StageFlag.GetStageData("r7_MouseMove") == false || StageFlag.GetStageData("itemUse3") == true)
        {
            // タップ時テキスト表示
            gameManager.ShowTapText("Clerk_Common");
        }
        // タコ選択中以外の場合
        else if (UserData.selectedItem != 3)
        {
            // タップ時テキスト表示
            gameManager.ShowTapText("Clerk_ST3");

            // フラグを立てる
            StageFlag.SetStageData("r6_ClerkTap", true);
        }
        else
        {
            // タコ使用処理
            ItemUseOctopus();
        }
    }

    // タコ使用処理
    private void ItemUseOctopus()
    {
        // アイテム使用処理
        gameManager.UseItem(true);

        // フラグを立てる
        StageFlag.SetStageData("itemUse3", true);

        // タップ時テキスト表示
        gameManager.ShowTapText("OctopusUse");

        // フラグ状態によって画像を変更
        ChangeImagesByFlag();

        // タコヤキ出現処理
        Invoke("ShowTakoyaki", 1f);
    }

    // タコヤキ出現処理
    private void ShowTakoyaki()
    {
        // フラグを立てる
        StageFlag.SetStageData("r6_ShowTakoyaki", true);

        // フラグ状態によって画像を変更
        ChangeImagesByFlag();
    }

    // タコヤキ取得処理
    private void ItemGetTakoyaki()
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
            gameManager.GetItem(4);

            // フラグを立てる
            StageFlag.SetStageData("itemGet4", true);

            // タップ時テキスト表示
            gameManager.ShowTapText("TakoyakiGet");

            // フラグ状態によって画像を変更
            ChangeImagesByFlag();
        }
    }

    // だまし猫使用処理
    private void ItemUseHopping()
    {
        // ホッピング未選択の場合
        if (UserData.selectedItem != 14)
        {
            // タップ時テキスト表示
            gameManager.ShowTapText("HoppingUseBefor");
        }
        else
        {
            // アイテム使用処理
            gameManager.UseItem(true);

            // フラグを立てる
            StageFlag.SetStageData("itemUse14", true);

            // タップ時テキスト表示
            gameManager.ShowTapText("HoppingUse");

            // フラグ状態によって画像を変更
            ChangeImagesByFlag();
        }
    }

    // カモメ押下処理
    private void OnClickSeagull()
    {

        // フラグを立てる
        StageFlag.SetStageData("r6_OnClickSeagull", true);
        // r6_OnClickSeagull is set and r4_OnClickSeagull is cleared together. On the next
        // activation, ChangeImagesByFlag hides SeagullObject and shows ClerkFace2 because of the
        // r6 flag. This class only writes the r4 flag.
        StageFlag.SetStageData("r4_OnClickSeagull", false);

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

    // 小麦粉取得処理
    private void ItemGetFlour()
    {
        // 取得済みフラグが立っている場合
        if (StageFlag.GetStageData("itemGet31") == true)
        {
            // 店員押下・テキスト処理
            OnClickClerkText();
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
            gameManager.ShowTapText("FlourGet");
        }
    }

    // 店員押下・テキスト処理
    private void OnClickClerkText()
    {
        // Chooses the clerk's line from the stage and the selected item. It is reached from the
        // clerk tap in stages other than 3 and 13, and from the stage 13 flour handler once
        // itemGet31 is set, which leads to the default case.
        switch (UserData.selectStage)
        {
            // In stage 4, holding any of items 5 to 8 gives the stage-specific line, and any other
            // selection falls back to the common line.
            case 4:
                // 猫のお菓子選択中の場合
                if (UserData.selectedItem == 5 ||
                    UserData.selectedItem == 6 ||
                    UserData.selectedItem == 7 ||
                    UserData.selectedItem == 8)
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("Clerk_ST4");
                }
                else
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("Clerk_Common");
                }
                break;
            // In stage 12, the special line depends on r6_OnClickSeagull, which is set by tapping
            // the stall cover in this room.
            case 12:
                // カモメ押下フラグが立っている場合
                if (StageFlag.GetStageData("r6_OnClickSeagull"))
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("Clerk_ST12");
                }
                else
                {
                    // タップ時テキスト表示
                    gameManager.ShowTapText("Clerk_Common");
                }
                break;
            // Every other stage gets the common clerk line.
            default:
                // タップ時テキスト表示
                gameManager.ShowTapText("Clerk_Common");
                break;
        }
    }
}
