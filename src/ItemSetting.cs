/*
 * Holds the item catalogue as two lookup tables keyed by item number 1 to 37, one with Japanese
 * names and one with English names, plus two sprite arrays indexed by the same numbers.
 * GetItemData is the read path. It checks Initializer.language, picks the matching table, and
 * assembles a fresh ItemSettingBase. That object combines the text and synthesis fields from the
 * chosen table with the sprites from both arrays. An entry marked for synthesis names a partner
 * item and the item produced, with -1 meaning none.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A MonoBehaviour, so the public sprite arrays are serialized and can be assigned in the Unity
/// Inspector. The two tables are instance fields, so each ItemSetting component builds its own
/// copies when it is created, and editing one component's tables does not reach another's.
/// </summary>
public class ItemSetting : MonoBehaviour {


	/// <summary>
	/// Item icons indexed directly by item number, not by number minus one. GetItemData therefore
	/// never reads slot 0, and the array needs at least 38 elements for item 37 to resolve. An item
	/// number past the end throws IndexOutOfRangeException.
	/// </summary>
	public Sprite[] itemSP;
	/// <summary>
	/// Second sprite per item, indexed exactly like itemSP and copied into itemGetImage. Both
	/// arrays serve both languages; only the text fields come from the per-language tables.
	/// </summary>
	public Sprite[] itemGetSP;

	/// <summary>
	/// Japanese catalogue. Every key equals its entry's itemNumber, and itemText and face are empty
	/// in every entry. For the entries marked for synthesis, 5 names partner 12 and result 13, 9
	/// and 10 name each other with result 11, and 24 and 27 name each other with result 28. Names
	/// repeat (1 with 23, and 5 through 8), so items must be told apart by number. A new item needs
	/// this key, the same key in itemSetting_Overseas, and a slot in both sprite arrays.
	/// </summary>
	public Dictionary<int, ItemSettingBase>	itemSetting = new Dictionary<int, ItemSettingBase>()  {

			{1, new ItemSettingBase {
					itemNumber = 1,
					itemName = "鍵",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{2, new ItemSettingBase {
					itemNumber = 2,
					itemName = "踏み台",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{3, new ItemSettingBase {
					itemNumber = 3,
					itemName = "タコ",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{4, new ItemSettingBase {
					itemNumber = 4,
					itemName = "たこやき",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{5, new ItemSettingBase {
					itemNumber = 5,
					itemName = "パン",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 12,
					completionNumber = 13,
				}
			},
			{6, new ItemSettingBase {
					itemNumber = 6,
					itemName = "パン",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{7, new ItemSettingBase {
					itemNumber = 7,
					itemName = "パン",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{8, new ItemSettingBase {
					itemNumber = 8,
					itemName = "パン",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{9, new ItemSettingBase {
					itemNumber = 9,
					itemName = "ボンド",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 10,
					completionNumber = 11,
				}
			},
			{10, new ItemSettingBase {
					itemNumber = 10,
					itemName = "ネコが壊した物",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 9,
					completionNumber = 11,
				}
			},
			{11, new ItemSettingBase {
					itemNumber = 11,
					itemName = "神社の物",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{12, new ItemSettingBase {
					itemNumber = 12,
					itemName = "500円",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = 5,
					completionNumber = 13,
				}
			},
			{13, new ItemSettingBase {
					itemNumber = 13,
					itemName = "錆び取りスプレー",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},			
			{14, new ItemSettingBase {
					itemNumber = 14,
					itemName = "ホッピング",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{15, new ItemSettingBase {
					itemNumber = 15,
					itemName = "ハチミツ",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{16, new ItemSettingBase {
					itemNumber = 16,
					itemName = "トイレットペーパー",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{17, new ItemSettingBase {
					itemNumber = 17,
					itemName = "ワイン",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{18, new ItemSettingBase {
					itemNumber = 18,
					itemName = "布",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{19, new ItemSettingBase {
					itemNumber = 19,
					itemName = "ポリタンク",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{20, new ItemSettingBase {
					itemNumber = 20,
					itemName = "水入りポリタンク",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{21, new ItemSettingBase {
					itemNumber = 21,
					itemName = "スコップ",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{22, new ItemSettingBase {
					itemNumber = 22,
					itemName = "双眼鏡",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{23, new ItemSettingBase {
					itemNumber = 23,
					itemName = "鍵",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{24, new ItemSettingBase {
					itemNumber = 24,
					itemName = "釣り竿",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 27,
					completionNumber = 28,
				}
			},
			{25, new ItemSettingBase {
					itemNumber = 25,
					itemName = "空き缶",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{26, new ItemSettingBase {
					itemNumber = 26,
					itemName = "長靴",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{27, new ItemSettingBase {
					itemNumber = 27,
					itemName = "伝説の釣り針",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 24,
					completionNumber = 28,
				}
			},
			{28, new ItemSettingBase {
					itemNumber = 28,
					itemName = "伝説の釣り竿",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{29, new ItemSettingBase {
					itemNumber = 29,
					itemName = "リンゴ",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{30, new ItemSettingBase {
					itemNumber = 30,
					itemName = "牛乳",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{31, new ItemSettingBase {
					itemNumber = 31,
					itemName = "小麦粉",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{32, new ItemSettingBase {
					itemNumber = 32,
					itemName = "ほら貝",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{33, new ItemSettingBase {
					itemNumber = 33,
					itemName = "バター",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{34, new ItemSettingBase {
					itemNumber = 34,
					itemName = "アップルパイ",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{35, new ItemSettingBase {
					itemNumber = 35,
					itemName = "ネコよけスプレー",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{36, new ItemSettingBase {
					itemNumber = 36,
					itemName = "薬",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{37, new ItemSettingBase {
					itemNumber = 37,
					itemName = "あみだくじ",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
		};



		/// <summary>
		/// English catalogue with the same keys and the same isSynthesis, synthesisNumber and
		/// completionNumber values as itemSetting, entry for entry; only itemName differs.
		/// GetItemData reads it for any language other than "Japanese". A change to combination
		/// data therefore has to be made in both tables, or the two languages will combine items
		/// differently.
		/// </summary>
		public Dictionary<int, ItemSettingBase>	itemSetting_Overseas = new Dictionary<int, ItemSettingBase>()  {

			{1, new ItemSettingBase {
					itemNumber = 1,
					itemName = "Key",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{2, new ItemSettingBase {
					itemNumber = 2,
					itemName = "Step stool",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{3, new ItemSettingBase {
					itemNumber = 3,
					itemName = "Octopus",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{4, new ItemSettingBase {
					itemNumber = 4,
					itemName = "Takoyaki",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{5, new ItemSettingBase {
					itemNumber = 5,
					itemName = "Bread",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 12,
					completionNumber = 13,
				}
			},
			{6, new ItemSettingBase {
					itemNumber = 6,
					itemName = "Bread",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{7, new ItemSettingBase {
					itemNumber = 7,
					itemName = "Bread",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{8, new ItemSettingBase {
					itemNumber = 8,
					itemName = "Bread",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{9, new ItemSettingBase {
					itemNumber = 9,
					itemName = "Glue",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 10,
					completionNumber = 11,
				}
			},
			{10, new ItemSettingBase {
					itemNumber = 10,
					itemName = "Thing the cat broke",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 9,
					completionNumber = 11,
				}
			},
			{11, new ItemSettingBase {
					itemNumber = 11,
					itemName = "Shrine item",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{12, new ItemSettingBase {
					itemNumber = 12,
					itemName = "500 yen",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = 5,
					completionNumber = 13,
				}
			},
			{13, new ItemSettingBase {
					itemNumber = 13,
					itemName = "Rust remover spray",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{14, new ItemSettingBase {
					itemNumber = 14,
					itemName = "Pogo stick",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{15, new ItemSettingBase {
					itemNumber = 15,
					itemName = "Honey",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{16, new ItemSettingBase {
					itemNumber = 16,
					itemName = "Toilet paper",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{17, new ItemSettingBase {
					itemNumber = 17,
					itemName = "Wine",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{18, new ItemSettingBase {
					itemNumber = 18,
					itemName = "Cloth",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{19, new ItemSettingBase {
					itemNumber = 19,
					itemName = "Plastic tank",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{20, new ItemSettingBase {
					itemNumber = 20,
					itemName = "Plastic tank of water",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{21, new ItemSettingBase {
					itemNumber = 21,
					itemName = "Shovel",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{22, new ItemSettingBase {
					itemNumber = 22,
					itemName = "Binoculars",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{23, new ItemSettingBase {
					itemNumber = 23,
					itemName = "Key",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{24, new ItemSettingBase {
					itemNumber = 24,
					itemName = "Fishing rod",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 27,
					completionNumber = 28,
				}
			},
			{25, new ItemSettingBase {
					itemNumber = 25,
					itemName = "Empty can",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{26, new ItemSettingBase {
					itemNumber = 26,
					itemName = "Rubber boot",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{27, new ItemSettingBase {
					itemNumber = 27,
					itemName = "Legendary fishhook",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = true,
					synthesisNumber = 24,
					completionNumber = 28,
				}
			},
			{28, new ItemSettingBase {
					itemNumber = 28,
					itemName = "Legendary fishing rod",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{29, new ItemSettingBase {
					itemNumber = 29,
					itemName = "Apple",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{30, new ItemSettingBase {
					itemNumber = 30,
					itemName = "Milk",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{31, new ItemSettingBase {
					itemNumber = 31,
					itemName = "Flour",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{32, new ItemSettingBase {
					itemNumber = 32,
					itemName = "Conch shell",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{33, new ItemSettingBase {
					itemNumber = 33,
					itemName = "Butter",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{34, new ItemSettingBase {
					itemNumber = 34,
					itemName = "Apple pie",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{35, new ItemSettingBase {
					itemNumber = 35,
					itemName = "Cat repellent spray",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{36, new ItemSettingBase {
					itemNumber = 36,
					itemName = "Medicine",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
			{37, new ItemSettingBase {
					itemNumber = 37,
					itemName = "Ladder lottery",
					itemText = string.Empty,
					face = string.Empty,
					isSynthesis = false,
					synthesisNumber = -1,
					completionNumber = -1,
				}
			},
	};


	/// <summary>
	/// Returns item itemID for the current language as a new ItemSettingBase, so changing fields on
	/// the result leaves the tables untouched. Valid keys run 1 to 37; any other number throws
	/// KeyNotFoundException at the first table lookup, before the sprite arrays are touched.
	/// Example: with Initializer.language set to anything but "Japanese", GetItemData(9) yields
	/// itemNumber 9, itemName Glue, isSynthesis true, synthesisNumber 10, completionNumber 11, and
	/// the sprites from itemSP[9] and itemGetSP[9].
	/// </summary>
	public ItemSettingBase GetItemData(int itemID)
	{
		// Built field by field because the table entries are initialised without itemImage or
		// itemGetImage; those two are filled only here.
		ItemSettingBase info = new ItemSettingBase();

		// Exact, case-sensitive string comparison. Only the value "Japanese" selects itemSetting;
		// every other value, null included, falls through to itemSetting_Overseas.
		if(Initializer.language == "Japanese")
		{
			// itemNumber is copied from the entry rather than taken from itemID; the two agree
			// because every key equals its entry's itemNumber.
			info.itemNumber = itemSetting[itemID].itemNumber;
			info.itemName = itemSetting[itemID].itemName;
			info.itemText = itemSetting[itemID].itemText;
			// The sprites come from the shared arrays in this branch and in the other, so the
			// language choice changes only the text and synthesis fields.
			info.itemImage = itemSP[itemID];
			info.itemGetImage = itemGetSP[itemID];
			info.face = itemSetting[itemID].face;
			info.isSynthesis = itemSetting[itemID].isSynthesis;
			info.synthesisNumber = itemSetting[itemID].synthesisNumber;
			info.completionNumber = itemSetting[itemID].completionNumber;
		}else{
			// Mirrors the Japanese branch field for field. A field added to ItemSettingBase has to
			// be copied in both branches, or it keeps its default value for one language.
			info.itemNumber = itemSetting_Overseas[itemID].itemNumber;
			info.itemName = itemSetting_Overseas[itemID].itemName;
			info.itemText = itemSetting_Overseas[itemID].itemText;
			// Same sprite lookups as the Japanese branch; a missing sprite slot throws here for
			// either language.
			info.itemImage = itemSP[itemID];
			info.itemGetImage = itemGetSP[itemID];
			info.face = itemSetting_Overseas[itemID].face;
			info.isSynthesis = itemSetting_Overseas[itemID].isSynthesis;
			info.synthesisNumber = itemSetting_Overseas[itemID].synthesisNumber;
			info.completionNumber = itemSetting_Overseas[itemID].completionNumber;
		}

		// The caller owns the returned object; the next call builds another one from the tables.
		return info;
	}
}
