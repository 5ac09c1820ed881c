/*
 * Plays the manga pages as a horizontal strip that slides one page per tap. OnActiveLayout picks
 * the Ending, Opening or Stage strip, chooses the stage's sprite atlas, wires the buttons and
 * resets the strip to page 0. The next and back buttons change clickCount and tween the strip to
 * -1000 times that count. When next is pressed on a strip's last page, the scene changes. The
 * ending adds title, review and other-app buttons once its last page is reached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class MangaSceneManager : LayoutController
{
    public Dictionary<string,GameObject> GO = new Dictionary<string, GameObject>();
    private AtlasSprite atlasSprite;
    public string status;
    private Transform moveTF;
    private float moveDistance = -1000.0f;
    private int clickCount;
    private int openingMax = 3;
    private int stageMax = 1;
    private int endingMax = 7;
    private float movePosition;
    public GameObject popup;

    override public IEnumerator OnActiveLayout(){
        ObjectController.GetAllGameObject(GameObject.Find("CanvasManga"));
        GO = ObjectController.ObjectGO;

        // Each atlas covers a group of stages, for example stages 5 to 7 use MangaStage2. Stage 1,
        // stage 0 and any unlisted value use the first atlas.
        switch(UserData.selectStage) {
            case 2: case 3: case 4:
                atlasSprite = new AtlasSprite("Images/MangaStage1_Texture");
            break;
            case 5: case 6: case 7:
                atlasSprite = new AtlasSprite("Images/MangaStage2_Texture");
            break;
            case 8: case 9: case 10:
                atlasSprite = new AtlasSprite("Images/MangaStage3_Texture");
            break;
            case 11: case 12: case 13:
                atlasSprite = new AtlasSprite("Images/MangaStage4_Texture");
            break;
            case 14: case 15:
                atlasSprite = new AtlasSprite("Images/MangaStage5_Texture");
            break;
            default:
                atlasSprite = new AtlasSprite("Images/MangaStage1_Texture");
            break;
        }
        UserData.isManga = true;
        Sound.StopAllSound();
        Sound.PlayBGM("manga", 1.0f);

        ClickEvent.SetOnClickEvent(GO["ButtonNext"], () => OnClickButtonNext());
        ClickEvent.SetOnClickEvent(GO["ButtonReturn"], () => OnClickButtonReturn());
        ClickEvent.SetOnClickEvent(GO["ButtonTitle"], () => OnClickButtonTitle());
        ClickEvent.SetOnClickEvent(GO["ButtonReview"], () => OnClickButtonReview());
        ClickEvent.SetOnClickEvent(GO["ButtonOtherApp"], () => OnClickButtonOtherApp());

        // The ending flag takes priority over the stage number; it plays the ending once.
        if (StageFlag.GetStageData("isEnding")) {
            status = "Ending";
            StageFlag.SetStageData("isEnding", false);
        } else if (UserData.selectStage == 1) {
            status = "Opening";
        } else {
            status = "Stage";
            SetStageManga();
        }


        if (status == "Opening") {
            GO["Opening"].SetActive(true);
            GO["Stage"].SetActive(false);
            GO["Ending"].SetActive(false);
            moveTF = GO["Opening"].transform;
        } else if (status == "Stage") {
            GO["Opening"].SetActive(false);
            GO["Stage"].SetActive(true);
            GO["Ending"].SetActive(false);
            moveTF = GO["Stage"].transform;
        } else if (status == "Ending") {
            GO["Opening"].SetActive(false);
            GO["Stage"].SetActive(false);
            GO["Ending"].SetActive(true);
            moveTF = GO["Ending"].transform;
        }

        // moveTF is always set here because status can only be one of the three values handled
        // above.
        moveTF.localPosition = new Vector3(0, 0, 0);
        clickCount = 0;

        AdController.HideBottomBanner();
        AdController.HideRectangleBanner();
        AdController.HideCompanyBanner();
        yield return null;
    }
    /// <summary>
    /// Fills the two stage pages from the atlas, so stage 5 uses "StageManga_5_1" and
    /// "StageManga_5_2".
    /// </summary>
    private void SetStageManga()
    {
        for (int i = 1; i <= 2; i++) {
            GO["StageManga_" + i].GetComponent<SpriteRenderer>().sprite = atlasSprite.GetSprite("StageManga_" + UserData.selectStage + "_" + i);
        }
    }
    public void OnClickButtonNext()
    {
        Sound.PlaySE("pyoko", 1.0f);
        // Each max is the index of a strip's last page: 3 gives the opening four pages, 1 gives
        // the stage two pages and 7 gives the ending eight pages. Pressing next on the last page
        // changes the scene instead of moving the strip.
        if (status == "Opening") {
            if (clickCount >= openingMax) {
                ChangeScene("StoryScene");
                return;
            }
        } else if (status == "Stage") {
            if (clickCount >= stageMax) {
                ChangeScene("StoryScene");
                return;
            }
        } else if (status == "Ending") {
            if (clickCount >= endingMax) {
                ChangeScene("ClearScene");
                return;
            }
        }

        clickCount++;
        // The target position comes from clickCount rather than the current position: going from
        // page 2 to 3 moves the strip to x = -3000 over 0.5 seconds.
        movePosition = moveDistance * clickCount;
        moveTF.DOLocalMove(new Vector3(movePosition, 0, 0), 0.5f);
        SetButtonReturn();
    }
    public void OnClickButtonReturn()
    {
        Sound.PlaySE("pyoko", 1.0f);
        // The sound plays even on the first page, where the tap changes nothing else.
        if (clickCount == 0) return;

        clickCount--;
        movePosition = moveDistance * clickCount;
        moveTF.DOLocalMove(new Vector3(movePosition, 0, 0), 0.5f);
        SetButtonReturn();
    }
    public void OnClickButtonTitle()
    {
        Sound.PlaySE("pyoko", 1.0f);
        // Clears the selected stage before returning to the title screen.
        UserData.selectStage = 0;
        ChangeScene("TitleScene");
    }
    public void OnClickButtonReview()
    {
        Sound.PlaySE("pyoko", 1.0f);
        Application.OpenURL (URL.GetStoreURL());
    }
    public void OnClickButtonOtherApp()
    {
        Sound.PlaySE("pyoko", 1.0f);
        Application.OpenURL (URL.OtherAppURL());
    }
    private void SetButtonReturn()
    {
        if (clickCount == 0 ) {
            GO["ButtonReturn"].SetActive(false);
        } else {
            GO["ButtonReturn"].SetActive(true);
        }
        
        // On the last ending page the return button is hidden and the end buttons appear after
        // 1 second; ButtonNext stays and leads to the clear screen.
        if (status == "Ending" && clickCount == endingMax) {
            GO["ButtonReturn"].SetActive(false);

            // Invoke finds the method by its name as a string, so renaming StartAnimation would
            // silently stop the end buttons from appearing.
            Invoke("StartAnimation", 1.0f);
        }
    }
    private void StartAnimation()
    {
        GO["ButtonTitle"].SetActive(true);
        GO["ButtonReview"].SetActive(true);
        GO["ButtonOtherApp"].SetActive(true);
        GO["FinishMark"].SetActive(true);
    }
    public void OpenPopupSynopsis()
    {
        GameObject  popupSynopsis = Instantiate(Resources.Load("Prefabs/Popup/Popup_Synopsis")) as GameObject;
        popupSynopsis.transform.SetParent (popup.transform, false);
    }
}
