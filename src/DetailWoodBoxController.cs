/*
 * Runs a wood box close-up with four digit panels that must be set to a code to clear the wood box
 * quest. OnActiveLayout caches objects, binds close, panel and OK clicks, and calls Reset so every
 * panel shows 0. Each panel click changes one digit of answer; OK runs AnswerCheck against
 * correctAnswer until the clear flag is saved and only closes the screen after that. A wrong code
 * shows failure text and resets every panel to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWoodBoxController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    AtlasSprite atlasSprite;
    int[] answer = new int[5];
    /// <summary>
    /// Slot 0 has no panel and stays 0, so panels 1 to 4 must read 1, 7, 3, 5.
    /// </summary>
    int[] correctAnswer = { 0, 1, 7, 3, 5 };
    /// <summary>
    /// True until AnswerCheck hits a mismatch; Reset sets it back so a failed attempt does not
    /// carry into the next one.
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
            if (StageFlag.GetStageData("R10WoodBoxQuestClear"))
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
    /// Empty body, so the calls from OnActiveLayout and AnswerCheck change no objects.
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
        if (StageFlag.GetStageData("R10WoodBoxQuestClear"))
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
        if (StageFlag.GetStageData("R10WoodBoxQuestClear"))
        {
            return;
        }

        // Exits at the first wrong digit.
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
            // Saving the flag makes later panel clicks and checks return early.
            StageFlag.SetStageData("R10WoodBoxQuestClear", true);

            gameManager.ShowTapText("QuestClear");

            // フラグによるImage変更
            ChangeImagesByFlag();
        }

    }

}
