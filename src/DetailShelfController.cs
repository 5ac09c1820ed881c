/*
 * Runs a shelf close-up with four plates, each cycling through four images, which must be set to
 * one combination to clear a shelf quest. OnActiveLayout caches objects, binds close, plate and OK
 * clicks, and calls Reset to put every plate on its first image. Plate clicks change entries of
 * answer, and the sprite name is built from both the plate number and its value. OK runs
 * AnswerCheck until the clear flag is saved and closes the screen after that; a wrong combination
 * shows failure text and resets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailShelfController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    AtlasSprite atlasSprite;
    /// <summary>
    /// Entries 1 to 4 hold plate values from 1 to 4; slot 0 has no plate and always matches
    /// correctAnswer[0].
    /// </summary>
    int[] answer = new int[] { 0, 1, 1, 1, 1 };
    /// <summary>
    /// Plates 1 to 4 must show values 1, 4, 3 and 2.
    /// </summary>
    int[] correctAnswer = { 0, 1, 4, 3, 2 };
    bool isEqual = true;


    // 壁紙ロード
    public override IEnumerator OnActiveLayout()
    {
        // 詳細画面をON
        UserData.isDetail = true;

        // オブジェクト取得
        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        // GameManager取得
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // アトラスロード
        atlasSprite = new AtlasSprite("Images/InGame/GameDetailTexture1");

        // カーソルの設定
        gameManager.SetArrow(string.Empty);


        // バツボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
        });

        for (int i = 1; i <= 4; i++)
        {
            int i_Copy = i;
            // Uses the per-iteration copy so each plate's click changes its own slot rather than
            // the loop's final value of 5.
            ClickEvent.SetOnClickEvent(roomGO["Panel_" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        // OKボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            // Once cleared, OK only closes the screen.
            if (StageFlag.GetStageData("R1ShelfQuestClear"))
            {
                gameManager.HideDetail();
            }
            else
            {
                AnswerCheck();
            }
        });

        // 初期化
        Reset();

        // フラグによるImage変更
        ChangeImagesByFlag();


        yield return null;

    }

    void ChangeImagesByFlag()
    {

    }

    // 初期化
    void Reset()
    {
        answer = new int[] { 0, 1, 1, 1, 1 };

        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // Each plate has its own image set: plate 2 at value 1 shows Room1Shelf_Plate_2_1.
            roomGO["Panel_" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room1Shelf_Plate_" + i + "_" + answer[i]);
        }

        // エラーフラグ初期化.
        isEqual = true;
    }

    // パネルを変更
    void OnClickPanel(int buttonNumber)
    {
        if (StageFlag.GetStageData("R1ShelfQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Values cycle 1 to 4 and wrap to 1, so 0 is never used and plate 3 at 4 goes back to
        // Room1Shelf_Plate_3_1.
        if (answer[buttonNumber] < 4)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 1;
        }
        roomGO["Panel_" + buttonNumber].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room1Shelf_Plate_" + buttonNumber + "_" + answer[buttonNumber]);
    }

    // 答えのチェック
    void AnswerCheck()
    {
        if (StageFlag.GetStageData("R1ShelfQuestClear"))
        {
            return;
        }

        // Exits at the first plate that differs.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (correctAnswer[i] == answer[i]) { continue; }

            isEqual = false;
            break;
        }

        // 答えの確認
        if (isEqual == false)
        {
            // After the failure text, Reset puts all plates back to value 1.
            gameManager.ShowTapText("QuestFailure");
            // 初期化
            Reset();
        }
        else
        {
            StageFlag.SetStageData("R1ShelfQuestClear", true);

            gameManager.ShowTapText("QuestClear");

            // フラグによるImage変更
            ChangeImagesByFlag();
        }

    }

}
