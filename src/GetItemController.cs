/*
 * Shows a popup for the item whose number GameManager.popItemNumber holds. OnActiveLayout maps the
 * popup's child objects by name and fills the image and name from ItemSetting. If the item can be
 * combined, a click handler goes on its image. A click with the partner item selected closes the
 * popup, swaps both items for the combined one and points popItemNumber at it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using System.Collections;
using System.Collections.Generic;

public class GetItemController : LayoutController
{
    /// <summary>
    /// Static, so after each OnActiveLayout it refers to the map gathered for the most recent
    /// popup.
    /// </summary>
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    private ItemSettingBase itemData;
    private ItemSetting itemSetting;

    private Image itemImage;
    private TextMeshProUGUI itemName;
    private TextMeshProUGUI itemText;

    private int count;

    public void View(int _itemNumber)
    {

    }

    // ダイアログを閉じる
    public void Hide()
    {
        gameManager.GO["TextArea"].SetActive(false);
        gameManager.showPopup = false;
        Destroy(gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(gameObject);
        popupGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        itemSetting = GameObject.Find("ItemSetting").GetComponent<ItemSetting>();

        // The popup needs children named Item and ItemName, or the dictionary lookup throws
        // KeyNotFoundException.
        itemImage = popupGO["Item"].GetComponent<Image>();
        itemName = popupGO["ItemName"].GetComponent<TextMeshProUGUI>();

        ChangeImage(gameManager.popItemNumber);
        yield return null;
    }

    void ChangeImage(int _itemNumber)
    {
        itemData = itemSetting.GetItemData(_itemNumber);
        // itemGetSP is indexed by item number, so it needs an entry at that index.
        itemImage.sprite = itemSetting.itemGetSP[_itemNumber];
        itemImage.SetNativeSize();
        itemName.text = itemData.itemName;
        if (itemData.isSynthesis)
        {
            AddClickEvent();
        }
    }

    void AddClickEvent()
    {
        // A new EventTrigger with one PointerClick entry sends taps on the item image to
        // ItemSynthesis.
        EventTrigger trigger = popupGO["Item"].AddComponent<EventTrigger>();
        trigger.triggers = new List<EventTrigger.Entry>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerClick;
        entry.callback.AddListener((x) => OnClickEvent());
        trigger.triggers.Add(entry);
    }

    void OnClickEvent()
    {
        ItemSynthesis();
    }

    void ItemSynthesis()
    {
        // Only the partner works: with synthesisNumber 7, any selected item other than 7 leaves
        // everything unchanged.
        if (UserData.selectedItem != itemData.synthesisNumber)
        {
            return;
        }
        Hide();
        gameManager.LostItem(itemData.itemNumber);
        gameManager.LostItem(itemData.synthesisNumber);
        gameManager.GetItem(itemData.completionNumber);
        UserData.SetFlag("ItemSynthesis" + itemData.completionNumber + "Get", true);
        // The combined item becomes the popup item, and numbers 11 and 28 each add their own tap
        // text.
        gameManager.popItemNumber = itemData.completionNumber;
        if (itemData.completionNumber == 11)
        {
            gameManager.ShowTapText("TaimaSynthesis");
        }

        if (itemData.completionNumber == 28)
        {
            gameManager.ShowTapText("FishingRodSynthesis");
        }
    }
}
