/*
 * Runs the stage-clear screen. OnActiveLayout gathers the CanvasClear objects into a name-keyed
 * dictionary, shows the stage's clear text and picks which button to show. If the cleared stage
 * was the newest one, it also moves the saved LatestStageNumber forward. After setup it sets
 * isRead, and from then on Update drops confetti pieces at a fixed rate. OnClickButtonNext needs
 * the nextStage value that IsLatest stored during that setup.
 */
using System.Collections.Generic;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ClearManager : LayoutController
{
    /// <summary>
    /// Filled from ObjectController.ObjectGO in OnActiveLayout; every later lookup by name depends
    /// on that step having run.
    /// </summary>
    private Dictionary<string,GameObject> GO = new Dictionary<string, GameObject>();
    private StageSetting stageSetting;
    private AtlasSprite atlasSprite;
    /// <summary>
    /// Set only by IsLatest; it stays 0 if that returned false, but then ButtonNext is hidden and
    /// cannot use it.
    /// </summary>
    private int nextStage;
    private TextMeshProUGUI clearTM;
    /// <summary>
    /// Gate for Update: GO and atlasSprite are assigned inside the coroutine, so spawning before
    /// this is true would use empty or null references.
    /// </summary>
    private bool isRead;
    private float elapsedTime;
    private float interval = 0.1f;
    override public IEnumerator OnActiveLayout(){
        Sound.StopAllSound();
        Sound.PlaySE("stage_clear", 1.0f);

        ObjectController.GetAllGameObject(GameObject.Find("CanvasClear"));
        GO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        stageSetting = GameObject.Find ("StageSetting").GetComponent<StageSetting>();
        atlasSprite = new AtlasSprite("Images/TitleUI_Texture");

        clearTM = GO["ClearText"].GetComponent<TextMeshProUGUI>();        
        SetClearText();
        SetButton();
        // The per-stage flag makes the analytics event fire only on the first clear of each stage,
        // not on replays.
        if (!UserData.GetFlag("AnalyticsClear" + UserData.selectStage))
        {
            UserData.SetFlag("AnalyticsClear" + UserData.selectStage, true);
            UnityEngine.Analytics.Analytics.CustomEvent("ClearStage" + UserData.selectStage);
        }
        
        AdController.HideBottomBanner();
        AdController.ShowRectangleBanner();
        isRead = true;
        yield return null;
    }
    private void Update()
    {
        if (!isRead) return;
        
        elapsedTime += Time.deltaTime;                                                      
        // The timer is reset to 0 rather than reduced by interval, so leftover time is dropped and
        // at most one piece spawns per frame.
        if(elapsedTime >= interval) {                                                       
            SetPaperBlizzard();
            elapsedTime = 0.0f;
        }
    }
    private void SetPaperBlizzard()
    {
        Transform paperTF = GO["PaperBlizzardParent"].transform;

        GameObject  paperGo = Instantiate(Resources.Load("Prefabs/Paper")) as GameObject;
        paperGo.transform.SetParent (paperTF, false);
        // The integer Random.Range excludes its upper bound, so this picks one of ClearPaper1 to
        // ClearPaper6.
        paperGo.GetComponent<Image>().sprite = atlasSprite.GetSprite("ClearPaper" + Random.Range(1, 7));
        paperGo.transform.localPosition = new Vector3(Random.Range(-300, 400), Random.Range(700, 600), paperGo.transform.localPosition.z);
    }
    /// <summary>
    /// Returns true only when the cleared stage equals the saved latest stage and is not 15. As a
    /// side effect it advances the save: with latest 4 and stage 4 cleared, nextStage and
    /// LatestStageNumber both become 5. Replaying stage 3 returns false and leaves the save
    /// unchanged.
    /// </summary>
    private bool IsLatest()
    {
        if (UserData.GetInt("LatestStageNumber") != UserData.selectStage) return false;
        if (UserData.selectStage == 15) return false;
        nextStage = UserData.GetInt("LatestStageNumber");
        nextStage++;
        UserData.SetInt("LatestStageNumber", nextStage);
        return true;
    }
    private void SetClearText()
    {
        StageSettingBase stageData = stageSetting.GetStageData(UserData.selectStage);
        clearTM.text = stageData.clear;
    }
    private void SetButton()
    {
        // Stage 15 is tested first, so IsLatest is never called for it and the save is not
        // advanced past 15.
        if (UserData.selectStage == 15) {
            GO["ButtonNext"].SetActive(false);
            GO["ButtonList"].SetActive(true);
        } else if (!IsLatest()) {
            GO["ButtonNext"].SetActive(false);
            GO["ButtonList"].SetActive(true);                
        } else {
            GO["ButtonNext"].SetActive(true);
            GO["ButtonList"].SetActive(false);
        }
    }
    public void OnClickButtonNext()
    {
        Sound.PlaySE("pyoko", 1.0f);
        // isNextStage tells the following scenes that this is a move forward to a new stage.
        UserData.selectStage = nextStage;
        UserData.isNextStage = true;
        ChangeScene("MangaScene");
    }
    public void OnClickButtonList()
    {
        Sound.PlaySE("pyoko", 1.0f);
        ChangeScene("StageSelectScene");
    }
    public void OnClickBanner()
    {
        UnityEngine.Analytics.Analytics.CustomEvent("OnClickBanner");
        Application.OpenURL(URL.HelpTheCat1URL());
    }
}
