/*
 * Sets up the room-10 screen each time its layout becomes active. It gathers the shared and
 * room-specific objects into two name-keyed dictionaries, then wires tap handlers, then sets
 * visibility from persisted stage flags. That order matters, because every handler and
 * ChangeImagesByFlag look objects up by name. Progress is stored as flags through StageFlag, and
 * most handlers write a flag and then call ChangeImagesByFlag, so the scene is rebuilt from flags.
 * The arrow, cat and gate taps are ignored while gameManager.isAnimation is set, and feeding the
 * cat sets it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Room10Controller : LayoutController
{
    static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();
    static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();
    GameManager gameManager;

    Animator bossCatAnimator;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
        // Read ObjectGO right after collecting each root, so each dictionary holds the objects
        // found under that root.
        commonGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
        stageGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // Needs stageGO filled first, since the animator is looked up by name.
        bossCatAnimator = stageGO["BossAnimObject"].GetComponent<Animator>();

        gameManager.SetArrow("N");

        ClickEvent.SetOnClickEvent(stageGO["KeyQuest"], () =>
        {
            gameManager.ShowDetail("GateKey");
        });
        //右
        ClickEvent.SetOnClickEvent(commonGO["ArrowRight"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickArrowRight();
        });
        //下
        ClickEvent.SetOnClickEvent(commonGO["ArrowDown"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickArrowDown();
        });
        //ネコ本体
        ClickEvent.SetOnClickEvent(stageGO["Body"], () =>
        {
            if (gameManager.isAnimation) return;

            ItemUseBread();
        });
        //門　左
        ClickEvent.SetOnClickEvent(commonGO["GateLeft"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickGate();
        });
        //門　右
        ClickEvent.SetOnClickEvent(commonGO["GateRight"], () =>
        {
            if (gameManager.isAnimation) return;

            OnClickGate();
        });
        ClickEvent.SetOnClickEvent(stageGO["WoodBox1"], () =>
        {
            gameManager.ShowDetail("WoodBox");
        });
        ClickEvent.SetOnClickEvent(stageGO["WoodBox2"], () =>
        {
            ItemGetCloth();
        });
        ClickEvent.SetOnClickEvent(stageGO["DoorClose"], () =>
        {
            gameManager.ShowDetail("Container");
        });
        ClickEvent.SetOnClickEvent(stageGO["PoriTank"], () =>
        {
            ItemGetTank();
        });

        // From stage 7 onward the room starts with the gate open and the right arrow shown; these
        // are written as flags so ChangeImagesByFlag applies them.
        if (UserData.selectStage >= 7)
        {
            StageFlag.SetStageData("r10_GateOpen", true);
            StageFlag.SetStageData("r10_ShowArrow", true);
        }

        // SetStageObject runs before ChangeImagesByFlag so flags can undo it: on stage 6 KeyQuest
        // is shown, then hidden again once R10GateKeyQuestClear is set.
        SetStageObject(UserData.selectStage);
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// 謎ごとのオブジェクトをセット
    /// </summary>
    void SetStageObject(int _stageNumber)
    {
        // Only stages 6, 8 and 9 activate an extra object; other stage numbers change nothing
        // here.
        switch (_stageNumber)
        {
            case 6:
                stageGO["KeyQuest"].SetActive(true);
                break;

            case 8:
                stageGO["WoodBoxObject"].SetActive(true);
                break;

            case 9:
                stageGO["ContainerObject"].SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Each check is independent and later ones win. With both R10WoodBoxQuestClear and itemGet18
    /// set, WoodBox2 is shown and then hidden, leaving WoodBox3 visible.
    /// </summary>
    void ChangeImagesByFlag()
    {
        // ネコとカモメのおせんべいクエスト
        if (StageFlag.GetStageData("r5_BreadUse") && StageFlag.GetStageData("r7_BreadUse") && StageFlag.GetStageData("r8_BreadUse"))
        {
            stageGO["BossCatObject"].SetActive(true);
            stageGO["Seagull"].SetActive(true);
        }

        // ゲートキークエスト
        if (StageFlag.GetStageData("R10GateKeyQuestClear"))
        {
            commonGO["GateRod"].SetActive(false);
            commonGO["GateKey"].SetActive(false);
            stageGO["KeyQuest"].SetActive(false);
        }

        //　ゲートが開いたとき
        if (StageFlag.GetStageData("r10_GateOpen"))
        {
            commonGO["GateRod"].SetActive(false);
            commonGO["GateKey"].SetActive(false);
            // Places the gate halves at x -300 and 300, the end points of the OnClickGate tween,
            // keeping their z, so a reopened room shows the gate already open.
            commonGO["GateLeft"].transform.localPosition = new Vector3(-300, 0, commonGO["GateLeft"].transform.localPosition.z);
            commonGO["GateRight"].transform.localPosition = new Vector3(300, 0, commonGO["GateRight"].transform.localPosition.z);
        }

        if (StageFlag.GetStageData("r10_ShowArrow"))
        {
            commonGO["ArrowRight"].SetActive(true);
        }

        if (StageFlag.GetStageData("R10WoodBoxQuestClear"))
        {
            stageGO["WoodBox1"].SetActive(false);
            stageGO["WoodBox2"].SetActive(true);
        }

        if (StageFlag.GetStageData("itemGet18"))
        {
            stageGO["WoodBox2"].SetActive(false);
            stageGO["WoodBox3"].SetActive(true);
        }

        if (StageFlag.GetStageData("R10ContainerQuestClear"))
        {
            stageGO["DoorClose"].SetActive(false);
            stageGO["DoorOpen"].SetActive(true);
        }

        if (StageFlag.GetStageData("itemGet19"))
        {
            stageGO["PoriTank"].SetActive(false);
        }
    }

    void OnClickArrowRight()
    {
        if (gameManager.isAnimation) return;

        // The room number is stored before ChangeRoom so it matches the room being loaded.
        UserData.nowRoomNumber = 11;
        gameManager.ChangeRoom(UserData.nowRoomNumber);
    }

    void OnClickArrowDown()
    {
        if (gameManager.isAnimation) return;

        UserData.nowRoomNumber = 4;
        gameManager.ChangeRoom(UserData.nowRoomNumber);
    }

    void ItemUseBread()
    {
        var itemID = UserData.selectedItem;
        // Any selected item ID from 5 through 8 is accepted; any other selection only shows the
        // default cat text.
        if (itemID == 5 || itemID == 6 || itemID == 7 || itemID == 8)
        {
            gameManager.UseItem(true);
            StageFlag.SetStageData("r10_BreadUse", true);
            gameManager.ShowTapText("BosCat_BreadUse");
            // Set before the trigger so the guarded taps are ignored while the animation plays.
            gameManager.isAnimation = true;
            StartAnimation();
        }
        else
        {
            gameManager.ShowTapText("BossCat_R10");
        }
    }

    void StartAnimation()
    {
        bossCatAnimator.SetTrigger("BreadUse");
    }


    void ItemUseBread_Seagull()
    {
        var itemID = UserData.selectedItem;
        if (itemID == 5 || itemID == 6 || itemID == 7 || itemID == 8)
        {
            gameManager.ShowTapText("Seagull");
        }
    }

    void OnClickGate()
    {
        // A visible GateKey means the gate is still locked; once the key quest flag hides it, a
        // tap opens the gate.
        if (commonGO["GateKey"].activeSelf)
        {
            gameManager.ShowTapText("Gate");
        }
        else
        {
            var left = commonGO["GateLeft"].transform;
            var right = commonGO["GateRight"].transform;

            left.DOLocalMove(new Vector3(-300, 0, left.localPosition.z), 1.5f);
            right.DOLocalMove(new Vector3(300, 0, right.localPosition.z), 1.5f);

            // The flag is written at once, not when the tween ends, so leaving mid-move still
            // restores the open gate.
            StageFlag.SetStageData("r10_GateOpen", true);
            // 1.7 s is longer than the 1.5 s tween, so the right arrow appears only after both
            // halves have stopped.
            Invoke("ShowArrow", 1.7f);
        }
    }

    void ShowArrow()
    {
        StageFlag.SetStageData("r10_ShowArrow", true);
        ChangeImagesByFlag();
    }

    void ItemGetCloth()
    {
        // When the ItemMax flag is set, the pickup is refused and no flag changes.
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(18);
            StageFlag.SetStageData("itemGet18", true);
            gameManager.ShowTapText("ClothGet");

            ChangeImagesByFlag();
        }
    }

    void ItemGetTank()
    {
        // The tank can be taken only after the container quest is cleared; before that, taps do
        // nothing.
        if (!StageFlag.GetStageData("R10ContainerQuestClear")) return;

        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(19);
            StageFlag.SetStageData("itemGet19", true);
            gameManager.ShowTapText("TankGet");

            ChangeImagesByFlag();
        }
    }
}
