/*
 * Runs the public toilet room: taps toggle the door, lid and faucet, pick up the octopus and the
 * fishing rod, use toilet paper on the boss cat, and open the drain close-up at stage 9.
 * Activation collects shared and stage objects into name-keyed dictionaries and resets the door,
 * lid and water flags, so these toggles start closed and off on every visit. It then shows the
 * objects for the current stage and applies ChangeImagesByFlag. Toggling flips one flag and calls
 * ChangeImagesByFlag, which sets both sides of each door and lid pair from the flags. Animated
 * steps continue through Invoke timers that fire Animator triggers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room9Controller : LayoutController
{
    GameManager gameManager;
    Animator bossCatAnimation;
    Animator seagullAnimation;
    static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
    static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
        commonGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
        stageGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        bossCatAnimation = stageGO["BossToiletAnim"].GetComponent<Animator>();
        seagullAnimation = stageGO["SeagullObject"].GetComponent<Animator>();

        gameManager.SetArrow("LR");

        ClickEvent.SetOnClickEvent(commonGO["ArrowDown"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickArrowDown();
        });

        // At stage 7 the closed door only half-opens to reveal the boss cat. At other stages it
        // toggles between closed and open.
        ClickEvent.SetOnClickEvent(commonGO["PublicToiletDoorClose"], () =>
        {
            if (gameManager.isAnimation) return;

            if (UserData.selectStage == 7)
            {
                OnClickToiletDoorHalfOpen();
            }
            else
            {
                OnClickToiletDoor();
            }
        });

        ClickEvent.SetOnClickEvent(commonGO["PublicToiletDoorOpen"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickToiletDoor();
        });

        ClickEvent.SetOnClickEvent(commonGO["ToiletLidClose"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickToiletLid();
        });

        ClickEvent.SetOnClickEvent(commonGO["ToiletLidOpen"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickToiletLid();
        });

        ClickEvent.SetOnClickEvent(commonGO["Faucet"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickFaucet();
        });

        ClickEvent.SetOnClickEvent(stageGO["Octopus"], () =>
        {
            ItemGetOctopus();
        });

        // Once toilet paper has been used, the body no longer responds to taps.
        ClickEvent.SetOnClickEvent(stageGO["Body"], () =>
        {
            if (gameManager.isAnimation) return;

            if(StageFlag.GetStageData("itemUse16"))
            {
                return;
            }
            ItemUseToiletPaper();
        });

        // The drain close-up can be opened only at stage 9.
        ClickEvent.SetOnClickEvent(commonGO["DrainOutlet"], () =>
        {
            if (gameManager.isAnimation) return;

            if (UserData.selectStage != 9) return;

            gameManager.ShowDetail("Drain");
        });

        ClickEvent.SetOnClickEvent(stageGO["FishingRod"], () =>
        {
            ItemGetFishingRod();
        });

        ClickEvent.SetOnClickEvent(stageGO["Seagull"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickSeagull();
        });

        ClickEvent.SetOnClickEvent(stageGO["BlackCat1"], () =>
        {
            gameManager.ShowTapText("BlackCat");
        });

        //各フラグ初期化
        if (StageFlag.GetStageData("r9_ToiletDoorHalfOpen"))
        {
            StageFlag.SetStageData("r9_ToiletDoorHalfOpen", false);
        }
        StageFlag.SetStageData("r9_ToiletDoorOpen",false);
        StageFlag.SetStageData("r9_LidOpen", false);
        StageFlag.SetStageData("r9_ToPutOutWater",false);

        // SetStageObject runs first so the flag pass can override stage defaults, such as hiding
        // the stage 11 fishing rod once it has been taken.
        SetStageObject(UserData.selectStage);

        ChangeImagesByFlag();

        yield return null;
    }

    void SetStageObject(int _stageNumber)
    {
        switch (_stageNumber)
        {
            case 7:
                stageGO["BossToiletAnim"].SetActive(true);
                break;
            case 9:
                stageGO["Poster"].SetActive(true);
                break;
            case 11:
                stageGO["FishingRod"].SetActive(true);
                break;
            case 13:
                stageGO["BirdObject"].SetActive(true);
                stageGO["NamePlate"].SetActive(true);
                break;
            case 15:
                stageGO["BlackCatObject"].SetActive(true);
                break;
        }
    }
    
    /// <summary>
    /// Door states: closed and not half-open shows only the closed door, half-open shows the
    /// half-open door and the boss cat, and open shows the open door. At stage 13 the name plate is
    /// visible only while the door is closed.
    /// </summary>
    public void ChangeImagesByFlag()
    {
        if (!StageFlag.GetStageData("r9_ToiletDoorOpen"))
        {
            commonGO["PublicToiletDoorClose"].SetActive(true);
            commonGO["PublicToiletDoorOpen"].SetActive(false);
            if (UserData.selectStage == 13)
            {
                stageGO["NamePlate"].SetActive(true);
            }

            if (!StageFlag.GetStageData("r9_ToiletDoorHalfOpen"))
            {
                commonGO["PublicToiletDoorClose"].SetActive(true);
                commonGO["PublicToiletDoorHalfOpen"].SetActive(false);
            }
            else
            {
                commonGO["PublicToiletDoorClose"].SetActive(false);
                commonGO["PublicToiletDoorHalfOpen"].SetActive(true);
                stageGO["BossCatObject"].SetActive(true);
            }
        }
        else
        {
            commonGO["PublicToiletDoorClose"].SetActive(false);
            commonGO["PublicToiletDoorOpen"].SetActive(true);
            if (UserData.selectStage == 13)
            {
                stageGO["NamePlate"].SetActive(false);
            }
        }

        if (!StageFlag.GetStageData("r9_LidOpen"))
        {
            commonGO["ToiletLidClose"].SetActive(true);
            commonGO["ToiletLidOpen"].SetActive(false);
        }
        else
        {
            commonGO["ToiletLidClose"].SetActive(false);
            commonGO["ToiletLidOpen"].SetActive(true);
        }

        if (!StageFlag.GetStageData("r9_ToPutOutWater"))
        {
            commonGO["Water"].SetActive(false);
        }
        else
        {
            commonGO["Water"].SetActive(true);
        }

        // Order matters here: r6_ClerkTap brings the octopus out and itemGet3 then hides it once
        // it is taken, so the second check must stay after the first.
        if (StageFlag.GetStageData("r6_ClerkTap"))
        {
            stageGO["Octopus"].SetActive(true);
        }

        if (StageFlag.GetStageData("itemGet3"))
        {
            stageGO["Octopus"].SetActive(false);
        }
        if (StageFlag.GetStageData("itemGet24"))
        {
            stageGO["FishingRod"].SetActive(false);
        }
        // The seagull appears after r4_OnClickSeagull is set and is hidden once it has been tapped
        // in this room.
        if (StageFlag.GetStageData("r4_OnClickSeagull"))
        {
            stageGO["SeagullObject"].SetActive(true);
        }
        if (StageFlag.GetStageData("r9_OnClickSeagull"))
        {
            stageGO["SeagullObject"].SetActive(false);
        }
    }

    /// <summary>
    /// Repeats the isAnimation check from its handler, then stores room 4 in UserData.nowRoomNumber
    /// before asking GameManager to switch to it.
    /// </summary>
    void OnClickArrowDown()
    {
        if (gameManager.isAnimation) return;

        UserData.nowRoomNumber = 4;
        gameManager.ChangeRoom(UserData.nowRoomNumber);
    }

    void OnClickToiletDoor()
    {
        if (!StageFlag.GetStageData("r9_ToiletDoorOpen"))
        {
            StageFlag.SetStageData("r9_ToiletDoorOpen", true);
        }
        else
        {
            StageFlag.SetStageData("r9_ToiletDoorOpen", false);
        }
        ChangeImagesByFlag();
    }

    void OnClickToiletLid()
    {
        if (!StageFlag.GetStageData("r9_LidOpen"))
        {
            StageFlag.SetStageData("r9_LidOpen", true);
        }
        else
        {
            StageFlag.SetStageData("r9_LidOpen", false);
        }
        ChangeImagesByFlag();
    }

    /// <summary>
    /// At stage 9 the faucet only shows a line. At other stages each tap toggles the Water object
    /// through r9_ToPutOutWater.
    /// </summary>
    void OnClickFaucet()
    {
        if(UserData.selectStage == 9)
        {
            gameManager.ShowTapText("Faucet");
        }
        else
        {
            if (!StageFlag.GetStageData("r9_ToPutOutWater"))
            {
                StageFlag.SetStageData("r9_ToPutOutWater", true);
            }
            else
            {
                StageFlag.SetStageData("r9_ToPutOutWater", false);
            }
            ChangeImagesByFlag();
        }
    }

    void ItemGetOctopus()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(3);
        StageFlag.SetStageData("itemGet3", true);
        gameManager.ShowTapText("OctopusGet");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// Sequence: the knock sound plays at once, the door image changes to half-open with the boss
    /// cat after 1 second, and the Before trigger fires 0.2 seconds later. From then on the
    /// closed-door object is hidden, and a tap on it before then is ignored, so the sequence runs
    /// once.
    /// </summary>
    void OnClickToiletDoorHalfOpen()
    {
        if (StageFlag.GetStageData("r9_ToiletDoorHalfOpen")) return;
        StageFlag.SetStageData("r9_ToiletDoorHalfOpen", true);
        Sound.PlaySE("doorknock",1f);
        Invoke("ChangeImagesByFlag",1f);
        Invoke("ShowBossCatFukidashi", 1.2f);
    }

    void ShowBossCatFukidashi()
    {
        bossCatAnimation.SetTrigger("Before");
    }

    /// <summary>
    /// Any item other than 16 shows the boss cat line. Item 16 is consumed, isAnimation makes
    /// guarded taps return early, and the After trigger fires 1.5 seconds later.
    /// </summary>
    void ItemUseToiletPaper()
    {
        if (UserData.selectedItem != 16)
        {
            gameManager.ShowTapText("BossCat_R9");
            return;
        }
        gameManager.UseItem(true);

        gameManager.isAnimation = true;

        StageFlag.SetStageData("itemUse16", true);
        gameManager.ShowTapText("ToiletPaperUse");
        ChangeImagesByFlag();

        Invoke("BossToiletAnimation", 1.5f);
    }
    void BossToiletAnimation()
    {
        bossCatAnimation.SetTrigger("After");
    }

    void ItemGetFishingRod()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(24);
        StageFlag.SetStageData("itemGet24", true);
        gameManager.ShowTapText("FishingRodGet");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// r9_OnClickSeagull is saved without refreshing the scene. The seagull therefore stays for its
    /// Move animation next to the exclamation mark, and it disappears at the next
    /// ChangeImagesByFlag call, such as a door or lid tap or the next visit.
    /// </summary>
    void OnClickSeagull()
    {
        StageFlag.SetStageData("r9_OnClickSeagull", true);
        stageGO["ExclamationMark"].SetActive(true);
        StartAnimation();
    }

    void StartAnimation()
    {
        seagullAnimation.SetTrigger("Move");
    }
}
