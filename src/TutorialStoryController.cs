/*
 * Shows a two-page tutorial popup. OnActiveLayout maps its child objects by name and, for any
 * language other than Japanese, swaps both pages' sprites for ones from an overseas atlas. The
 * first tap switches from page one to page two, and the second tap destroys the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class TutorialStoryController : LayoutController
{
    /// <summary>
    /// Static map shared by all instances and replaced on each OnActiveLayout.
    /// </summary>
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    private AtlasSprite atlasSprite;

    private int clickCount;

    // ダイアログを閉じる
    public void Hide()
    {
        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        if(Initializer.language != "Japanese")
        {
            atlasSprite = new AtlasSprite("Images/Overseas/GameUI_Texture_OverSeas");
            SetImageOverseas();
        }
        yield return null;
    }

    void SetImageOverseas()
    {
        popupGO["Tutorial1"].GetComponent<Image>().sprite = atlasSprite.GetSprite("Tutorial1");
        popupGO["Tutorial2"].GetComponent<Image>().sprite = atlasSprite.GetSprite("Tutorial2");
    }

    public void OnClickTutorial()
    {
        // The counter starts at 0, so the first tap makes it 1 and calls Next, and the second
        // makes it 2 and calls Finish.
        clickCount += 1;

        if(clickCount == 1)
        {
            Next();
        }
        else if(clickCount == 2)
        {
            Finish();
        }
    }

    void Next()
    {
        popupGO["Tutorial1"].SetActive(false);
        popupGO["Tutorial2"].SetActive(true);
    }

    void Finish()
    {
        Hide();
    }
}
