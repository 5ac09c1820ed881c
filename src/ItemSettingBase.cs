/*
 * Serializable data record describing one item: its number, name and text, two sprites, a face
 * string, and synthesis-related settings.
 */
using UnityEngine;

[System.Serializable]
public class ItemSettingBase
{
    public int itemNumber;
    public string itemName;
    public string itemText;
    public Sprite itemImage;
    public Sprite itemGetImage;
    public string face;
    public bool isSynthesis;
    public int synthesisNumber;
    public int completionNumber;
}
