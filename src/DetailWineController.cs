/*
 * Opens the wine close-up: marks detail mode, gathers this view's children by name, passes an
 * empty value to SetArrow and makes ButtonBatsu close the view through HideDetail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWineController : LayoutController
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

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// Holds no flag-dependent changes, so calling it changes nothing.
    /// </summary>
    void ChangeImagesByFlag()
    {
    }
}
