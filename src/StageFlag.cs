/*
 * Keeps the game's progress state in static members: a table of named boolean flags, all false at
 * start, and four counters. Any code reads and writes flags by string name through SetStageData
 * and GetStageData. ResetStageData returns every flag to false and every counter to zero. Because
 * everything is static, the state lasts for the whole run and is shared whether or not a StageFlag
 * component exists in the scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class StageFlag : MonoBehaviour
{
	/// <summary>
	/// The four counters start at zero, and the only code in this class that changes them is
	/// ResetStageData, which zeroes them.
	/// </summary>
	public static int useScoopCount_Beach = 0;
	public static int useScoopCount_Ground = 0;
	public static int useFishingRodCount = 0;
	public static int clickKomainuCount = 0;

	/// <summary>
	/// Flag names are the keys, so callers must match the spelling exactly. itemGet1 to itemGet37
	/// and itemUse1 to itemUse37 line up with the item numbers 1 to 37 used by ItemSetting.
	/// </summary>
	public static Dictionary<string, bool> stageData = new Dictionary<string, bool> ()
	{
		{"ItemMax", false},
		{"isEnding", false},		

		{"GetBread", false},

		{"r1_WindowOpen", false},
		{"r1_ShelfLeftDoorOpen", false},
		{"r1_ShelfRightDoorOpen", false},
		{"r1_BasketMove", false},
		{"r1_BankMove", false},
		{"r1_BankChange", false},
		{"R1BankQuestClear", false},
		{"R1ShelfQuestClear", false},

		{"r2_ShelfDoorOpen", false},
		{"r2_CounterDoorOpen", false},
		{"r2_OvenDoorOpen", false},
		{"r2_RefrigeratorOpen", false},
		{"r2_TableGet", false},
		{"r2_FanGet", false},
		{"r2_ApplePieOK", false},
		{"R2CounterDoorQuestClearST10", false},
		{"R2CounterDoorQuestClear", false},
		
		{"r3_CactusMove", false},
		{"r3_WarehouseDoorOpen", false},
		{"r3_HammerGet", false},

		{"r4_OnClickSeagull", false},

		{"r5_ClotheRedMove", false},
		{"r5_BreadUse", false},
		{"r5_ShowMemo", false},
		{"GrandmotherCat_BreadUseAfter", false},
		{"R5BoxQuestClear", false},
		

		{"r6_ClerkTap", false},
		{"r6_ShowTakoyaki", false},
		{"r6_OnClickSeagull", false},

		{"r7_LidMove", false},
		{"r7_MouseMove", false},
		{"r7_ShowFukidashi", false},
		{"r7_BreadUse", false},
		{"r7_OnClickSeagull", false},
		{"CyatoraCat_BreadUseAfter", false},

		{"r8_BreadUse", false},
		{"r8_KomainuOK", false},
		{"r8_SpicesGet", false},
		{"UseBreadAfter", false},
		{"ShowGodCat", false},
		{"R8TempleQuestClear", false},

		{"r9_ToiletDoorOpen", false},
		{"r9_ToiletDoorHalfOpen", false},
		{"r9_LidOpen", false},
		{"r9_ToPutOutWater", false},
		{"r9_BossCatAnimationEnd", false},
		{"r9_GetKey", false},
		{"r9_OnClickSeagull", false},

		{"r10_BreadUse", false},
		{"r10_KeyOpen", false},
		{"r10_GateOpen", false},
		{"r10_ShowArrow", false},
		{"R10GateKeyQuestClear", false},
		{"R10WoodBoxQuestClear", false},
		{"R10ContainerQuestClear", false},

		{"r11_UmbrellaGet", false},
		{"r11_ShowBottleMemo", false},
		{"r11_MoveShell", false},

		{"r12_KuroCatTalkOK", false},
		{"r12_itemUseFishingRod", false},
		{"PeryCat", false},
		{"itemGet1", false},
		{"itemGet2", false},
		{"itemGet3", false},
		{"itemGet4", false},
		{"itemGet5", false},
		{"itemGet6", false},
		{"itemGet7", false},
		{"itemGet8", false},
		{"itemGet9", false},
		{"itemGet10", false},
		{"itemGet11", false},
		{"itemGet12", false},
		{"itemGet13", false},
		{"itemGet14", false},
		{"itemGet15", false},
		{"itemGet16", false},
		{"itemGet17", false},
		{"itemGet18", false},
		{"itemGet19", false},
		{"itemGet20", false},
		{"itemGet21", false},
		{"itemGet22", false},
		{"itemGet23", false},
		{"itemGet24", false},
		{"itemGet25", false},
		{"itemGet26", false},
		{"itemGet27", false},
		{"itemGet28", false},
		{"itemGet29", false},
		{"itemGet30", false},
		{"itemGet31", false},
		{"itemGet32", false},
		{"itemGet33", false},
		{"itemGet34", false},
		{"itemGet35", false},
		{"itemGet36", false},
		{"itemGet37", false},
		{"itemUse1", false},
		{"itemUse2", false},
		{"itemUse3", false},
		{"itemUse4", false},
		{"itemUse5", false},
		{"itemUse6", false},
		{"itemUse7", false},
		{"itemUse8", false},
		{"itemUse9", false},
		{"itemUse10", false},
		{"itemUse11", false},
		{"itemUse12", false},
		{"itemUse13", false},
		{"itemUse14", false},
		{"itemUse15", false},
		{"itemUse16", false},
		{"itemUse17", false},
		{"itemUse18", false},
		{"itemUse19", false},
		{"itemUse20", false},
		{"itemUse21", false},
		{"itemUse22", false},
		{"itemUse23", false},
		{"itemUse24", false},
		{"itemUse25", false},
		{"itemUse26", false},
		{"itemUse27", false},
		{"itemUse28", false},
		{"itemUse29", false},
		{"itemUse30", false},
		{"itemUse31", false},
		{"itemUse32", false},
		{"itemUse33", false},
		{"itemUse34", false},
		{"itemUse35", false},
		{"itemUse36", false},
		{"itemUse37", false},
	};
	

	//データセット
	public static void SetStageData (string _name, bool _flag = true)
	{
		// Indexer assignment adds the key when it is missing, so a misspelled name quietly creates
		// a new flag instead of failing. _flag defaults to true, so SetStageData(name) marks a
		// flag as set.
		stageData [_name] = _flag;
	}

	//データ取得
	public static bool GetStageData (string _name)
	{
		// Throws KeyNotFoundException for a name that is not in stageData, unlike SetStageData,
		// which would add it.
		return stageData [_name];
	}

	public static void ResetStageData ()
	{
		// The keys are copied to a list first, so the loop does not enumerate stageData's own key
		// collection while assigning through its indexer, which can throw
		// InvalidOperationException. Flags added at run time by SetStageData are kept and set to
		// false, not removed.
		List<string> _m_keys = new List<string> (stageData.Keys);

		foreach (string _m_key in _m_keys) {
			stageData [_m_key] = false;
		}

		useScoopCount_Beach = 0;
		useScoopCount_Ground = 0;
		useFishingRodCount = 0;
		clickKomainuCount = 0;
	}
}
