/*
 * Runs a close-up where three buttons each slide a mark to one of three heights, and the right
 * combination clears a gate key quest. OnActiveLayout caches objects, binds close, button and OK
 * clicks, and calls Reset, which uses DOTween to move every mark back to its starting height. Each
 * button click changes one entry of answer and tweens the matching mark to the height stored in
 * markPosition for that value. OK runs AnswerCheck until the clear flag is saved, and only closes
 * the screen after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailGateKeyController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    AtlasSprite atlasSprite;
    /// <summary>
    /// Entries 1 to 3 hold a mark's value from 1 to 3 and index markPosition; slot 0 stays 0 and
    /// always matches correctAnswer[0].
    /// </summary>
    int[] answer = new int[] { 0, 1, 1, 1 };
    /// <summary>
    /// Mark 1 must be at value 3, mark 2 at 1 and mark 3 at 2, which are the local heights 100, -40
    /// and 30.
    /// </summary>
    int[] correctAnswer = { 0, 3, 1, 2 };
    /// <summary>
    /// Local Y for each value; entry 0 is never read by a mark, because mark values never drop
    /// below 1.
    /// </summary>
    float[] markPosition = { 0, -40, 30, 100 };
    bool isEqual = true;


    // 壁紙ロード
    public override IEnumerator OnActiveLayout()
    {
        // 詳細画面をON
        UserData.isDetail = true;

        // オブジェクト取得
        ObjectController.GetAllGameObject(gameObject);
        // Has to run before the roomGO lookups that follow.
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

        for (int i = 1; i <= 3; i++)
        {
            // Keeps a per-iteration copy so each button moves its own mark instead of the loop's
            // final value of 4.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i_Copy], () =>
            {
                OnClickButton(i_Copy);
            }, true);
        }

        // OKボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            // After clearing, OK only closes the screen.
            if (StageFlag.GetStageData("R10GateKeyQuestClear"))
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
        answer = new int[4] { 0, 1, 1, 1 };

        for (int i = 1; i <= answer.Length - 1; i++)
        {
            // Keeps each mark's current X and Z and tweens only Y over half a second; with value
            // 1, a mark moves to -40.
            roomGO["Mark_" + i].transform.DOLocalMove(new Vector3(roomGO["Mark_" + i].transform.localPosition.x, markPosition[answer[i]], roomGO["Mark_" + i].transform.localPosition.z), 0.5f);
        }

        // エラーフラグ初期化.
        isEqual = true;
    }

    // パネルを変更
    void OnClickButton(int buttonNumber)
    {
        if (StageFlag.GetStageData("R10GateKeyQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Values cycle 1, 2, 3 and back to 1, skipping 0, so a mark at 100 next moves to -40.
        if (answer[buttonNumber] < 3)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 1;
        }
        // A 0.3 second tween toward the new height; X and Z are read from where the mark is now.
        roomGO["Mark_" + buttonNumber].transform.DOLocalMove(new Vector3(roomGO["Mark_" + buttonNumber].transform.localPosition.x, markPosition[answer[buttonNumber]], roomGO["Mark_" + buttonNumber].transform.localPosition.z), 0.3f);
    }

    // 答えのチェック
    void AnswerCheck()
    {
        if (StageFlag.GetStageData("R10GateKeyQuestClear"))
        {
            return;
        }

        // Exits on the first mismatched slot.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (correctAnswer[i] == answer[i]) { continue; }

            isEqual = false;
            break;
        }

        // 答えの確認
        if (isEqual == false)
        {
            // The failure text shows first, then Reset slides the marks back to -40.
            gameManager.ShowTapText("QuestFailure");
            // 初期化
            Reset();
        }
        else
        {
            StageFlag.SetStageData("R10GateKeyQuestClear", true);

            gameManager.ShowTapText("QuestClear");

            // フラグによるImage変更
            ChangeImagesByFlag();
        }

    }

}
