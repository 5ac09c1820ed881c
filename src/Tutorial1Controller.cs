/*
 * Runs a two-page tutorial popup. For non-Japanese players, overseas sprites replace both page
 * images. Each tap increments clickCount: the first tap switches from page one to page two, and
 * the second sets the "TutorialFinish" flag and destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial1Controller : LayoutController
{
    private AtlasSprite atlasSprite;
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
    /// <summary>
    /// Starts at 0 for each popup instance.
    /// </summary>
    private int clickCount;

    public void Hide()
    {
        Object.Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        if (Initializer.language != "Japanese")
        {
            atlasSprite = new AtlasSprite("Images/Overseas/GameUI_Texture_OverSeas");
            SetImageOverseas();
        }
        yield return null;
    }

    private void SetImageOverseas()
    {
        popupGO["Tutorial1"].GetComponent<Image>().sprite = atlasSprite.GetSprite("Tutorial1");
        popupGO["Tutorial2"].GetComponent<Image>().sprite = atlasSprite.GetSprite("Tutorial2");
    }

    public void OnClickTutorial()
    {
        // Trace: 0 becomes 1 and calls Next; 1 becomes 2 and calls Finish; any later count matches
        // neither branch.
        clickCount++;
        if (clickCount == 1)
        {
            Next();
        }
        else if (clickCount == 2)
        {
            Finish();
        }
    }

    private void Next()
    {
        popupGO["Tutorial1"].SetActive(false);
        popupGO["Tutorial2"].SetActive(true);
    }

    private void Finish()
    {
       // The flag is saved before Hide destroys the object.
       UserData.SetFlag("TutorialFinish", true);
       Hide();
    }
}
