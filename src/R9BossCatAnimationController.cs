/*
 * Drives the room 9 boss cat animation. Start and end raise and lower GameManager.isAnimation.
 * StageClear lowers the flag, hides the tap text and finishes the stage. The door steps set the
 * toilet door stage flags, then have the room controller, found two levels up, redraw from them.
 */
using UnityEngine;

public class R9BossCatAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room9Controller room9Controller;

    private GameObject parent1;
    private GameObject parent2;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent1 = transform.parent.gameObject;
        parent2 = parent1.transform.parent.gameObject;
        room9Controller = parent2.GetComponent<Room9Controller>();
    }

    void StartAnimation()
    {
        gameManager.isAnimation = true;
    }

    void EndAnimation()
    {
        gameManager.isAnimation = false;
    }

    void StageClear()
    {
        gameManager.isAnimation = false;
        HideText();
        gameManager.StageClear();
    }

    void DoorOpen() {
        // Both door steps clear the half-open flag, so these calls never leave half-open and open
        // set together.
        StageFlag.SetStageData("r9_ToiletDoorHalfOpen", false);
        StageFlag.SetStageData("r9_ToiletDoorOpen", true);
        room9Controller.ChangeImagesByFlag();
    }

    void DoorClose() {
        StageFlag.SetStageData("r9_ToiletDoorHalfOpen", false);
        StageFlag.SetStageData("r9_ToiletDoorOpen", false);
        room9Controller.ChangeImagesByFlag();
    }

    void ShowText()
    {
    }

    void HideText ()
    {
        gameManager.HideTapText();
    }
}
