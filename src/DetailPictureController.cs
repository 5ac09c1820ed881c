/*
 * Opens the picture close-up, wires the close button like the other detail views, and fades the
 * Shrimp2 sprite from fully transparent to opaque with DOTween.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailPictureController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    SpriteRenderer picture;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        picture = roomGO["Shrimp2"].GetComponent<SpriteRenderer>();
        // Alpha is reset to 0 after the renderer is fetched, so every opening restarts the fade
        // from invisible.
        picture.color = new Color(1,1,1,0);

        gameManager.SetArrow(string.Empty);

        // 閉じる
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
        });

        FadeStart();

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
    }

    void FadeStart()
    {
        // Tweens alpha to 1 over 30 seconds, so the picture becomes visible only gradually.
        picture.DOFade(1, 30);
    }
}
