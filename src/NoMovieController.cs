/*
 * Shows a popup saying no video is available. On activation it maps its children by name and fills
 * "Text" with English or Japanese wording. Hide destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NoMovieController : LayoutController
{
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
    public void View()
    {
    }
    public void Hide()
    {
        Object.Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        // The dictionary indexer throws KeyNotFoundException if no child is named "Text".
        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "Please see again later";
        }
        else
        {
            descriptionText.text = "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください";
        }

        yield return null;
    }
}
