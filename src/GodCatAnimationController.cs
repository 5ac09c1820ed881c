/*
 * Plays the room 8 god cat animation. Its start raises GameManager.isAnimation and plays the holy
 * sound. Its end lowers the flag, records the ShowGodCat stage flag and shows the GodCat text.
 * EndItemGet is a second ending that grants item 33.
 */
using UnityEngine;

public class GodCatAnimationController : MonoBehaviour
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
        SetSEHoly();
    }

    void EndAnimation()
    {
        gameManager.isAnimation = false;
        StageFlag.SetStageData("ShowGodCat", true);
        ShowText();
    }

    void EndItemGet()
    {
        gameManager.isAnimation = false;
        gameManager.GetItem(33);
        // The itemGet33 stage flag records that item 33 has been granted.
        StageFlag.SetStageData("itemGet33", true);
        gameManager.ShowTapText("ButterGet");
    }

    void SetSEHoly ()
    {
        Sound.PlaySE("holy", 1f);
    }

    void ShowText()
    {
        gameManager.ShowTapText("GodCat");
    }

    void HideText ()
    {
        gameManager.HideTapText();
    }
}
