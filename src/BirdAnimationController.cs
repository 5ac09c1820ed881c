/*
 * Hooks for a bird animation: its start and end steps raise and lower GameManager.isAnimation,
 * which input handlers such as the clear button's check before acting, and HideText clears the tap
 * text.
 */
using UnityEngine;

public class BirdAnimationController : MonoBehaviour
{
    private GameManager gameManager;
    private Room9Controller room9Controller;

    private GameObject parent1;
    private GameObject parent2;

    void Start()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // Walks two levels up the hierarchy, so the object needs a parent and a grandparent when
        // Start runs.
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

    void ShowText()
    {
    }

    void HideText ()
    {
        gameManager.HideTapText();
    }
}
