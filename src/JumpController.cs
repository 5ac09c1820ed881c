/*
 * Makes its object hop in place endlessly from Start, using the public jumpPower as the height and
 * second as each hop's duration.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class JumpController : MonoBehaviour
{
	private Transform TF;

	public int jumpPower;
	public float second;

	private void Start()
	{
		TF = this.transform;

		Jump();
	}

	private void Jump()
	{
		TF.DOLocalJump(new Vector3(TF.localPosition.x, TF.localPosition.y, TF.localPosition.z), jumpPower, 1, second).SetLoops(-1);
	}
}
