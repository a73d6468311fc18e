using System;
using Common;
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
	/// The setter is private, so code outside this class can end the animal only through DeSpawn.
	/// </summary>
	public ProductState State { get; private set; }

	// 走完传送带的进度
	public const float MAX_PROGRESS = 10f;

	public string UUID { get; private set; }

	public float SpawnTime { get; private set; }

	// 小狗的皮肤, 没有时为空
	public DogItem? DogSkin;

	public DogItem DogItem => DogSkin.GetValueOrDefault();

	public bool IsEmpty => !DogSkin.HasValue;

	public InItemType InItemType;

	public DogBody dogBodyScript = new DogBody();

	/// <summary>
	/// A new animal of the floor with a random skin, spawned now.
	/// </summary>
	public static DogItemInfo CreateAndRandomDog(FloorInfo _floorInfo)
	{
		DogItemInfo item = new DogItemInfo();
		item.floorInfo = _floorInfo;
		item.UUID = Guid.NewGuid().ToString();
		item.SpawnTime = Time.realtimeSinceStartup;
		item.MaxProgress = MAX_PROGRESS;
		item.DogSkin = DogItem.RandomDog();
		item.SetData(_floorInfo);
		return item;
	}

	/// <summary>
	/// Moves along the conveyor with the time since it spawned; its floor's CutDown pays it and
	/// takes it off at the end.
	/// </summary>
	public void Update(float _time, float _speedMul)
	{
		Progress = Mathf.Min((_time - SpawnTime) * _speedMul, MaxProgress);
	}

	/// <summary>
	/// Counts the animal as spawned no later than _time.
	/// </summary>
	public void CutDown(float _time)
	{
		SpawnTime = Mathf.Min(SpawnTime, _time);
	}

	public void DeSpawn()
	{
		State = ProductState.Invalid;
	}

	public DogCacheData GenerateCacheData()
	{
		return new DogCacheData((DogItemInfo)MemberwiseClone());
	}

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
