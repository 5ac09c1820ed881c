using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of every screen and room: OnActiveLayout runs as a coroutine when the object starts.
/// </summary>
public class LayoutController : MonoBehaviour
{
	void Start ()
	{
		StartCoroutine (OnActiveLayout ());
	}

	public virtual IEnumerator OnActiveLayout ()
	{
		yield return null;
	}

	public void ChangeScene (string sceneName)
	{
		SceneManager.LoadScene (sceneName);
	}
}
