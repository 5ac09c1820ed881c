/*
 * Shows a memo close-up whose image depends on the selected stage, with only a close button.
 * OnActiveLayout caches objects, takes the Memo SpriteRenderer, binds the close click and then
 * calls SetStageObject with UserData.selectStage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailMemoController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    AtlasSprite atlasSprite;
    /// <summary>
    /// Set in OnActiveLayout before SetStageObject, which writes the memo sprite through it.
    /// </summary>
    SpriteRenderer memoSR;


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

        // メモ
        memoSR = roomGO["Memo"].GetComponent<SpriteRenderer>();

        // カーソルの設定
        gameManager.SetArrow(string.Empty);

        // バツボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
        });

        // ステージ別のオブジェクトをセット
        SetStageObject(UserData.selectStage);

        // フラグによるImage変更
        ChangeImagesByFlag();


        yield return null;

    }

    // ステージごとのオブジェクトを設定
    void SetStageObject(int _stageNumber)
    {
        // Stages 7, 10 and 11 each get their own memo sprite; for any other stage the renderer
        // keeps whatever sprite it already had.
        switch (_stageNumber)
        {
            case 7:
                memoSR.sprite = atlasSprite.GetSprite("Room1Memo_Memo");
                break;

            case 10:
                memoSR.sprite = atlasSprite.GetSprite("DetailMemo_Memo2");
                break;

            case 11:
                memoSR.sprite = atlasSprite.GetSprite("DetailMemo_Memo3");
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Empty body, so the call from OnActiveLayout does nothing.
    /// </summary>
    void ChangeImagesByFlag()
    {

    }

}
