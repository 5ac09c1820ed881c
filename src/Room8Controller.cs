/*
 * Drives one room across many stages. On activation it collects the room's shared and
 * stage-specific objects into two name-keyed dictionaries, wires the tap handlers, turns on the
 * objects for UserData.selectStage, and then lets ChangeImagesByFlag reapply saved StageFlag state
 * on top. Most handlers check the stage or the selected item, change the inventory through
 * GameManager, set a flag, and then call ChangeImagesByFlag, so the scene is rebuilt from flags
 * instead of being edited piece by piece. Longer sequences set gameManager.isAnimation so guarded
 * taps return early, and they continue through Invoke timers that fire Animator triggers or a
 * DOTween move.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Room8Controller : LayoutController
{
    GameManager gameManager;
    Animator godCatAnimation;
    Animator waruCatAnimation;
    /// <summary>
    /// Name-to-object lookups for the shared room objects and for this room's stage objects. They
    /// are static and are replaced by the lookups built on each activation.
    /// </summary>
    static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
    static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        // The shared objects are collected from CommonObject and read back into commonGO before
        // HideDictionary and the second pass fill stageGO from ProprietaryObject. Every key lookup
        // below throws if that name is missing under its root.
        ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
        commonGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
        stageGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        godCatAnimation = stageGO["GodCatObject"].GetComponent<Animator>();
        waruCatAnimation = stageGO["WaruCatAnim"].GetComponent<Animator>();

        // The Komainu tap counter restarts at zero on every entry, so the eight taps
        // OnClickKomainu needs must all happen within one visit.
        StageFlag.clickKomainuCount = 0;

        gameManager.SetArrow("LR");

        ClickEvent.SetOnClickEvent(stageGO["Taima1"], () =>
        {
            if (UserData.selectStage == 4) ItemGetTaima();
            else OnClickBlackCatText();
        });

        // At stage 4 the two cat taps are item-use points: BlackCat1 takes item 11 and BlackCat2
        // takes bread items 5 to 8. At other stages both show the stage's black cat line.
        ClickEvent.SetOnClickEvent(stageGO["BlackCat1"], () =>
        {
            if (UserData.selectStage == 4) ItemUseTaima();
            else OnClickBlackCatText();
        });

        ClickEvent.SetOnClickEvent(stageGO["BlackCat2"], () =>
        {
            if (UserData.selectStage == 4) ItemUseBread();
            else OnClickBlackCatText();
        });

        ClickEvent.SetOnClickEvent(stageGO["TreeHoleCollider"], () =>
        {
            ItemUseHoney();
        });

        ClickEvent.SetOnClickEvent(stageGO["Honey"], () =>
        {
            gameManager.ShowDetail("TreeHole");
        });

        ClickEvent.SetOnClickEvent(stageGO["Binoculars"], () =>
        {
            ItemGetBinoculars();
        });

        ClickEvent.SetOnClickEvent(commonGO["TempleDoorClose"], () =>
        {
            if (gameManager.isAnimation) return;

            ItemUseShellfish();
        });

        // Until the itemGet33 flag is set, taps on the god cat go to the milk exchange. After that
        // they only show the post-butter line.
        ClickEvent.SetOnClickEvent(stageGO["GodCat"], () =>
        {
            if (gameManager.isAnimation) return;

            if (!StageFlag.GetStageData("itemGet33"))
            {
                ItemUseMilk();
            }
            else
            {
                gameManager.ShowTapText("ButterGetAfter");
            }
        });

        ClickEvent.SetOnClickEvent(stageGO["TempleKey"], () =>
        {
            if (gameManager.isAnimation) return;

            gameManager.ShowDetail("Temple");
        });

        ClickEvent.SetOnClickEvent(stageGO["Spray"], () =>
        {
            if (gameManager.isAnimation) return;

            ItemGetSpray();
        });

        ClickEvent.SetOnClickEvent(commonGO["Komainu"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickKomainu();
        }, true);

        ClickEvent.SetOnClickEvent(stageGO["Spices"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickSpices();
        });

        // SetStageObject must run before ChangeImagesByFlag so the flag pass can hide what a stage
        // turned on. For example, at stage 4 Taima1 is switched on and then hidden again once
        // itemGet10 is set.
        SetStageObject(UserData.selectStage);

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// Turns on the base objects for a stage, and stages not listed add nothing. Stage 13 shows the
    /// god cat only once ShowGodCat is set, starting it in its Wait state.
    /// </summary>
    void SetStageObject(int _stageNumber)
    {
        switch (_stageNumber)
        {
            case 4:
                stageGO["BlackCat1"].SetActive(true);
                stageGO["Taima1"].SetActive(true);
                break;
            case 5:
                stageGO["BlackCatObject"].SetActive(true);
                break;
            case 7:
                stageGO["TreeHoleCollider"].SetActive(true);
                stageGO["BlackCatObject"].SetActive(true);
                break;
            case 8:
                stageGO["BlackCatObject"].SetActive(true);
                break;
            case 9:
                stageGO["BlackCat1"].SetActive(true);
                break;
            case 10:
                stageGO["BlackCatObject"].SetActive(true);
                stageGO["Binoculars"].SetActive(true);
                break;
            case 11:
                stageGO["BlackCat1"].SetActive(true);
                break;
            case 12:
                stageGO["BlackCatObject"].SetActive(true);
                break;
            case 13:
                if (StageFlag.GetStageData("ShowGodCat"))
                {
                    stageGO["GodCatObject"].SetActive(true);
                    godCatAnimation.SetTrigger("Wait");
                }
                break;
            case 14:
                stageGO["TempleKey"].SetActive(true);
                stageGO["BlackCatObject"].SetActive(true);
                break;
            case 15:
                stageGO["Hole"].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Reapplies saved progress as visibility, so calling it again gives the same result. Later
    /// blocks win over earlier ones: R8TempleQuestClear turns Spray on and itemGet35 then turns it
    /// off, so a picked-up spray stays hidden.
    /// </summary>
    public void ChangeImagesByFlag()
    {
        if (StageFlag.GetStageData("itemGet10"))
        {
            stageGO["Taima1"].SetActive(false);
        }
        // Using item 11 swaps the stage 4 cat for BlackCatObject and shows Taima2, whatever the
        // current stage.
        if (StageFlag.GetStageData("itemUse11"))
        {
            stageGO["Taima2"].SetActive(true);
            stageGO["BlackCat1"].SetActive(false);
            stageGO["BlackCatObject"].SetActive(true);
        }
        if (StageFlag.GetStageData("r8_BreadUse"))
        {
            stageGO["Shine"].SetActive(true);
        }
        // Only at stage 7 does a used honey replace the tree hole collider with the Honey object,
        // whose tap opens the TreeHole close-up.
        if (UserData.selectStage == 7 && StageFlag.GetStageData("itemUse15"))
        {
            stageGO["TreeHoleCollider"].SetActive(false);
            stageGO["Honey"].SetActive(true);
        }
        if (StageFlag.GetStageData("itemGet22"))
        {
            stageGO["Binoculars"].SetActive(false);
        }
        if (StageFlag.GetStageData("itemUse32"))
        {
            commonGO["TempleDoorClose"].SetActive(false);
            commonGO["TempleDoorOpen"].SetActive(true);
            stageGO["GodCatObject"].SetActive(true);
        }
        if (StageFlag.GetStageData("R8TempleQuestClear"))
        {
            stageGO["TempleKey"].SetActive(false);
            commonGO["TempleDoorClose"].SetActive(false);
            commonGO["TempleDoorOpen"].SetActive(true);
            stageGO["Spray"].SetActive(true);
        }
        if (StageFlag.GetStageData("itemGet35"))
        {
            stageGO["Spray"].SetActive(false);
        }
        if (StageFlag.GetStageData("r8_KomainuOK"))
        {
            stageGO["WaruCatAnim"].SetActive(true);
            // Places the Komainu at its moved spot (x 0, y 70, z kept), so a later visit shows the
            // end state of KomainuMoveAnimation without replaying the tween.
            commonGO["Komainu"].transform.localPosition = new Vector3(0f, 70f, commonGO["Komainu"].transform.localPosition.z);
        }
        if (StageFlag.GetStageData("r8_SpicesGet"))
        {
            stageGO["Spices"].SetActive(false);
        }
    }

    /// <summary>
    /// Stages 7, 9, 11 and 14 have their own lines, and every other stage shares BlackCat_Common.
    /// </summary>
    void OnClickBlackCatText()
    {
        switch (UserData.selectStage)
        {
            case 7:
                gameManager.ShowTapText("BlackCat_ST7");
                break;
            case 9:
                gameManager.ShowTapText("BlackCat_ST9");
                break;
            case 11:
                gameManager.ShowTapText("BlackCat_ST11Before");
                break;
            case 14:
                gameManager.ShowTapText("BlackCat_ST14");
                break;
            default:
                gameManager.ShowTapText("BlackCat_Common");
                break;
        }
    }

    /// <summary>
    /// Pickup pattern shared by the ItemGet methods: when the ItemMax flag is set, nothing is
    /// granted and no flag changes, so the object stays and can be tapped again later.
    /// </summary>
    void ItemGetTaima()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(10);
        StageFlag.SetStageData("itemGet10", true);
        gameManager.ShowTapText("TaimaGet");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// Bread items 5 to 8 get a hint line and are not consumed. Only item 11 is used up and sets
    /// itemUse11, and any other item gets the before-use line.
    /// </summary>
    void ItemUseTaima()
    {
        if (UserData.selectedItem == 5 ||
            UserData.selectedItem == 6 ||
            UserData.selectedItem == 7 ||
            UserData.selectedItem == 8)
        {
            gameManager.ShowTapText("TaimaUseBeforeUseBread");
            return;
        }

        if (UserData.selectedItem == 11)
        {
            gameManager.UseItem(true);
            StageFlag.SetStageData("itemUse11", true);
            gameManager.ShowTapText("TaimaUse");
            ChangeImagesByFlag();
        }
        else
        {
            gameManager.ShowTapText("TaimaUseBefore");
        }
    }

    /// <summary>
    /// Before bread is given, items 5 to 8 are consumed and r8_BreadUse is set, but the scene is
    /// not refreshed here. Shine therefore appears on the next tap, which sets UseBreadAfter and
    /// calls ChangeImagesByFlag, or on the next visit. Taps after that show the common cat line.
    /// </summary>
    void ItemUseBread()
    {
        if (StageFlag.GetStageData("r8_BreadUse"))
        {
            if (!StageFlag.GetStageData("UseBreadAfter"))
            {
                StageFlag.SetStageData("UseBreadAfter", true);
                gameManager.ShowTapText("UseBreadAfter");
                ChangeImagesByFlag();
            }
            else
            {
                gameManager.ShowTapText("BlackCat_Common");
            }
        }
        else
        {
            if (UserData.selectedItem == 5 ||
            UserData.selectedItem == 6 ||
            UserData.selectedItem == 7 ||
            UserData.selectedItem == 8)
            {
                gameManager.UseItem(true);
                StageFlag.SetStageData("r8_BreadUse", true);
                gameManager.ShowTapText("TaimaUseAfterUseBread");
            }
            else
            {
                gameManager.ShowTapText("TaimaUseAfter");
            }
        }
    }

    /// <summary>
    /// Does something only at stage 7 with item 15 selected. Other items or stages are ignored
    /// without any message.
    /// </summary>
    void ItemUseHoney()
    {
        switch (UserData.selectStage)
        {
            case 7:
                if (UserData.selectedItem == 15)
                {
                    gameManager.UseItem(true);
                    StageFlag.SetStageData("itemUse15", true);
                    gameManager.ShowTapText("HoneyUse_R8");
                    ChangeImagesByFlag();
                }
                break;
        }
    }

    void ItemGetBinoculars()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(22);
        StageFlag.SetStageData("itemGet22", true);
        gameManager.ShowTapText("BinocularsGet");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// A wrong item returns with no message. With item 32, isAnimation is set so the guarded taps
    /// in this room return early, the flag pass swaps the temple door to open and shows the god
    /// cat, and 2 seconds later StartAnimation fires the Show trigger.
    /// </summary>
    void ItemUseShellfish()
    {
        if (UserData.selectedItem != 32)
        {
            return;
        }
        gameManager.isAnimation = true;
        gameManager.UseItem(true);
        StageFlag.SetStageData("itemUse32", true);
        Sound.PlaySE("Horagai", 1f);
        ChangeImagesByFlag();
        // Invoke finds the method by its string name, so renaming StartAnimation breaks this
        // without a compile error.
        Invoke("StartAnimation",2f);
    }

    void StartAnimation()
    {
        godCatAnimation.SetTrigger("Show");
    }

    /// <summary>
    /// Item 30 is consumed and itemUse30 is set before ItemGetButter runs. With a full inventory
    /// the milk is still used, but the Shake trigger is skipped.
    /// </summary>
    void ItemUseMilk()
    {
        if (UserData.selectedItem != 30)
        {
            gameManager.ShowTapText("MilkUseBefore");
            return;
        }
        gameManager.UseItem(true);
        StageFlag.SetStageData("itemUse30", true);
        gameManager.ShowTapText("MilkUse");
        ItemGetButter();
    }

    /// <summary>
    /// Grants no item here. It only fires the god cat's Shake trigger when the ItemMax flag is not
    /// set.
    /// </summary>
    void ItemGetButter()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }
        godCatAnimation.SetTrigger("Shake");
    }

    void ItemGetSpray()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(35);
        StageFlag.SetStageData("itemGet35", true);
        gameManager.ShowTapText("SprayGet_R8");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// Counts taps only at stage 15 and only once itemGet37 is set. The eighth counted tap sets
    /// r8_KomainuOK and starts the move. Later taps push the count to 9 and beyond, which match
    /// nothing, so the move runs once per visit.
    /// </summary>
    void OnClickKomainu()
    {
        if (UserData.selectStage != 15) return;
        if (!StageFlag.GetStageData("itemGet37"))
        {
            return;
        }
        StageFlag.clickKomainuCount++;

        if (StageFlag.clickKomainuCount == 8)
        {
            StageFlag.SetStageData("r8_KomainuOK", true);

            KomainuMoveAnimation();
        }
    }

    /// <summary>
    /// Tweens the Komainu to local y 70 over 1 second, keeping x and z. 1.5 seconds later
    /// WaruCatAnimation refreshes the scene, which shows WaruCatAnim and sets the final position,
    /// and then fires its Move trigger.
    /// </summary>
    void KomainuMoveAnimation()
    {
        Transform komainu = commonGO["Komainu"].transform;
        komainu.DOLocalMove(new Vector3(komainu.localPosition.x, 70f,
            komainu.localPosition.z), 1, false);
        Sound.PlaySE("classroom-door", 1f);
        Invoke("WaruCatAnimation", 1.5f);
    }

    void WaruCatAnimation()
    {
        ChangeImagesByFlag();
        waruCatAnimation.SetTrigger("Move");
    }

    /// <summary>
    /// Any tap on Spices clears the stage. The flag is saved first so the spices stay hidden
    /// afterwards.
    /// </summary>
    void OnClickSpices()
    {
        StageFlag.SetStageData("r8_SpicesGet", true);
        ChangeImagesByFlag();
        gameManager.StageClear();
    }
}
