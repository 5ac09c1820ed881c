/*
 * Shows a story-synopsis popup. Japanese players see Japanese text with the default image. Other
 * players get English text, and a picture from an overseas atlas replaces "Image" and is resized
 * to its native size. Hide destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class SynopsisController : LayoutController
{
    private AtlasSprite atlasSprite;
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
            // The atlas is loaded only for non-Japanese players, just before SetImageOverseas uses
            // it.
            atlasSprite = new AtlasSprite("Images/Overseas/Other2_Texture_Overseas");
            SetImageOverseas();
            descriptionText.text = "A white cat that was misunderstood by the pirates and caught.\n\nThe white cat escaped safely from the pirate ship,With Mr.Mouse you met there If I were wandering the sea to go home on a boat.";
        }
        else
        {
            descriptionText.text = "海賊たちに勘違いをされ捕まってしまった白ねこ。 \n\n海賊船から無事に脱出したが、そこで出会ったねずみくんと一緒にボートで帰ろうと海を彷徨っていたら・・。";
        }

        yield return null;
    }

    private void SetImageOverseas()
    {
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("PreviousImage");
        // Resizes the Image's rect to the new sprite's pixel size, so it is not stretched to the
        // old layout.
        popupGO["Image"].GetComponent<Image>().SetNativeSize();
    }
}
