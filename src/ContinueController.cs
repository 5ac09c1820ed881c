/*
 * Shows a confirmation popup about saved progress, with its text in English or Japanese. Yes wipes
 * all PlayerPrefs and restarts at stage 1 in MangaScene. No only destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ContinueController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
    public void Hide()
    {
        Object.Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        // Collects the popup's children into ObjectController.ObjectGO, keyed by name such as
        // "Text".
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "May I erase the data in the middle of the game?";
        }
        else
        {
            descriptionText.text = "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？";
        }

        yield return null;
    }

    public void OnClickButtonYes()
    {
        Hide();

        //  内部保存にしているセーブデータを削除
        PlayerPrefs.DeleteAll();
        UserData.selectStage = 1;
        // Written after DeleteAll; in the other order DeleteAll would erase it.
        UserData.SetInt("LatestStageNumber", 1);

        ChangeScene("MangaScene");
    }
    public void OnClickButtonNo()
    {
        Hide();
    }
}
