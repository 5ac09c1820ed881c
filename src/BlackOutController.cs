using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The black screen kept across scenes: ToBlack fades in and then runs the action, FromBlack fades
/// out. isBlackOuting is true meanwhile.
/// </summary>
public class BlackOutController : MonoBehaviour
{
	public static bool isBlackOuting = false;
	private static BlackOutController instance;
	private const float fadeSeconds = 0.2f;
	private Image image;

	void Awake ()
	{
		instance = this;
		image = GetComponent<Image> ();
		SetAlpha (0);
	}

	public static void ToBlack (Action action)
	{
		isBlackOuting = true;
		instance.StartCoroutine (instance.Fade (0, 1, action));
	}

	public static void FromBlack ()
	{
		instance.StartCoroutine (instance.Fade (1, 0, () => isBlackOuting = false));
	}

	private IEnumerator Fade (float from, float to, Action onEnd)
	{
		for (float t = 0; t < fadeSeconds; t += Time.deltaTime) {
			SetAlpha (from + (to - from) * t / fadeSeconds);
			yield return null;
		}
		SetAlpha (to);
		onEnd ();
	}

	private void SetAlpha (float alpha)
	{
		image.color = new Color (0, 0, 0, alpha);
	}
}
