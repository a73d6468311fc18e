/*
 * Records the positions where a pointer goes down and up, along with a canClick flag.
 */
using UnityEngine;

public class ClickCtrl : Singleton<ClickCtrl>
{
	private bool canClick;

	private Vector3 downPos;

	private Vector3 upPos;

	public void MouseDown(Vector2 screenPos)
	{
	}

	public void MouseUp(Vector2 screenPos)
	{
	}

	public void m_Update()
	{
	}
}
