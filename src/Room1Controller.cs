/*
 * Sets up one room each time its layout becomes active. It collects the room's shared and
 * stage-specific objects into two name-keyed dictionaries, wires click handlers to them, resets
 * the shelf door, basket and piggy bank toggle flags, reveals the selected stage's objects, and
 * then places or hides objects from saved StageFlag values. Click handlers move objects with
 * DOTween and flip the matching flag. Item pickups set an itemGetN flag and call
 * ChangeImagesByFlag again so the taken object disappears. ChangeImagesByFlag needs both
 * dictionaries filled, so OnActiveLayout must run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Room1Controller : LayoutController
{
    //親が所有しているGameObject
    private static Dictionary<string, GameObject> commonGO = new Dictionary<string, GameObject>();

    //そのレイアウトで表示する場合だけ表示するGameObject（オブジェクトがすでになくなっているときは表示しない
    private static Dictionary<string, GameObject> stageGO = new Dictionary<string, GameObject>();

    /// <summary>
    /// Assigned in OnActiveLayout before any click handler is registered, so every handler can use
    /// it.
    /// </summary>
    GameManager gameManager;
    /// <summary>
    /// Does all its work in one pass and yields once at the end, so the layout is fully set up by
    /// the first frame after activation.
    /// </summary>
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        //commonGOのオブジェクトの名前と、実際のオブジェクトを取ってくる
        ObjectController.GetAllGameObject(GameObject.Find("CommonObject"));
        // commonGO is read from ObjectController.ObjectGO right after the CommonObject scan and
        // before the ProprietaryObject scan, so each dictionary is taken from the scan of its own
        // root.
        commonGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        //同上
        ObjectController.GetAllGameObject(GameObject.Find("ProprietaryObject"));
        stageGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        // Must be set before SetArrow and the stage 4 grant below, which both call into it.
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("R");

        // ステージ4だけはBreadを最初から持っていないのでゲット
        if (UserData.selectStage == 4 && !StageFlag.GetStageData("GetBread"))
        {
            // Grants items 5, 6, 7 and 8, one call each. The GetBread flag set afterwards keeps
            // later entries into the room from granting them again.
            for(int i=5;i<=8;i++){
                gameManager.GetItemBeginning(i);
            }
            StageFlag.SetStageData("GetBread", true);

        }

        // In stage 7, until R1ShelfQuestClear is set, clicking either shelf door opens the Shelf
        // detail view instead of moving the door.
        ClickEvent.SetOnClickEvent(commonGO["ShelfDoor1"], () =>
        {
            if(UserData.selectStage == 7 && !StageFlag.GetStageData("R1ShelfQuestClear")){
                // ShelfQuestのために左のドアからしか開けられない
                gameManager.ShowDetail("Shelf");
            }else{
                OnClickShelfRightDoor();
            }
        });


        ClickEvent.SetOnClickEvent(commonGO["ShelfDoor2"], () =>
        {
            if(UserData.selectStage == 7 && !StageFlag.GetStageData("R1ShelfQuestClear")){
                // ShelfQuestのために左のドアからしか開けられない
                gameManager.ShowDetail("Shelf");
            }else{
                OnClickShelfLeftDoor();
            }
        });

        ClickEvent.SetOnClickEvent(commonGO["Basket"], () =>
        {
            OnClickBasket();
        });
        ClickEvent.SetOnClickEvent(commonGO["PiggyBank1"], () =>
        {
            OnClickBank();
        });

         ClickEvent.SetOnClickEvent(commonGO["Door"], () =>
        {
            OnClickDoor();
        });

 
        // Handlers are registered on every stage-specific object, including ones SetStageObject
        // leaves inactive for the current stage.
        ClickEvent.SetOnClickEvent(stageGO["Key"], () =>
        {
            ItemGetKey();
        });

        ClickEvent.SetOnClickEvent(stageGO["Glue"], () =>
        {
            ItemGetGlue();
        });

        ClickEvent.SetOnClickEvent(stageGO["PiggyBank2"], () =>
        {
            gameManager.ShowDetail("Bank");
        });

        ClickEvent.SetOnClickEvent(stageGO["Coin2"], () =>
        {
            ItemGetCoin();
        });


        // The memo only responds while the basket is raised. r1_BasketMove is reset to false on
        // every activation, so the basket must be raised again after re-entering the room.
        ClickEvent.SetOnClickEvent(stageGO["Memo"], () =>
        {
            if(!StageFlag.GetStageData("r1_BasketMove")) return;
            gameManager.ShowDetail("Memo");
        });

        ClickEvent.SetOnClickEvent(stageGO["ToiletPaper"], () =>
        {
            ItemGetToiletPaper();
        });

        ClickEvent.SetOnClickEvent(stageGO["Apple"], () =>
        {
            ItemGetApple();
        });

        //これを忘れるとドアが開いたままになっている。
        StageFlag.SetStageData("r1_ShelfLeftDoorOpen", false);
        StageFlag.SetStageData("r1_ShelfRightDoorOpen", false);
        StageFlag.SetStageData("r1_BasketMove", false);
        // These resets come before ChangeImagesByFlag, so on each entry the doors, basket and bank
        // snap to their rest positions.
        StageFlag.SetStageData("r1_BankMove", false);

        //ステージによって置きたいオブジェクトを置く for Stage1,2,3...
        SetStageObject(UserData.selectStage);

        //こちらも必須
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// Only switches objects on, or in stage 13 swaps the basket for BasketObject. Stages 8, 9, 12
    /// and any other number reach default and change nothing. Already-collected items are hidden
    /// afterwards by ChangeImagesByFlag.
    /// </summary>
    void SetStageObject(int _stageNumber)
    {
        switch (_stageNumber)
        {
            case 1:
                stageGO["ToiletPaper"].SetActive(true);
                break;

            case 2:
                stageGO["Key"].SetActive(true);
                stageGO["ToiletPaper"].SetActive(true);
                break;

            case 3:
                stageGO["ToiletPaper"].SetActive(true);
                break;

            case 4:
                stageGO["Glue"].SetActive(true);
                stageGO["ToiletPaper"].SetActive(true);
                break;
            case 5:
            case 6:
                stageGO["ToiletPaper"].SetActive(true);
                break;

            case 7:
                stageGO["ShelfQuest"].SetActive(true);
                stageGO["Memo"].SetActive(true);
                stageGO["ToiletPaper"].SetActive(true);
                break;

            case 10:
            case 11:
                stageGO["Memo"].SetActive(true);
                break;
            case 13:
                commonGO["Basket"].SetActive(false);
                commonGO["BasketShadow"].SetActive(false);
                stageGO["BasketObject"].SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sets positions directly with no tween, using the same x and y targets the click handlers
    /// animate to. Each object keeps its own fixed z, for example -6 for ShelfDoor2 and -4 for
    /// ShelfDoor1. It then hides objects whose item or quest flags are set.
    /// </summary>
    void ChangeImagesByFlag()
    {
        if (!StageFlag.GetStageData("r1_ShelfLeftDoorOpen"))
        {
            commonGO["ShelfDoor2"].transform.localPosition = new Vector3(0f, 0f, -6f);
        }
        else
        {

            commonGO["ShelfDoor2"].transform.localPosition = new Vector3(150f, 0f, -6f);
        }

        if (!StageFlag.GetStageData("r1_ShelfRightDoorOpen"))
        {
            commonGO["ShelfDoor1"].transform.localPosition = new Vector3(0f, 0f, -4f);
        }
        else
        {

            commonGO["ShelfDoor1"].transform.localPosition = new Vector3(-150f, 0f, -4f);
        }

        if (!StageFlag.GetStageData("r1_BasketMove"))
        {
            commonGO["Basket"].transform.localPosition = new Vector3(0f, 0f, -20f);
        }
        else
        {
            commonGO["Basket"].transform.localPosition = new Vector3(0, 50f, -20f);
        }

        if (!StageFlag.GetStageData("r1_BankMove"))
        {
            commonGO["PiggyBank1"].transform.localPosition = new Vector3(0f, 0f, -12f);
        }
        else
        {
            commonGO["PiggyBank1"].transform.localPosition = new Vector3(0f, 30f, -12f);
        }

        if (StageFlag.GetStageData("itemGet1"))
        {
            stageGO["Key"].SetActive(false);
        }

        if (StageFlag.GetStageData("itemGet9"))
        {
            stageGO["Glue"].SetActive(false);
        }

        // Three cases: bank quest cleared but coin not taken shows the coin in place of the quest;
        // coin taken hides both; quest not cleared leaves both as they are.
        if(!StageFlag.GetStageData("itemGet12") && StageFlag.GetStageData("R1BankQuestClear")){
            stageGO["Quest"].SetActive(false);
            stageGO["Coin2"].SetActive(true);
        }else if (StageFlag.GetStageData("itemGet12"))
        {
            stageGO["Quest"].SetActive(false);
            stageGO["Coin2"].SetActive(false);
        }

        if (StageFlag.GetStageData("R1ShelfQuestClear"))
        {
            stageGO["ShelfQuest"].SetActive(false);
        }


        if (StageFlag.GetStageData("itemGet16"))
        {
            stageGO["ToiletPaper"].SetActive(false);
        }

        if (StageFlag.GetStageData("itemGet29"))
        {
            stageGO["Apple"].SetActive(false);
        }
    }

    /// <summary>
    /// Clicking the left door while the right door is open closes the right door instead. Trace:
    /// the right flag is true, so OnClickShelfRightDoor runs, sees the left door closed, and moves
    /// the right door back to x 0. Together with the guard in OnClickShelfRightDoor, at most one
    /// door is open at a time.
    /// </summary>
    void OnClickShelfLeftDoor()
    {
        if (StageFlag.GetStageData("r1_ShelfRightDoorOpen"))
        {
            OnClickShelfRightDoor();
            return;
        }
        Transform shelfLeftDoorTransform = commonGO["ShelfDoor2"].transform;
        if (!StageFlag.GetStageData("r1_ShelfLeftDoorOpen"))
        {
            // The flag flips as soon as the one-second tween starts. The door's current z is kept
            // so its depth is unchanged.
            shelfLeftDoorTransform.DOLocalMove(new Vector3(150f, 0f, shelfLeftDoorTransform.localPosition.z), 1f);
            StageFlag.SetStageData("r1_ShelfLeftDoorOpen", true);
        }
        else
        {
            shelfLeftDoorTransform.DOLocalMove(new Vector3(0f, 0f, shelfLeftDoorTransform.localPosition.z), 1f);
            StageFlag.SetStageData("r1_ShelfLeftDoorOpen", false);
        }
    }

    void OnClickShelfRightDoor()
    {
        if (StageFlag.GetStageData("r1_ShelfLeftDoorOpen"))
        {
            // Does nothing while the left door is open. OnClickShelfLeftDoor is the only way that
            // state gets resolved.
            return;
        }
        Transform shelfRightDoorTransform = commonGO["ShelfDoor1"].transform;
        if (!StageFlag.GetStageData("r1_ShelfRightDoorOpen"))
        {
            shelfRightDoorTransform.DOLocalMove(new Vector3(-150f, 0f, shelfRightDoorTransform.localPosition.z), 1f);
            StageFlag.SetStageData("r1_ShelfRightDoorOpen", true);
        }
        else
        {
            shelfRightDoorTransform.DOLocalMove(new Vector3(0f, 0f, shelfRightDoorTransform.localPosition.z), 1f);
            StageFlag.SetStageData("r1_ShelfRightDoorOpen", false);
        }

    }

    void OnClickBasket()
    {
        Transform basketTransform = commonGO["Basket"].transform;
        if (!StageFlag.GetStageData("r1_BasketMove"))
        {
            // Raises the basket by 50 in 0.5 seconds and lowers it in 0.3 seconds. The raised
            // state is what unlocks the Memo click.
            basketTransform.DOLocalMove(new Vector3(0, 50f, basketTransform.localPosition.z), 0.5f);
            StageFlag.SetStageData("r1_BasketMove", true);
        }
        else
        {
            basketTransform.DOLocalMove(new Vector3(0f, 0f, basketTransform.localPosition.z), 0.3f);
            StageFlag.SetStageData("r1_BasketMove", false);
        }
    }

    /// <summary>
    /// Raises the bank by 30 and shows the Bank tap text. A second click lowers it again.
    /// </summary>
    void OnClickBank()
    {
        Transform bankTransform = commonGO["PiggyBank1"].transform;

        if (!StageFlag.GetStageData("r1_BankMove"))
        {
            bankTransform.DOLocalMove(new Vector3(0, 30f, bankTransform.localPosition.z), 0.5f);
            gameManager.ShowTapText("Bank");
            StageFlag.SetStageData("r1_BankMove", true);

            if (UserData.selectStage == 5)
            {
                // The 0.6-second delay starts the swap just after the 0.5-second raise ends.
                // Invoke looks the method up by its name string, so renaming ChangeBankImage stops
                // the swap.
                Invoke("ChangeBankImage",0.6f);
            }
        }
        else
        {
            bankTransform.DOLocalMove(new Vector3(0f, 0f, bankTransform.localPosition.z), 0.3f);
            StageFlag.SetStageData("r1_BankMove", false);
        }

    }

    /// <summary>
    /// In stage 1 the door only shows a message. In every other stage it records room 3 as the
    /// current room before changing to it.
    /// </summary>
    void OnClickDoor()
    {

        if (UserData.selectStage == 1)
        {
            gameManager.ShowTapText("Door_ST1");

        }
        else
        {
            UserData.nowRoomNumber = 3;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        }
    }

    /// <summary>
    /// Every pickup follows this pattern. The ItemMax flag blocks the pickup; otherwise item id N
    /// is added, itemGetN is set, and ChangeImagesByFlag runs to hide the object. For example, the
    /// key is id 1, so itemGet1 hides stageGO Key.
    /// </summary>
    void ItemGetKey()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(1);
            StageFlag.SetStageData("itemGet1", true);
            gameManager.ShowTapText("KeyGet_R1");
            ChangeImagesByFlag();
        }
    }

    /// <summary>
    /// Glue is id 9, and itemGet9 is the flag ChangeImagesByFlag checks to hide it.
    /// </summary>
    void ItemGetGlue()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(9);
            StageFlag.SetStageData("itemGet9", true);
            gameManager.ShowTapText("GlueGet");
            ChangeImagesByFlag();
        }
    }

    /// <summary>
    /// Clears r1_BankMove so a later ChangeImagesByFlag puts PiggyBank1 back at its rest position.
    /// It also replaces PiggyBank1 with the stage's PiggyBankObject.
    /// </summary>
    void ChangeBankImage(){
        StageFlag.SetStageData("r1_BankMove",false);
        commonGO["PiggyBank1"].SetActive(false);  
        stageGO["PiggyBankObject"].SetActive(true);
    }

    /// <summary>
    /// The coin is id 12. Setting itemGet12 makes ChangeImagesByFlag hide both Quest and Coin2.
    /// </summary>
    void ItemGetCoin()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(12);
            StageFlag.SetStageData("itemGet12", true);
            gameManager.ShowTapText("CoinGet");
            ChangeImagesByFlag();
        }
    }

    /// <summary>
    /// The toilet paper is only collectable in stage 7. In other stages a click just shows text and
    /// sets no flag, so it stays visible.
    /// </summary>
    void ItemGetToiletPaper()
    {
        if(UserData.selectStage !=7){
            gameManager.ShowTapText("ToiletPaper");
        }else{

            if (StageFlag.GetStageData("ItemMax"))
            {
                gameManager.IsItemMax();
            }
            else
            {
                gameManager.GetItem(16);
                StageFlag.SetStageData("itemGet16", true);
                gameManager.ShowTapText("ToiletPaperGet");
                ChangeImagesByFlag();
            }
        }
    }

    /// <summary>
    /// The apple is id 29. No stage case in SetStageObject activates it, so it can only be clicked
    /// if the scene shows it by default.
    /// </summary>
    void ItemGetApple()
    {
        if (StageFlag.GetStageData("ItemMax"))
        {
            gameManager.IsItemMax();
        }
        else
        {
            gameManager.GetItem(29);
            StageFlag.SetStageData("itemGet29", true);
            gameManager.ShowTapText("AppleGet");
            ChangeImagesByFlag();
        }
    }
}
