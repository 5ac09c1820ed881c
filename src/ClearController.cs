/*
 * Wires the clear button so that a tap plays a sound and changes scene. Stage 15 sets the ending
 * flag and goes to the manga scene, and every other stage goes to the clear scene.
 */
using UnityEngine;

public class ClearController : LayoutController
{
	private GameManager gameManager;

	// Use this for initialization
	void Start ()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // The tap is dropped while GameManager.isAnimation is set, so the button does nothing
        // while an animation plays.
        ClickEvent.SetOnClickEvent(GameObject.Find("ButtonClear"), delegate { if (gameManager.isAnimation) return; OnClickButtonClear(); }, false, 0);
    }

    private void StartAnimation()
    {
        gameManager.isAnimation = true;
    }

    private void EndAnimation()
    {
        gameManager.isAnimation = false;
    }

    void OnClickButtonClear()
    {
        if (gameManager.isAnimation)
        {
            return;
        }

        // For example, selectStage 3 fails this test and goes to ClearScene.
        if (UserData.selectStage == 15)
        {
            Sound.PlaySE("pyoko", 1f);
            // スタート画面に戻る時にアニメーションを始めるフラグ
            StageFlag.SetStageData("isEnding", true);
	        ChangeScene("MangaScene");
        }
        else
        {
            Sound.PlaySE("pyoko", 1f);
            ChangeScene("ClearScene");
        }
    }
}
