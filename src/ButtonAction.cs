/*
 * When actionType is 0, gives this object a DOTween press effect: pressing plays a sound and
 * shrinks it to scale minus 10 over 0.2s, and releasing tweens it back to scale.
 */
using UnityEngine;
using DG.Tweening;

public class ButtonAction : MonoBehaviour {
	public int actionType;
	public float scale;

	private void Awake () {
		if (actionType == 0) {
			SetPressAnimation ();
		}
	}

	private void SetPressAnimation() {
		float smallScale = scale - 10f;
		ClickEvent.SetOnPressEvent(this.gameObject, () => {
			Sound.PlaySE ("pyoko");
			this.gameObject.transform.DOScale(new Vector3(smallScale, smallScale, 1), 0.2f);
		});
		ClickEvent.SetOnReleaseEvent(this.gameObject, () => {
			this.gameObject.transform.DOScale(new Vector3(scale, scale, 1), 0.2f);
		});
	}
}
