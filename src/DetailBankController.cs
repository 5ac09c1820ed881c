/*
 * Runs a close-up where the player sets three number panels to open an object, and can also pick
 * up a coin. OnActiveLayout caches the screen's objects, binds the close, coin, panel and OK
 * clicks, then calls Reset and ChangeImagesByFlag so the panels and the closed or open look match
 * the saved flags. Panel clicks change entries of answer, and AnswerCheck compares answer with
 * correctAnswer. A match saves the clear flag and shows the open object; a miss shows failure text
 * and resets the panels. Once the clear flag is set, panel clicks and checks do nothing and OK
 * only closes the screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailBankController : LayoutController
{
    /// <summary>
    /// Static, so all instances of this class share it; it is replaced with
    /// ObjectController.ObjectGO on every activation, and every object lookup by name goes through
    /// it.
    /// </summary>
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    AtlasSprite atlasSprite;
    /// <summary>
    /// Slot 0 has no panel and stays 0, and correctAnswer[0] is 0, so only slots 1 to 3 decide the
    /// result: panels showing 2, 1, 3 open the object.
    /// </summary>
    int[] answer = new int[4];
    int[] correctAnswer = { 0, 2, 1, 3 };
    /// <summary>
    /// Stays true until AnswerCheck finds a mismatch; Reset sets it back after a failed check, and
    /// without that every later check would fail.
    /// </summary>
    bool isEqual = true;


    // 壁紙ロード
    public override IEnumerator OnActiveLayout()
    {
        // 詳細画面をON
        UserData.isDetail = true;

        // オブジェクト取得
        ObjectController.GetAllGameObject(gameObject);
        // Has to run before any roomGO lookup below, or the named objects are not found.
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

        // アイテムゲット
        ClickEvent.SetOnClickEvent(roomGO["Coin"], () =>
        {
            ItemGetCoin();
        });

        for (int i = 1; i <= 3; i++)
        {
            // C# for loops share one loop variable, so without this copy every panel closure would
            // see the final value 4 and index past the panels.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel_" + i_Copy], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        // OKボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            // Once solved, OK only closes the screen and the code is not checked again.
            if (StageFlag.GetStageData("R1BankQuestClear"))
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
        // Only hides or shows objects and never reverses them, so running it again after a flag
        // changes is harmless.
        if (StageFlag.GetStageData("R1BankQuestClear"))
        {
            roomGO["CloseObject"].SetActive(false);
            roomGO["OpenObject"].SetActive(true);
        }

        if (StageFlag.GetStageData("itemGet12"))
        {
            roomGO["Coin"].SetActive(false);
        }
    }

    // アイテムを獲得.
    void ItemGetCoin()
    {
        // While the item limit flag is set, no item is given and the coin stays visible.
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            // アイテムを獲得.
            gameManager.GetItem(12);

            // 詳細ボタン用フラグをON
            StageFlag.SetStageData("itemGet12", true);

            // 音声再生＆テキスト表示.
            gameManager.ShowTapText("CoinGet");

            // フラグによるImage変更
            ChangeImagesByFlag();
        }
    }

    // 初期化
    void Reset()
    {
        answer = new int[4] { 0, 0, 0, 0 };

        // Starts at 1 because slot 0 has no panel.
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            roomGO["Panel_" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Number_" + answer[i]);
        }

        // エラーフラグ初期化.
        isEqual = true;
    }

    // パネルを変更
    void OnClickPanel(int buttonNumber)
    {
        if (StageFlag.GetStageData("R1BankQuestClear"))
        {
            return;
        }

        Sound.PlaySE("pyoko");

        // Panels cycle 0 to 5 and wrap, so a click on 5 shows 0.
        if (answer[buttonNumber] < 5)
        {
            answer[buttonNumber]++;
        }
        else
        {
            answer[buttonNumber] = 0;
        }
        roomGO["Panel_" + buttonNumber].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("Number_" + answer[buttonNumber]);
    }

    // 答えのチェック
    void AnswerCheck()
    {
        if (StageFlag.GetStageData("R1BankQuestClear"))
        {
            return;
        }

        // Stops at the first mismatch, which is enough to fail the attempt.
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
            // The flag has to be saved before ChangeImagesByFlag, which reads it to show the open
            // object.
            StageFlag.SetStageData("R1BankQuestClear", true);

            gameManager.ShowTapText("QuestClear");

            // フラグによるImage変更
            ChangeImagesByFlag();
        }

    }

}
