/*
 * Runs the room-exploration game scene. OnActiveLayout maps the CanvasUI objects by name, connects
 * the item-bag buttons, then keeps or resets the room and the bag and creates the current room
 * prefab. Rooms and close-up detail views are prefabs loaded from Resources and placed under the
 * room, detail and popup parents. A screen change always destroys the old children first. Items
 * live in UserData.itemBag slots 1 to 5, and the count of filled slots is kept in itemCount. Tap
 * text can run across several pages by building continuation ids. Navigation buttons do nothing
 * while a popup, the cooldown, an animation or a blackout is active.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class GameManager : LayoutController
{   
    public GameObject room;
    public GameObject detail;
    public GameObject popup;

    public Dictionary<string,GameObject> GO = new Dictionary<string, GameObject>();
    public Button[] itemButton;
    public ItemSetting itemSetting;
    public TapTextSetting tapTextSetting;
    public TapTextSettingBase tapTextData;
    private TextMeshProUGUI tapTM;
    /// <summary>
    /// Unused.
    /// </summary>
    static private Dictionary<string,int>eg;
    
    public bool isAnimation;
    public bool showPopup;
    int itemCount = 0;
    /// <summary>
    /// Length of the input cooldown in seconds; Update counts it down while isPushReload is set and
    /// then restores it to 0.7.
    /// </summary>
    private float coolDownTime = 0.7f;
    public int popItemNumber;
    public bool notShowPopup;

    private string baseId;
    private int tapTextCount;

    private int maxItemCount = 5;

    /// <summary>
    /// Static, so a press made just before a scene change still blocks input in the next
    /// GameManager until its Update clears the flag.
    /// </summary>
    public static bool isPushReload = false;

    override public IEnumerator OnActiveLayout(){
        UserData.SetFlag("GameStart", true);
        Sound.StopAllSound();
        Sound.PlayBGM("game", 1.0f);

        ObjectController.GetAllGameObject(GameObject.Find("CanvasUI"));
        GO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        tapTM = GO["Text"].GetComponent<TextMeshProUGUI>();
        
        //アイテムボタンにイベントを追加
        for(int i = 1; i <= maxItemCount; i++)
        {
            // Buttons are read from index 1 to 5, so itemButton needs at least six entries; entry
            // 0 is never given a listener.
            AddButtonEvent(itemButton[i], i);
        }
        //ゲーム開始時チュートリアル表示
        if(!UserData.GetFlag("TutorialFinish")) {
            OpenPopupTutorial();
        }
        //ポップアップ出ているかフラグ
        showPopup = false;

        // FirstRoom must run before SetRoom because it may reset nowRoomNumber to 1, and it may
        // clear the bag before SetItemBagImage draws it.
        FirstRoom();
        SetRoom();
        SetItemBagImage();

        // Once showHintCount reaches 3, entering the scene shows an interstitial ad and resets the
        // count.
        if (UserData.GetInt("showHintCount") >= 3)
        {
            AdController.ShowInterstitial();
            UserData.SetInt("showHintCount", 0);
        }

        yield return null;
    }
    void Update()
    {
        if (isPushReload) {
            coolDownTime -= Time.deltaTime;
            if (coolDownTime < 0) {
                coolDownTime = 0.7f;
                isPushReload = false;
            }
        }
        
        // The pause flag is cleared on every pass through here. An ad is shown only when
        // PausedCount has reached 2, and that count is then reset.
        if (UserData.GetFlag("pause"))
        {
            if (UserData.GetInt("PausedCount") >= 2)
            {
                AdController.ShowInterstitial();
                UserData.SetInt("PausedCount", 0);
            }
            UserData.SetFlag("pause", false);
        }
    }
    /// <summary>
    /// Builds the path from the room number, so room 3 loads "Prefabs/Room3/Room3".
    /// </summary>
    private void SetRoom()
    {
        //子要素に入る
        GameObject  roomGo = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Room" + UserData.nowRoomNumber)) as GameObject;
        roomGo.transform.SetParent (room.transform, false);
    }
    /// <summary>
    /// itemCount starts at 0 each time the scene loads. On a return from the menu the bag is kept
    /// and recounted. Any other entry starts in room 1 with an empty bag.
    /// </summary>
    private void FirstRoom()
    {
        //メニューから戻ってきた場合は変更しない
        if (UserData.fromMenu) {
            UserData.fromMenu = false;
            // 袋の中身から個数を数え直す
            for(int i = 1; i <= maxItemCount; i++)
            {
                if (UserData.itemBag[i] != 0) itemCount++;
            }
            return;
        }
        UserData.nowRoomNumber = 1;
        ResetItem();
    }
    public void ChangeRoom(int _roomNumber)
    {
        // All changes happen inside the ToBlack callback, so the old room is swapped while the
        // screen is covered. FromBlack is called last.
        BlackOutController.ToBlack( () =>
        {
            // Destroy takes effect at the end of the frame, so the children stay in place and
            // GetChild(i) stays valid while this loop runs.
            int childCountRoom = room.transform.childCount;
            for (int i = 0; i < childCountRoom; i++)
            {
                Transform child = room.transform.GetChild(i);
                Destroy(child.gameObject);
            }
            //子要素に入る
            UserData.nowRoomNumber = _roomNumber;
            SetRoom();
            UserData.selectedItem = 0;
            SetItemBagImage();
            BlackOutController.FromBlack();
        });
    }
    public void ShowDetail(string _detailName)
    {
        BlackOutController.ToBlack( () =>
        {
            int childCountDetail = detail.transform.childCount;
            for (int i = 0; i < childCountDetail; i++)
            {
                Transform child = detail.transform.GetChild(i);
                Destroy(child.gameObject);
            }

            // Detail prefabs belong to the current room, so detail "Box" in room 2 would load
            // "Prefabs/Room2/Detail_Box".
            GameObject detailGo = Instantiate(Resources.Load("Prefabs/Room" + UserData.nowRoomNumber + "/Detail_" + _detailName)) as GameObject;
            detailGo.transform.SetParent (detail.transform, false);
            
            UserData.selectedItem = 0;
            SetItemBagImage();
            BlackOutController.FromBlack();
        });
    }
    /// <summary>
    /// The detail children are removed at once, without waiting for the blackout. The current room
    /// is then rebuilt under a blackout, and the selection is cleared both here and in the
    /// ChangeRoom callback.
    /// </summary>
    public void HideDetail()
    {
        int childCountDetail = detail.transform.childCount;
        for (int i = 0; i < childCountDetail; i++)
        {
            Transform child = detail.transform.GetChild(i);
            Destroy(child.gameObject);
        }
        ChangeRoom(UserData.nowRoomNumber);

        UserData.selectedItem = 0;
        UserData.isDetail = false;
        SetItemBagImage();
        HideTapText();
    }
    /// <summary>
    /// In a room view each code sets all three arrows: L, R and LR set the side arrows only, BL and
    /// BR add the down arrow, A shows all, B shows only down and N shows none. An unknown code
    /// leaves the arrows as they were. In a detail view any code except N shows only the down
    /// arrow.
    /// </summary>
    public void SetArrow(string _arrow = "")
    {
        if (!UserData.isDetail) {
            switch (_arrow)
            {
                case "L":
                    GO["LeftButton"].SetActive(true);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(false);
                    break;
                case "R":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(true);
                    GO["DownButton"].SetActive(false);
                    break;
                case "LR":
                    GO["LeftButton"].SetActive(true);
                    GO["RightButton"].SetActive(true);
                    GO["DownButton"].SetActive(false);
                    break;
                case "BL":
                    GO["LeftButton"].SetActive(true);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(true);
                    break;
                case "BR":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(true);
                    GO["DownButton"].SetActive(true);
                    break;
                case "A":
                    GO["LeftButton"].SetActive(true);
                    GO["RightButton"].SetActive(true);
                    GO["DownButton"].SetActive(true);
                    break;
                case "B":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(true);
                    break;
                case "N":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(false);
                    break;
                default:
                    break;
            }
        } else { // detailの矢印
            switch (_arrow)
            {
                case "N":
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(false);
                    break;
                default:
                    GO["LeftButton"].SetActive(false);
                    GO["RightButton"].SetActive(false);
                    GO["DownButton"].SetActive(true);
                    break;
            }
        }
        GO["ArrowButton"].SetActive(true);

    }
    
    // ====袋＝＝＝＝
    public void GetItem(int _itemNumber)
    {
        // The item goes into the first empty slot. If all five are full, nothing is stored, no
        // popup opens and itemCount stays the same.
        popItemNumber = _itemNumber;
        for(int i = 1; i <= maxItemCount; i++)
        {
            if (UserData.itemBag[i] == 0)
            {
                UserData.itemBag[i] = _itemNumber;
                itemCount++;
                OpenPopup();
                SetItemBagImage();
                break;
            }
        }
        // notShowPopup is reset even when no slot was found, so a caller's request to suppress the
        // popup covers only this one pickup.
        notShowPopup = false;
        // itemCount is a per-scene counter; after a return from the menu FirstRoom recounts it
        // from the bag.
        if (itemCount == maxItemCount) StageFlag.SetStageData("ItemMax", true);
    }
    /// <summary>
    /// Same slot search as GetItem, but no popup opens, popItemNumber is not set and the ItemMax
    /// flag is not updated.
    /// </summary>
    public void GetItemBeginning(int _itemNumber)
    {
        for(int i = 1; i <= maxItemCount; i++)
        {
            if (UserData.itemBag[i] == 0)
            {
                UserData.itemBag[i] = _itemNumber;
                itemCount++;
                SetItemBagImage();
                break;
            }
        }
    }
    public void IsItemMax()
    {
        GameObject  popupItemMax = Instantiate(Resources.Load("Prefabs/Popup/Popup_ItemMax")) as GameObject;
        popupItemMax.transform.SetParent (popup.transform, false);
    }
    /// <summary>
    /// With lostItem false this only redraws the bag. With true it empties the first slot holding
    /// the selected item, lowers itemCount, clears the ItemMax flag and deselects.
    /// </summary>
    public void UseItem(bool lostItem = false)
    {
        if (UserData.selectedItem == 0) return;

        for(int i = 1; i <= maxItemCount; i++)
        {
            if (UserData.selectedItem == UserData.itemBag[i] && lostItem)
            {
                UserData.itemBag[i] = 0;
                break;
            }
        }
        if (lostItem) {
            itemCount--;
            StageFlag.SetStageData("ItemMax", false);
            UserData.selectedItem = 0;
        }
        SetItemBagImage();
    }
    /// <summary>
    /// Empties only the first slot holding itemNumber. The count and the ItemMax flag change only
    /// if a slot matched, but the selection is always cleared.
    /// </summary>
    public void LostItem(int itemNumber)
    {
        for(int i = 1; i <= maxItemCount; i++)
        {
            if (itemNumber == UserData.itemBag[i])
            {
                UserData.itemBag[i] = 0;
                itemCount--;
                StageFlag.SetStageData("ItemMax", false);
                break;
            }
        }
        UserData.selectedItem = 0;
        SetItemBagImage();
    }

    public void ResetItem()
    {
        for(int i = 1; i <= maxItemCount; i++)
        {
            UserData.itemBag[i] = 0;
        }
    }
    
    /// <summary>
    /// Each item number indexes itemSP directly. If the selected number sits in two slots, both
    /// show the selection frame.
    /// </summary>
    private void SetItemBagImage()
    {
        for(int i = 1; i <= maxItemCount; i++)
        {
            if(UserData.itemBag[i] == 0) {
                GO["Item_" + i].SetActive(false);
                GO["ItemSelect_" + i].SetActive(false);
            } else {    
                GO["Item_" + i].GetComponent<Image>().sprite = itemSetting.itemSP[UserData.itemBag[i]];
                GO["Item_" + i].GetComponent<Image>().SetNativeSize();
                GO["Item_" + i].SetActive(true);
                
                if (UserData.itemBag[i] == UserData.selectedItem) {
                    GO["ItemSelect_" + i].SetActive(true);
                } else {
                    GO["ItemSelect_" + i].SetActive(false);
                }
            }
        }
    }
    //指定ボタンにイベント追加、ラムダ式だと値が変わる為
    //値を渡して、使われる時に値が決定する関数で渡す
    private void AddButtonEvent( Button _button, int _buttonNumber )
    {
        _button.onClick.AddListener(() => {
            OnClickItemBag(_buttonNumber);
        });
    }
    /// <summary>
    /// The first tap on a filled slot selects its item. A second tap on the item already selected
    /// opens the item popup for it.
    /// </summary>
    private void OnClickItemBag(int _buttonNumber)
    {
        if (isAnimation) return;
        if (UserData.itemBag[_buttonNumber] == 0) return;
        
        if(UserData.itemBag[_buttonNumber] == UserData.selectedItem) {
            popItemNumber = UserData.selectedItem;
            OpenPopup();
        } else {
            UserData.selectedItem = UserData.itemBag[_buttonNumber];
        }

        SetItemBagImage();   
    }

    /// <summary>
    /// Existing popups are destroyed first, so only one item popup is shown at a time.
    /// </summary>
    public void OpenPopup()
    {
        if(notShowPopup) return;
        HidePopup();

        GameObject popupGetItem = Instantiate(Resources.Load("Prefabs/Popup/Popup_GetItem")) as GameObject;
        popupGetItem.transform.SetParent (popup.transform, false);
        showPopup = true;
    }
    public void OpenPopupTutorial()
    {
        GameObject  popupTutorial = Instantiate(Resources.Load("Prefabs/Popup/Popup_Tutorial1")) as GameObject;
        popupTutorial.transform.SetParent (popup.transform, false);
    }
    public void StageClear()
    {
        GameObject popupClear = Instantiate(Resources.Load("Prefabs/Clear")) as GameObject;
        popupClear.transform.SetParent (popup.transform, false);
        showPopup = true;
    }
    /// <summary>
    /// Destroys every child of the popup parent, including tutorial and clear popups, and not only
    /// item popups.
    /// </summary>
    public void HidePopup()
    {
        int childCountPopup = popup.transform.childCount;
        for (int i = 0; i < childCountPopup; i++)
        {
            Transform child = popup.transform.GetChild(i);
            Destroy(child.gameObject);
        }
        showPopup = false;
    }

    // ==テキスト==
    public void ShowTapText(string _textId)
    {
        // Starts a new text chain, so the continuation counter goes back to 0 and baseId becomes
        // the new id.
        tapTextData = tapTextSetting.GetTapTextData(_textId);
        baseId = _textId;
        tapTextCount = 0;
        // An empty text leaves the text area hidden, but the sound effect below still plays.
        if (tapTextData.text != String.Empty) {
            tapTM.text = tapTextData.text;
            GO["TextArea"].SetActive(true);
        }

        if (tapTextData.se != String.Empty) {
            Sound.PlaySE(tapTextData.se, 1.0f);
        }
    }
    /// <summary>
    /// A tap that closes a page first closes any popup. If the page has continuation set, the next
    /// page is loaded; otherwise the text area is hidden.
    /// </summary>
    public void HideTapText()
    {
        //なければはじく
        if (!GO["TextArea"].activeSelf) return;

        HidePopup();
        //続きがあるか
        if (tapTextData.continuation) {
            tapTextCount++;
            ChangeTapText(baseId);
        } else {
            tapTextCount = 0;
            GO["TextArea"].SetActive(false);
        }
    }
    public void ChangeTapText(string _baseId)
    {
        // The counter is raised before this call, so base id "FlourGet" first loads
        // "FlourGet_Continuation1".
        string textId = _baseId + "_Continuation" + tapTextCount;
        tapTextData = tapTextSetting.GetTapTextData(textId);
        if (tapTextData.text != String.Empty) {
            tapTM.text = tapTextData.text;
        }
        if (tapTextData.se != String.Empty) {
            Sound.PlaySE(tapTextData.se, 1.0f);
        }

        // Reaching these continuation pages gives an item and sets its stage flag. For example,
        // the second page of "FlourGet" gives item 31.
        switch (textId) { 
            case "FlourGet_Continuation1": 
                GetItem(31);
                StageFlag.SetStageData("itemGet31", true);
                break;
            case "WineGet_Continuation1": 
                GetItem(17);
                StageFlag.SetStageData("itemGet17", true);
                break;
            case "AmidaGet_Continuation1": 
                GetItem(37);
                StageFlag.SetStageData("itemGet37", true);
                break;
        }
    }
    
    //==ボタン==
    public void OnClickMenuButton()
    {
        if (showPopup) return;
        if (isPushReload) return;
        if (isAnimation) return;
        if (BlackOutController.isBlackOuting) return;

        // Setting the cooldown before acting makes quick repeated taps start only one action.
        isPushReload = true;
        Sound.PlaySE("pyoko", 1.0f);
        ChangeScene("MenuScene");
    }
    public void OnClickLeftButton()
    {
        if (showPopup) return;
        if (isPushReload) return;
        if (isAnimation) return;
        if (BlackOutController.isBlackOuting) return;

        isPushReload = true;
        Sound.PlaySE("pyoko", 1.0f);
        // Rooms 6 to 9 form a loop: left from 6 goes to 9. Other rooms just decrease by one.
        if (UserData.nowRoomNumber == 6) {
            UserData.nowRoomNumber = 9;
        } else {
            UserData.nowRoomNumber--;
        }
        ChangeRoom(UserData.nowRoomNumber);
    }
    public void OnClickRightButton()
    {
        if (showPopup) return;
        if (isPushReload) return;
        if (isAnimation) return;
        if (BlackOutController.isBlackOuting) return;

        isPushReload = true;
        Sound.PlaySE("pyoko", 1.0f);
        // Right is the mirror of left, so 9 wraps back to 6 and other rooms increase by one.
        if (UserData.nowRoomNumber == 9) {
            UserData.nowRoomNumber = 6;
        } else {
            UserData.nowRoomNumber++;
        }
        ChangeRoom(UserData.nowRoomNumber);
    }
    public void OnClickDownButton()
    {
        if (showPopup) return;
        if (isPushReload) return;
        if (isAnimation) return;
        if (BlackOutController.isBlackOuting) return;

        isPushReload = true;
        Sound.PlaySE("pyoko", 1.0f);
        // In a detail view, down closes the detail and any popup and returns to the current room
        // without changing rooms.
        if (UserData.isDetail) {
            HideDetail();
            HidePopup();
            return;
        }
        // Down leads from room 3 or room 5 to room 4. Any other room is rebuilt as it is.
        if (UserData.nowRoomNumber == 3) {
            UserData.nowRoomNumber = 4;
        }
        if (UserData.nowRoomNumber == 5) {
            UserData.nowRoomNumber = 4;
        }
        ChangeRoom(UserData.nowRoomNumber);
    }
}
