/*
 * Runs the room 12 fishing animation. Its start raises GameManager.isAnimation and plays a water
 * sound, and its end lowers the flag and awards a catch. StageClear is a second ending that
 * finishes the stage instead. The room controller is found two levels up the hierarchy so the room
 * can be redrawn from flags.
 */
using UnityEngine;

public class FishingAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room12Controller room12Controller;

    private GameObject parent1;
    private GameObject parent2;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent1 = transform.parent.gameObject;
        parent2 = parent1.transform.parent.gameObject;
        room12Controller = parent2.GetComponent<Room12Controller>();
    }

    void StartAnimation()
    {
        gameManager.isAnimation = true;
        SetSE();
    }

    void EndAnimation()
    {
        gameManager.isAnimation = false;

        // Stage flags keep the catches in order: the first cast gives item 25, the second gives
        // item 26, and every later cast shows only the NonFish text.
        if (!StageFlag.GetStageData("itemGet25")) {
            gameManager.GetItem(25);
            StageFlag.SetStageData("itemGet25", true);
            gameManager.ShowTapText("CanGet");
        }
        else if (!StageFlag.GetStageData("itemGet26")) {
            gameManager.GetItem(26);
            StageFlag.SetStageData("itemGet26", true);
            gameManager.ShowTapText("BootsGet");
        }
        else {
            gameManager.ShowTapText("NonFish");
        }

        // The rod flag is cleared before ChangeImagesByFlag so the room redraws without the rod in
        // use.
        StageFlag.SetStageData("r12_itemUseFishingRod", false);
        room12Controller.ChangeImagesByFlag();
    }

    void StageClear()
    {
        gameManager.isAnimation = false;
        StageFlag.SetStageData("r12_itemUseFishingRod", false);
        gameManager.StageClear();
    }

    void SetSE ()
    {
        Sound.PlaySE("water_drop", 1f);
    }

    void SetSEHirame ()
    {
        Sound.PlaySE("shakin", 1f);
    }

    void ShowText()
    {
    }

    void HideText ()
    {
        gameManager.HideTapText();
    }
}
