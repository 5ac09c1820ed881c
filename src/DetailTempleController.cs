/*
 * Runs a matching puzzle on a detail screen: tapping a cat and then a colour records that colour
 * for the cat and swaps the cat's arrow sprite, and the OK button checks the four recorded slots
 * against a fixed answer. OnClickUpButton enlarges the chosen cat and sets pushCat.
 * OnClickDownButton accepts a colour only while pushCat is set, clears it and passes the pair to
 * ShowArrowImage. AnswerCheck either sets R8TempleQuestClear or shows a failure and calls Reset to
 * clear the marks. Once that flag is set, cat and colour taps are ignored and OK just closes the
 * detail.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// 詳細画面
public class DetailTempleController : LayoutController
{
    // オブジェクト
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    // 管理
    private GameManager gameManager = null;
    // 固有アトラス
    private AtlasSprite atlasSprite = null;
    // ネコ押下フラグ
    private bool pushCat = false;
    // ネコ番号
    private int catNumber = 0;
    // 色番号
    private int colorNumber = 0;
    // 解答用の配列
    private int[] answer = new int[4];
    // 正解用の配列
    private int[] correctAnswer = new int[4] { 0, 2, 1, 3 };
    // 解答と正解テスト
    private bool isEqual = true;

    // レイアウト起動処理
    public override IEnumerator OnActiveLayout()
    {
        // 詳細画面の場合
        UserData.isDetail = true;


        // オブジェクト取得
        ObjectController.GetAllGameObject(this.gameObject);
        // roomGO is static, so every instance of this screen shares it, and each activation
        // overwrites it with the objects gathered under this layout.
        roomGO = ObjectController.ObjectGO;

        // 管理
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // 固有アトラス
        atlasSprite = new AtlasSprite("Images/InGame/GameDetailTexture1");

        // 矢印表示セット
        gameManager.SetArrow(string.Empty);

        // Xボタン押下
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            // 詳細画像非表示
            gameManager.HideDetail();
        });

        // ネコ表示
        for (int i = 1; i <= 3; i++)
        {
            // A fresh local per pass gives each click handler its own number, 1, 2 or 3; capturing
            // i itself would leave every handler with the value i holds once the loop has ended.
            int i_Copy = i;
            // ネコ押下
            ClickEvent.SetOnClickEvent(roomGO["Cat_" + i_Copy], () =>
            {
                // ネコを押す
                OnClickUpButton(i_Copy);
            }, true);
        }

        // 色表示
        for (int i = 1; i <= 3; i++)
        {
            int i_Copy = i;
            // 色押下
            ClickEvent.SetOnClickEvent(roomGO["Color_" + i_Copy], () =>
            {
                // 色を押す
                OnClickDownButton(i_Copy);
            }, true);
        }

        // 決定ボタン押下
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            // 推理クリアのフラグが立っていない場合
            if (StageFlag.GetStageData("R8TempleQuestClear") == false)
            {
                // 答え合わせ
                AnswerCheck();
            }
            else
            {
                // 詳細画像非表示
                gameManager.HideDetail();
            }
        });

        // フラグ状態によって画像を変更
        ChangeImagesByFlag();

        // A single yield is all the coroutine does after wiring up the handlers and refreshing the
        // images.
        yield return null;
    }

    // フラグ状態によって画像を変更
    private void ChangeImagesByFlag()
    {
    }

    /// <summary>
    /// Undoes a failed attempt by emptying the recorded colours and resetting the three arrow
    /// sprites, so the player starts over.
    /// </summary>
    private void Reset()
    {
        // A new array sets all four slots to 0, including slot 0, which no tap ever writes and
        // which must stay 0 to match correctAnswer[0].
        answer = new int[4];

        // Starts at 1 and stops at 3 because the arrows, like the cats, are named Arrow_1 to
        // Arrow_3.
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            roomGO["Arrow_" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite(string.Empty);
        }

        // isEqual only returns to true here, so each failed check lets the next one start fresh.
        isEqual = true;
    }

    // ネコを押す
    private void OnClickUpButton(int _buttonNumber)
    {
        // 推理クリアのフラグが立っている場合
        if (StageFlag.GetStageData("R8TempleQuestClear") == true)
        {
            // After the puzzle is cleared, cat taps do nothing, so the solved arrows cannot be
            // changed.
            return;
        }

        // SE再生
        Sound.PlaySE("pyoko", 1f);
        // 前に選んだネコを縮小
        if (pushCat) roomGO["Cat_" + catNumber].transform.localScale = new Vector3(120f, 120f, 1f);
        // ネコ番号取得
        catNumber = _buttonNumber;
        // 見るなのフラグ「ON」
        pushCat = true;
        // 拡大
        roomGO["Cat_" + _buttonNumber].transform.localScale = new Vector3(140f, 140f, 1f);
    }

    // 色を押す
    private void OnClickDownButton(int _buttonNumber)
    {
        // 推理クリアのフラグが立っている場合
        if (StageFlag.GetStageData("R8TempleQuestClear") == true)
        {
            return;
        }

        // 見るなのフラグが「OFF」の場合
        if (pushCat == false)
        {
            // A colour tap with no cat picked first is ignored, so each colour is always tied to
            // one cat.
            return;
        }

        // SE再生
        Sound.PlaySE("pyoko", 1f);
        // 色番号取得
        colorNumber = _buttonNumber;
        // 見るなのフラグ「OFF」
        pushCat = false;
        // 縮小
        roomGO["Cat_" + catNumber].transform.localScale = new Vector3(120f, 120f, 1f);

        // 矢印画像変更
        ShowArrowImage();
    }

    // 矢印画像変更
    private void ShowArrowImage()
    {
        // catNumber (1 to 3) indexes answer directly, so slot 0 is never filled by a tap. For
        // example, cat 2 then colour 1 sets answer[2] = 1, and the sprite name is built from the
        // same pair, Room8Temple_Arrow_2_1.
        answer[catNumber] = colorNumber;

        // 矢印変更
        roomGO["Arrow_" + catNumber].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room8Temple_Arrow_" + catNumber + "_" + colorNumber);
    }

    // 答え合わせ
    private void AnswerCheck()
    {
        // 推理クリアのフラグが立っている場合
        if (StageFlag.GetStageData("R8TempleQuestClear") == true)
        {
            return;
        }

        // All four slots are compared in order, slot 0 included. Choosing cat 1 → colour 2, cat 2
        // → colour 1 and cat 3 → colour 3 gives {0,2,1,3}, which matches correctAnswer.
        for (int i = 0; i <= (answer.Length - 1); i++)
        {
            // 答えと正解を比較
            if (correctAnswer[i].Equals(answer[i]) == false)
            {
                // 不一致
                isEqual = false;
                // The first mismatch is enough to fail, so the remaining slots are not checked.
                break;
            }
        }

        // 一致しなかった場合
        if (isEqual == false)
        {
            // 不正解
            gameManager.ShowTapText("QuestFailure");
            // Reset also restores isEqual, so the next OK press is judged only on the new choices.
            Reset();
        }
        else
        {
            // 推理クリアのフラグを立てる
            StageFlag.SetStageData("R8TempleQuestClear", true);

            // 正解
            gameManager.ShowTapText("QuestClear");

            // フラグ状態によって画像を変更
            ChangeImagesByFlag();
        }
    }
}
