/*
 * Sets a GameObject active or inactive, skipping null objects and unchanged states.
 */
using UnityEngine;

namespace CircularScrollView
{
	public class UIUtils
	{
		public static void SetActive(GameObject obj, bool isActive)
		{
			if (obj && obj.activeSelf != isActive)
			{
				obj.SetActive(isActive);
			}
		}
	}
}
