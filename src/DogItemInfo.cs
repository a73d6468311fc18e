using Melberex;
using UnityEngine;

public class DogItemInfo
{
	private const string DOG_STATE = "DogState";

	private FloorInfo floorInfo;

	public bool IsStartInPoint;

	public float PathDis;

	public float PathTargetDis;

	public float ToPointProgress;

	public float Progress;

	public float MaxProgress;

	public double Gain;

	private int index;

	private float pathSpeed;

	private float pointSpeed;

	/// <summary>
	/// The setter is private, so code outside this class can change the state only through
	/// SwitchState.
	/// </summary>
	public DogState State { get; private set; }

	public void SetData(FloorInfo _floorInfo)
	{
	}

	public void m_Update(float speedMul)
	{
	}

	public void SwitchState(DogState state)
	{
	}

	private void ToPointInPath()
	{
	}

	private void ToPoint()
	{
	}

	private void InPoint(float speedMul)
	{
	}

	public void ClearGain()
	{
	}

	public void ClearData()
	{
	}
}
