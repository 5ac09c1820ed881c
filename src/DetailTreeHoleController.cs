/*
 * Shows a detail screen whose only input is the close button, which hides the detail through
 * GameManager. It marks the game as being in detail view and hides the room arrows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// 詳細画面
public class DetailTreeHoleController : LayoutController {

    // オブジェクト
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    // 管理
    private GameManager gameManager = null;

    // レイアウト起動処理
    public override IEnumerator OnActiveLayout()
    {
        // 詳細画面の場合
        UserData.isDetail = true;

        // オブジェクト取得
        ObjectController.GetAllGameObject(this.gameObject);
        // The static roomGO is refilled on every activation from the objects under this layout.
        roomGO = ObjectController.ObjectGO;

        // 管理
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // 矢印表示セット
        gameManager.SetArrow(string.Empty);

        // Xボタン押下
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            // 詳細画像非表示
            gameManager.HideDetail();
        });

        // フラグ状態によって画像を変更
        ChangeImagesByFlag();

        // Wiring is done in one pass, so the coroutine yields once and ends.
        yield return null;
    }

    // フラグ状態によって画像を変更
    private void ChangeImagesByFlag()
    {
    }
}
