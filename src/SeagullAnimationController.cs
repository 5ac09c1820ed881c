/*
 * Drives a seagull animation that can play in rooms 4, 6, 7 or 9. Its start raises
 * GameManager.isAnimation. Its end sets the EndInsectAnimation user flag, lowers isAnimation and
 * has the current room's controller redraw from flags.
 */
using UnityEngine;

public class SeagullAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room4Controller room4Controller;
    private Room6Controller room6Controller;
    private Room7Controller room7Controller;
    private Room9Controller room9Controller;

    private GameObject parent1;
    private GameObject parent2;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent1 = transform.parent.gameObject;
        // No room controller is fetched here, because EndAnimation chooses one by room number.
        parent2 = parent1.transform.parent.gameObject;
    }

    void StartAnimation()
    {
        gameManager.isAnimation = true;
    }

    void EndAnimation()
    {
        UserData.SetFlag("EndInsectAnimation", true);
        gameManager.isAnimation = false;

        // The controller type is chosen from UserData.nowRoomNumber and fetched from the
        // grandparent. For example, room 6 uses Room6Controller, while any other number, such as
        // 5, redraws nothing.
        switch (UserData.nowRoomNumber) {
        case 4:
            room4Controller = parent2.GetComponent<Room4Controller>();
            room4Controller.ChangeImagesByFlag();
            break;
        case 6:
            room6Controller = parent2.GetComponent<Room6Controller>();
            room6Controller.ChangeImagesByFlag();
            break;
        case 7:
            room7Controller = parent2.GetComponent<Room7Controller>();
            room7Controller.ChangeImagesByFlag();
            break;
        case 9:
            room9Controller = parent2.GetComponent<Room9Controller>();
            room9Controller.ChangeImagesByFlag();
            break;
        default:
            break;
        }
    }

    void ShowText()
    {
    }

    void HideText ()
    {
    }
}
