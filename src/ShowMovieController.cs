/*
 * Shows a popup offering a video in exchange for a hint, with its text chosen by
 * Initializer.language. OnClickShow closes the popup, stops sound effects and background music,
 * then asks AdController to show the rewarded video.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShowMovieController : LayoutController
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
        if (Initializer.language != "Japanese")
        {
            descriptionText.text = "Read the video and read the tips";
        }
        else
        {
            descriptionText.text = "動画を視聴して\nヒントを見ますか？";
        }

        yield return null;
    }


    public void OnClickShow()
    {
        Hide();

        // Game audio is stopped before the video starts, so the two don't play at once.
        Sound.StopAllSE();
        Sound.StopBGM(0.5f);

        AdController.ShowMovieAd();
    }
}
