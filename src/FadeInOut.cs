using UnityEngine;

/// <summary>
/// Shows or hides the object it is on.
/// </summary>
public class FadeInOut : MonoBehaviour
{
	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
