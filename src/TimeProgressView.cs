/*
 * Exposes a timer row's object, reward type and visibility flag; Refresh and Show leave all three
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeProgressView
{
	public GameObject ItemGO { get; }

	public FlyRewardType FlyType { get; }

	public bool IsShow { get; private set; }

	public void Refresh()
	{
	}

	public void Show(bool show)
	{
	}

	private Image imgIcon;

	private Text txtTime;
}
