using UnityEngine;

/// <summary>
/// The cloud of coins that flies from a collect; it has no art here, so it only logs.
/// </summary>
public class VelCloudEff : Singleton<VelCloudEff>
{
	public void AddCloudByMoney(float money, Vector3 pos, int type, float duration, float delay)
	{
		Debug.Log($"cloud {money} at {pos}");
	}
}
