/*
 * Shows a popup saying items are full. On activation it gathers its child objects by name and sets
 * the "Text" child's message from Initializer.language. Hide destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemMaxController : LayoutController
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

        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
        // Any language value other than exactly "Japanese" gets the English text.
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "Items are full and can not be obtained";
        }
        else
        {
            descriptionText.text = "アイテムがいっぱいで\n入手できません";
        }

        yield return null;
    }
}
