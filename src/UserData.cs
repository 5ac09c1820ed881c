/*
 * Static state shared across scenes, plus thin wrappers over PlayerPrefs for persistent values.
 * Bools are persisted as ints (1 or 0) through the private GetBool and SetBool.
 */
using UnityEngine;

public class UserData : MonoBehaviour
{
    public static int selectedItem = 0;
    public static bool isDetail = false;
    public static bool isAnswer = false;
    public static bool isOldStage = false;
    public static bool isNextStage = false;
    public static int selectStage;
    public static int latestStage;
    public static bool fromMenu = false;
    public static bool isManga = false;
    public static int nowRoomNumber;
    /// <summary>
    /// Fixed six slots; each starts at 0.
    /// </summary>
    public static int[] itemBag = new int[6];

    public static bool GetFlag(string progress)
    {
        // An unsaved flag reads false.
        return GetBool( "" + progress, false);
    }

    public static void SetFlag(string progress, bool flag = true)
    {
        SetBool("" + progress, flag);
    }

    public static int GetInt(string name)
    {
        // A missing key reads 0, which is the PlayerPrefs default.
        return PlayerPrefs.GetInt(name);
    }

    public static void SetInt(string name, int number)
    {
        PlayerPrefs.SetInt(name, number);
    }

    public static int GetPlayCount()
    {
        return PlayerPrefs.GetInt("PlayCount");
    }

    public static void SetPlayCount()
    {
        // Read-then-write increment: on first call the absent key reads 0, so 1 is stored.
        PlayerPrefs.SetInt("PlayCount", GetPlayCount() + 1);
    }

    public static bool IsGetNoReviewPopup()
    {
        return GetBool("GetNoReviewPopup", false);
    }

    public static void SetGetNoReviewPopup(bool flag = true)
    {
        SetBool("GetNoReviewPopup", flag);
    }

    /// <summary>
    /// キーに対応する値(bool)を取得
    /// 値が存在しない場合はデフォルト値を返す
    /// </summary>
    /// <param name="key">フラグ名</param>
    /// <returns>フラグの状態</returns>
    private static bool GetBool(string key, bool defaultValue)
    {
        // 1==true、それ以外==false
        return PlayerPrefs.GetInt(key, (defaultValue ? 1 : 0)) == 1;
    }
    /// <summary>
    /// キーを指定して値(bool)を保存
    /// </summary>
    private static void SetBool(string key, bool value)
    {
        // Writing only 1 or 0 lets GetBool's ==1 test recover the value; any other int under the
        // same key reads false.
        PlayerPrefs.SetInt(key, (value ? 1 : 0));
    }

}
