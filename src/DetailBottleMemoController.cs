/*
 * Opens the bottle-memo close-up: marks the game as in a detail view, collects this object's
 * children by name, passes an empty value to SetArrow and makes ButtonBatsu close the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailBottleMemoController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow(string.Empty);

        // 閉じる
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
        });

        // Merely opening this view records r11_ShowBottleMemo, even if the player closes it at
        // once.
        StageFlag.SetStageData("r11_ShowBottleMemo", true);

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// Contains no flag checks, so the call in OnActiveLayout has no effect.
    /// </summary>
    void ChangeImagesByFlag()
    {
    }
}
