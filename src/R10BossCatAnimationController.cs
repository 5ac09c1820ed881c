/*
 * Drives the room 10 boss cat animation. Its start raises GameManager.isAnimation to block input,
 * its end finishes the stage, and HideText clears the tap text.
 */
using UnityEngine;

public class R10BossCatAnimationController : MonoBehaviour
{
	private GameManager gameManager;
	private Room10Controller room10Controller;

	private GameObject parent1;
	private GameObject parent2;

	void Start()
	{
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
		parent1 = transform.parent.gameObject;
		parent2 = parent1.transform.parent.gameObject;
		room10Controller = parent2.GetComponent<Room10Controller>();
	}

	private void StartAnimation()
	{
		// アニメーション中は操作不可にする
		gameManager.isAnimation = true;
	}

	private void EndAnimation()
	{
		// The end step goes straight to StageClear without lowering isAnimation here.
		gameManager.StageClear ();
	}

	void ShowText()
	{
	}

	void HideText ()
	{
		gameManager.HideTapText();
	}
}
