/*
 * Drives the R8WaruCat animation in room 8. GameManager.isAnimation is raised at its start and
 * lowered at its end, so taps checked against that flag, such as the clear button's, are ignored
 * while it plays. HideText clears the tap text.
 */
using UnityEngine;

public class R8WaruCatAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room8Controller room8Controller;

    private GameObject parent1;
    private GameObject parent2;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent1 = transform.parent.gameObject;
        parent2 = parent1.transform.parent.gameObject;
        room8Controller = parent2.GetComponent<Room8Controller>();
    }

    void StartAnimation()
    {
        gameManager.isAnimation = true;
    }

    void EndAnimation()
    {
        gameManager.isAnimation = false;
    }

    void ShowText()
    {
    }

    void HideText ()
    {
        gameManager.HideTapText();
    }
}
