using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Collects the objects under a root by name, hidden ones included, so layouts can look them up.
/// </summary>
public class ObjectController
{
	public static Dictionary<string, GameObject> ObjectGO = new Dictionary<string, GameObject> ();

	public static void GetAllGameObject (GameObject root)
	{
		foreach (Transform child in root.transform) {
			ObjectGO [child.name] = child.gameObject;
			GetAllGameObject (child.gameObject);
		}
	}

	// 取った辞書は呼び出し側が持ち続けるので、次の収集は新しい辞書で始める
	public static void HideDictionary ()
	{
		ObjectGO = new Dictionary<string, GameObject> ();
	}
}
