/*
 * When EndAnimation runs, it asks AdController to show the full-screen company ad.
 */
using UnityEngine;

public class LogoAnimationController : MonoBehaviour
{
    void StartAnimation()
    {
    }

    void EndAnimation()
    {
        AdController.ShowCompanyAd();
    }
}
