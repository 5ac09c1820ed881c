/*
 * Runs the drain close-up: its taps close the view, take item 20 as water to reveal a key, and
 * take the key to clear the stage. The water reveal fades sprites with DOTween over 3 seconds and
 * then calls ChangeImagesByFlag, which sets the final colours and visibility from the itemUse20
 * and r9_GetKey flags. Reopening the close-up therefore shows the same end state without the
 * tweens.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DetailDrainController : LayoutController
{
    GameManager gameManager;

    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow(string.Empty);

        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
        });

        ClickEvent.SetOnClickEvent(roomGO["Water"], () =>
        {
            ItemUseWater();
        });

        ClickEvent.SetOnClickEvent(roomGO["Key"], () =>
        {
            ItemGetKey();
        });

        ChangeImagesByFlag();

        yield return null;
    }

    void ChangeImagesByFlag()
    {
        if (StageFlag.GetStageData("itemUse20"))
        {
            roomGO["Water"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            roomGO["KeyShine"].SetActive(false);
            roomGO["Key"].SetActive(true);
            roomGO["Key"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }

        if (StageFlag.GetStageData("r9_GetKey"))
        {
            roomGO["Key"].SetActive(false);
        }
    }

    void ItemUseWater()
    {
        if (UserData.selectedItem != 20)
        {
            gameManager.ShowTapText("Drain");
            return;
        }
        else
        {
            gameManager.UseItem(true);
            StageFlag.SetStageData("itemUse20", true);
            gameManager.ShowTapText("WaterUse");
            ShowWaterAnimation();
        }
    }

    /// <summary>
    /// Timeline: the water moves to opaque white over 3 s, the shine fades out in the first second,
    /// and the key fades in from 2 s to 3 s. At 3 s the flag pass fixes the same final values.
    /// </summary>
    void ShowWaterAnimation()
    {
        roomGO["Key"].SetActive(true);

        SpriteRenderer water = roomGO["Water"].GetComponent<SpriteRenderer>();
        SpriteRenderer shine = roomGO["KeyShine"].GetComponent<SpriteRenderer>();
        SpriteRenderer key = roomGO["Key"].GetComponent<SpriteRenderer>();

        DOTween.To(() => water.color, (color) => water.color = color, new Color32(255, 255, 255, 255), 3f);
        shine.DOFade(0, 1f);
        key.DOFade(1, 1f).SetDelay(2f);

        Invoke("ChangeImagesByFlag", 3f);

    }

    /// <summary>
    /// No inventory item is granted. Taking the key saves r9_GetKey, hides the key and clears the
    /// stage.
    /// </summary>
    void ItemGetKey()
    {
        StageFlag.SetStageData("r9_GetKey", true);
        ChangeImagesByFlag();
        gameManager.StageClear();
    }
}
