/*
 * Shows a popup asking for an app rating. Japanese players get Japanese text and the default
 * images. Others get English text, and sprites from an overseas atlas replace the image and three
 * button graphics. Review opens the store URL and closes; NotShow stores true through
 * UserData.SetGetNoReviewPopup, then closes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ReviewController : LayoutController
{
    private AtlasSprite atlasSprite;
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();
    public void Hide()
    {
        Object.Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "Please give me a rating";
            // The atlas is created only on this path, and SetImageOverseas depends on it being set
            // first.
            atlasSprite = new AtlasSprite("Images/Overseas/GameUI_Texture_OverSeas");
            SetImageOverseas();
        }
        else
        {
            descriptionText.text = "今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします";
        }

        yield return null;
    }

    /// <summary>
    /// Needs children named Image, ButtonReview, ButtonLater and ButtonNotShow in popupGO.
    /// </summary>
    private void SetImageOverseas()
    {
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ReviewImage");
        popupGO["ButtonReview"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonEvaluation");
        popupGO["ButtonLater"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonLater");
        popupGO["ButtonNotShow"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonNotShow");
    }

    public void OnClickButtonReview()
	{
        // The store page is opened before the popup destroys itself.
        Application.OpenURL(URL.GetStoreURL());
        Hide();
    }
    public void OnClickButtonNotShow()
    {
        UserData.SetGetNoReviewPopup(true);
        Hide();
    }
}
