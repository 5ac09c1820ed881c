/*
 * Plays the "Owari" sound effect at volume 1.0 when SetSE is invoked.
 */
using UnityEngine;
using DG.Tweening;

public class FinishMarkAnimationController : MonoBehaviour
{

    private void SetSE()
    {
        Sound.PlaySE("Owari", 1.0f);
    }
}
