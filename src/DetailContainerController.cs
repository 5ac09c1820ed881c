/*
 * Runs a close-up with four digit panels that must be set to a code to clear a container quest.
 * OnActiveLayout caches objects, binds close, panel and OK clicks, then calls Reset so every panel
 * shows 0. Each panel click moves one digit of answer, and OK either runs AnswerCheck against
 * correctAnswer or, once the clear flag is saved, just closes the screen. A failed check shows
 * failure text and sets all panels back to 0; a correct one saves the flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailContainerController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    AtlasSprite atlasSprite;
    int[] answer = new int[5];
    /// <summary>
    /// Slot 0 is never changed by a panel and matches the 0 here, so panels 1 to 4 must read 5, 1,
    /// 8, 0.
    /// </summary>
    int[] correctAnswer = { 0, 5, 1, 8, 0 };
    /// <summary>
    /// True until AnswerCheck finds a mismatch; Reset sets it back after a failure so the next
    /// attempt starts clean.
    /// </summary>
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
            // Copies the shared loop variable so each closure keeps its own panel number from 1 to
            // 4.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel_" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        // OKボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            // After the quest is cleared, OK only closes the screen.
            if (StageFlag.GetStageData("R10ContainerQuestClear"))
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

    /// <summary>
    /// Its body is empty, so the calls from OnActiveLayout and AnswerCheck change no objects.
    /// </summary>
    void ChangeImagesByFlag()
    {

    }

    // 初期化
    void Reset()
    {
        answer = new int[5] { 0, 0, 0, 0, 0 };

        // Starts at 1 because slot 0 has no panel object.
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            roomGO["Panel_" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room10WoodBox_Number_" + answer[i]);
        }

        // エラーフラグ初期化.
        isEqual = true;
    }

    // パネルを変更
    void OnClickPanel(int buttonNumber)
    {
        if (StageFlag.GetStageData("R10ContainerQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Digits run 0 to 9 and wrap, so a click on 9 shows 0.
        if (answer[buttonNumber] < 9)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 0;
        }
        roomGO["Panel_" + buttonNumber].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Room10WoodBox_Number_" + answer[buttonNumber]);
    }

    // 答えのチェック
    void AnswerCheck()
    {
        if (StageFlag.GetStageData("R10ContainerQuestClear"))
        {
            return;
        }

        // Exits on the first wrong digit; a match on all five slots leaves isEqual true.
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (correctAnswer[i] == answer[i]) { continue; }

            isEqual = false;
            break;
        }

        // 答えの確認
        if (isEqual == false)
        {
            gameManager.ShowTapText("QuestFailure");
            // 初期化
            Reset();
        }
        else
        {
            // Saving the flag makes later panel clicks and OK presses skip the check.
            StageFlag.SetStageData("R10ContainerQuestClear", true);

            gameManager.ShowTapText("QuestClear");

            // フラグによるImage変更
            ChangeImagesByFlag();
        }

    }

}
