/*
 * Builds one puzzle room: OnActiveLayout gathers the room's objects into name-keyed dictionaries,
 * binds tap handlers, enables the objects for the selected stage, and then brings visuals in line
 * with saved flags. Each handler checks the selected item id or a StageFlag value. It records
 * progress through GameManager and StageFlag, shows a tap text, and calls ChangeImagesByFlag so
 * the scene matches the new state. ChangeImagesByFlag maps saved flags to visibility and
 * positions, so reopening the room reproduces earlier progress. Some steps are delayed with Invoke
 * by method name or with DOTween tweens.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Handlers read shared static state (UserData, StageFlag), so their outcome depends on the current
/// stage number and the item the player has selected.
/// </summary>
public class Room11Controller : LayoutController
{
    /// <summary>
    /// Looked up in OnActiveLayout; every handler uses it, so none of them may run before
    /// activation.
    /// </summary>
    private GameManager gameManager;

    /// <summary>
    /// Static, so the maps are shared by all instances and are replaced on every activation by the
    /// objects found under the named scene roots.
    /// </summary>
    private static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
    private static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();

    /// <summary>
    /// 初期化呼び出し
    /// </summary>
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        // Each scan fills ObjectController.ObjectGO, which is captured into this class's map
        // before the next scan runs.
        ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
        commonGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
        stageGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("LR");

        // r1の処理
        ClickEvent.SetOnClickEvent(stageGO["Umbrella"], () => OnClickUmbrella());

        // r3の処理
        ClickEvent.SetOnClickEvent(stageGO["SeaCollider"], () => ItemUseTank());

        // r8の処理
        ClickEvent.SetOnClickEvent(stageGO["Scoop"], () => ItemGetScoop());

        // r8の処理
        ClickEvent.SetOnClickEvent(stageGO["HoleCollider"], () => { if (StageFlag.useScoopCount_Beach == 3) { gameManager.ShowDetail("BottleMemo"); } else { ItemUseScoop(); } }, true);

        // r12の処理
        ClickEvent.SetOnClickEvent(stageGO["BootsCat1"], () => { if (UserData.selectStage == 11) { ItemUseBoots() ; }else { OnClickBootsCatText(); } });

        // r12の処理
        ClickEvent.SetOnClickEvent(stageGO["BootsCat2"], () => { if (UserData.selectStage == 11) { gameManager.ShowTapText("BootsCat_Common"); } else { OnClickBootsCatText(); } });

        // r12の処理
        ClickEvent.SetOnClickEvent(stageGO["Seagull"], () => OnClickSeagull());

        // r14の処理
        ClickEvent.SetOnClickEvent(stageGO["Shellfish"], () => ItemGetShellfish());

        // r15の処理
        ClickEvent.SetOnClickEvent(stageGO["WaruCatObject"], () => ItemUseSpray());

        // r16の処理
        ClickEvent.SetOnClickEvent(stageGO["WaruCatObject"], () => ItemUseSpray());

        // r16の処理
        ClickEvent.SetOnClickEvent(stageGO["TurtleBody1"], () => { if (!StageFlag.GetStageData("r11_MoveShell")) { ItemUseMedicine(); } else { OnClickShell(); } });

        // Stage activation runs first so that ChangeImagesByFlag can then override it from saved
        // flags. For example, on stage 6 the umbrella is enabled and then hidden again if
        // r11_UmbrellaGet is set.
        SetStageObject(UserData.selectStage);
        ChangeImagesByFlag();

        yield return null;
    }

    private void SetStageObject(int _stageNumber)
    {
        // Stages with no case here, such as 12, enable nothing through this switch.
        switch (_stageNumber)
        {
            case 6:
                stageGO["Umbrella"].SetActive(true);
                break;

            case 9:
                stageGO["SeaCollider"].SetActive(true);
                stageGO["BootsCatObject"].SetActive(true);
                stageGO["BootsCat2"].SetActive(true);
                stageGO["Boots"].SetActive(true);
                break;

            case 10:
                stageGO["Bucket"].SetActive(true);
                stageGO["Scoop"].SetActive(true);
                stageGO["HoleCollider"].SetActive(true);
                break;

            case 11:
                stageGO["BootsCatObject"].SetActive(true);
                stageGO["BootsCat1"].SetActive(true);
                break;

            case 13:
                stageGO["BootsCatObject"].SetActive(true);
                stageGO["BootsCat2"].SetActive(true);
                stageGO["Boots"].SetActive(true);
                stageGO["Shellfish"].SetActive(true);
                break;

            case 14:
                stageGO["TurtleObject"].SetActive(true);
                stageGO["WaruCatObject"].SetActive(true);
                break;

            case 15:
                stageGO["BootsCatObject"].SetActive(true);
                stageGO["BootsCat1"].SetActive(true);
                stageGO["Boots"].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Called at startup and after most state changes. It only writes visibility and positions from
    /// flags, so calling it again gives the same result.
    /// </summary>
    private void ChangeImagesByFlag()
    {
        // r1の処理
        if (StageFlag.GetStageData("r11_UmbrellaGet"))
        {
            stageGO["Umbrella"].SetActive(false);
        }

        // r8の処理
        if (StageFlag.GetStageData("itemGet21"))
        {
            stageGO["Scoop"].SetActive(false);
        }

        // r10の処理
        if (StageFlag.GetStageData("r12_KuroCatTalkOK"))
        {
            // This flag enables the boots cat group on any stage, not only the stages listed in
            // SetStageObject.
            stageGO["BootsCatObject"].SetActive(true);
            stageGO["BootsCat2"].SetActive(true);
            stageGO["Boots"].SetActive(true);
        }

        // r10の処理
        if (UserData.selectStage == 10)
        {
            // Exactly one hole sprite shows for counts 1 to 3. For example, a count of 2 shows
            // only Hole2, and any other count, such as 0, hides all three.
            switch (StageFlag.useScoopCount_Beach)
            {
                case 1:
                    stageGO["Hole1"].SetActive(true);
                    stageGO["Hole2"].SetActive(false);
                    stageGO["Hole3"].SetActive(false);
                    break;

                case 2:
                    stageGO["Hole1"].SetActive(false);
                    stageGO["Hole2"].SetActive(true);
                    stageGO["Hole3"].SetActive(false);
                    break;

                case 3:
                    stageGO["Hole1"].SetActive(false);
                    stageGO["Hole2"].SetActive(false);
                    stageGO["Hole3"].SetActive(true);
                    break;

                default:
                    stageGO["Hole1"].SetActive(false);
                    stageGO["Hole2"].SetActive(false);
                    stageGO["Hole3"].SetActive(false);
                    break;
            }
        }

        // r12の処理
        if (StageFlag.GetStageData("itemUse26"))
        {
            // Once the boots have been given, BootsCat1 is swapped for BootsCat2 plus the Boots
            // object.
            stageGO["BootsCat1"].SetActive(false);
            stageGO["BootsCat2"].SetActive(true);
            stageGO["Boots"].SetActive(true);
        }

        // r12の処理
        if (StageFlag.GetStageData("r4_OnClickSeagull") && StageFlag.GetStageData("r6_OnClickSeagull") && StageFlag.GetStageData("r7_OnClickSeagull") && StageFlag.GetStageData("r9_OnClickSeagull"))
        {
            // Appears only when all four seagull flags are set; if any one is missing, the object
            // is left as it was.
            stageGO["SearchSeagull"].SetActive(true);
        }

        // r14の処理
        if (StageFlag.GetStageData("itemGet32"))
        {
            stageGO["Shellfish"].SetActive(false);
        }

        // r15の処理
        if (StageFlag.GetStageData("itemUse35"))
        {
            // Places the cat at the tween's end point while keeping its current z, so a reopened
            // room shows the cat already moved.
            stageGO["WaruCatObject"].transform.localPosition = new Vector3(600, -420, stageGO["WaruCatObject"].transform.localPosition.z);
        }

        // r16の処理
        if (StageFlag.GetStageData("itemUse36"))
        {
            stageGO["TurtleFace1"].SetActive(false);
            stageGO["TurtleFace2"].SetActive(true);
        }
    }

    /// <summary>
    /// r1の処理
    /// </summary>
    void OnClickUmbrella()
    {
        // The flag is written before the refresh so that ChangeImagesByFlag hides the umbrella.
        StageFlag.SetStageData("r11_UmbrellaGet", true);

        ChangeImagesByFlag();
        
        gameManager.StageClear();
    }

    /// <summary>
    ///  r3の処理
    /// </summary>
    private void ItemUseTank()
    {
        // Only item 19 reacts; a tap with any other selection does nothing and shows no text.
        if (UserData.selectedItem != 19) { return; }

        gameManager.UseItem(true);
        StageFlag.SetStageData("itemUse19", true);

        gameManager.ShowTapText("TankUse");

        ItemGetWater();
    }

    /// <summary>
    ///  r3の処理
    /// </summary>
    private void ItemGetWater()
    {
        // When the inventory is flagged full, no item is granted and GameManager handles the
        // notice.
        if (StageFlag.GetStageData("ItemMax")) { gameManager.IsItemMax(); return; }

        gameManager.GetItem(20);
        StageFlag.SetStageData("itemGet20", true);

        gameManager.ShowTapText("WaterGet");

    }

    /// <summary>
    /// r8の処理
    /// </summary>
    private void ItemGetScoop()
    {
        // The scoop is only granted when there is room; on success, itemGet21 makes the refresh
        // hide the Scoop object.
        if (StageFlag.GetStageData("ItemMax")) { gameManager.IsItemMax(); return; }

        gameManager.GetItem(21);
        StageFlag.SetStageData("itemGet21", true);

        gameManager.ShowTapText("ScoopGet");

        ChangeImagesByFlag();
    }

    /// <summary>
    /// r8の処理
    /// </summary>
    private void ItemUseScoop()
    {
        // Any item other than 21 is ignored without any text.
        if (UserData.selectedItem != 21) { return; }

        // No itemUse flag is set here, so the scoop can be applied repeatedly, and each use adds
        // one dig until the cap.
        gameManager.UseItem(false);

        // Caps the count at 3. The tap handler sends a count of 3 to the BottleMemo detail instead
        // of here, so from 2 one more dig reaches 3 and shows Hole3.
        if (StageFlag.useScoopCount_Beach < 3)
        {
            Sound.PlaySE("Dig_in");
            StageFlag.useScoopCount_Beach++;
        }

        ChangeImagesByFlag();
    }

    /// <summary>
    /// r12の処理
    /// </summary>
    private void ItemUseBoots()
    {
        // Without item 26 the cat only speaks; on stage 11 this gives the BootsUseBefore text.
        if (UserData.selectedItem != 26) { OnClickBootsCatText(); return; }

        gameManager.UseItem(true);
        StageFlag.SetStageData("itemUse26", true);

        gameManager.ShowTapText("BootsUse");

        ChangeImagesByFlag();

        // Runs by method name after 2 seconds, so renaming ItemGetFishingHook would silently stop
        // the reward.
        Invoke("ItemGetFishingHook", 2f);
    }

    /// <summary>
    /// r12の処理
    /// </summary>
    private void OnClickBootsCatText()
    {
        // Chooses the cat's line by stage number, and unlisted stages fall back to the common
        // line.
        switch(UserData.selectStage)
        {
            case 10:
                gameManager.ShowTapText("BootsCat_ST10"); break;

            case 11:
                gameManager.ShowTapText("BootsUseBefore"); break;

            case 13:
                gameManager.ShowTapText("BootsCat_ST13"); break;

            case 15:
                gameManager.ShowTapText("BootsCat_ST15"); break;

            default:
                gameManager.ShowTapText("BootsCat_Common"); break;
        }
    }

    /// <summary>
    /// r12の処理
    /// </summary>
    private void ItemGetFishingHook()
    {
        // Runs from the delayed Invoke; a full inventory at that moment means the hook is not
        // granted.
        if (StageFlag.GetStageData("ItemMax")) { gameManager.IsItemMax(); return; }

        gameManager.GetItem(27);
        StageFlag.SetStageData("itemGet27", true);

        gameManager.ShowTapText("FishingHookGet");
    }

    /// <summary>
    /// r12の処理
    /// </summary>
    private void OnClickSeagull()
    {
        // The mark is not backed by a flag, so it only appears through this tap.
        stageGO["ExclamationMark"].SetActive(true);

        gameManager.StageClear();
    }

    /// <summary>
    /// r14の処理（貝）
    /// </summary>
    private void ItemGetShellfish()
    {
        if (StageFlag.GetStageData("ItemMax")) { gameManager.IsItemMax(); return; }

        gameManager.GetItem(32);
        StageFlag.SetStageData("itemGet32", true);

        gameManager.ShowTapText("ShellfichGet");

        ChangeImagesByFlag();
    }

    /// <summary>
    /// r15の処理
    /// </summary>
    private void ItemUseSpray()
    {
        // Any other selection shows a hint text instead of consuming anything.
        if (UserData.selectedItem != 35) { gameManager.ShowTapText("SprayUseBefore_R11"); return; }

        gameManager.UseItem(true);
        StageFlag.SetStageData("itemUse35", true);

        gameManager.ShowTapText("SprayUse_R11");

        // The flag is already set, so a refresh at any point would snap the cat to its final
        // position.
        WaruCatMoveAnimation();
    }

    /// <summary>
    /// r15の処理（移動アニメーション）
    /// </summary>
    private void WaruCatMoveAnimation()
    {
        // Rotating 180 degrees on y mirrors each cat sprite before it walks off.
        stageGO["WaruCat1"].transform.eulerAngles = new Vector3(0, 180, 0);
        stageGO["WaruCat2"].transform.eulerAngles = new Vector3(0, 180, 0);
        stageGO["WaruCat3"].transform.eulerAngles = new Vector3(0, 180, 0);

        Transform cat = stageGO["WaruCatObject"].transform;
        // A 1 second delay plus a 1 second move ends at 2 seconds, which matches the
        // ChangeImagesByFlag Invoke. That call then fixes the position with the object's original
        // z, while the tween targets z = 0.
        cat.DOLocalMove(new Vector3(600, -420, 0), 1).SetDelay(1);

        Invoke("ChangeImagesByFlag", 2f);
    }

    /// <summary>
    /// r16の処理
    /// </summary>
    private void ItemUseMedicine()
    {
        // Without item 36, the hint depends on whether the spray has already been used
        // (itemUse35).
        if (UserData.selectedItem != 36)
        {
            if (StageFlag.GetStageData("itemUse35")) { gameManager.ShowTapText("TurtleSprayUseAfter"); return; }

            else { gameManager.ShowTapText("TurtleSprayUseBefore"); return; }

        }

        gameManager.UseItem(true);
        StageFlag.SetStageData("itemUse36", true);

        gameManager.ShowTapText("MedicineUse");

        // TurtleAnimation is started by name 1 second later, after the medicine text.
        Invoke("TurtleAnimation", 1f);
    }

    /// <summary>
    /// r16の処理（カメアニメーション）
    /// </summary>
    private void TurtleAnimation()
    {
        Transform shell = stageGO["TurtleBody1"].transform;
        // Starts after 0.5 seconds and lasts 0.5 seconds, lifting the shell to y = 100 while
        // keeping its z.
        shell.DOLocalMove(new Vector3(0, 100, shell.localPosition.z), 0.5f).SetDelay(0.5f);

        // Set immediately rather than when the tween ends, so the next TurtleBody1 tap goes to
        // OnClickShell even mid-animation.
        StageFlag.SetStageData("r11_MoveShell", true);

        ChangeImagesByFlag();
    }

    /// <summary>
    /// r16の処理（貝殻）
    /// </summary>
    private void OnClickShell()
    {
        // Hiding the shell object removes it from view before the stage is cleared.
        stageGO["TurtleBody1"].SetActive(false);

        gameManager.StageClear();
    }
}
