using UnityEngine;

/// <summary>
/// Listens to the rewarded video; MenuManager opens the hint once the reward is earned.
/// </summary>
public class VideoScript : MonoBehaviour
{
	void Awake ()
	{
		IronSourceEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
	}

	void RewardedVideoAdRewardedEvent (IronSourcePlacement placement)
	{
		AdController.watchMovie = true;
	}
}
