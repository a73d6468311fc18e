/*
 * Holds the shared list of CEOInfo entries, a hire count and a per-skill-type addition table,
 * reached through the Singleton base.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEOMgr : Singleton<CEOMgr>
{
	private const string HIRE_CEO_COUNT_KEY = "HireCEOCount";

	private int m_hireCount;

	public List<CEOInfo> infoList;

	/// <summary>
	/// Maps each CEOSkillType to a float addition, the type that GetTypeAddition returns.
	/// </summary>
	private Dictionary<CEOSkillType, float> additionDic;

	public int HireCount
	{
		get
		{
			return 0;
		}
		set
		{
		}
	}

	public void Init()
	{
	}

	public void Clear()
	{
	}

	/// <summary>
	/// InitMsg and ClearMsg are private, so only code inside this class can run them.
	/// </summary>
	private void InitMsg()
	{
	}

	private void ClearMsg()
	{
	}

	private void CEOUpgrade(object[] objs)
	{
	}

	private void InitList()
	{
	}

	public double GetHireCost(int buildingID = 0)
	{
		return 0;
	}

	public bool CanHire(int buildingID = 0)
	{
		return false;
	}

	public bool HasCEOLock()
	{
		return false;
	}

	public void RandomHire(bool fix = false)
	{
	}

	public void HireCEO(CEOInfo ceoInfo)
	{
	}

	public CEOInfo GetInfo(int index)
	{
		return null;
	}

	public float GetTypeAddition(CEOSkillType skillType)
	{
		return 0f;
	}

	private void RefreshAddition()
	{
	}

	public bool CanUnlockOrUpgrade()
	{
		return false;
	}
}
