/*
 * Pairs one RefCEO with its level, skill list and price, and answers cost, upgrade and
 * skill-addition queries for that CEO.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEOInfo
{
	public RefCEO refCEO;

	private const string CEO_LV_KEY = "CEOLv_";

	private int m_lv;

	public List<RefCEOSkill> skillList;

	public double price;

	public int Lv
	{
		get
		{
			return 0;
		}
		set
		{
		}
	}

	public double GetCost()
	{
		return 0;
	}

	public bool CanUpgrade()
	{
		return false;
	}

	public bool IsMax()
	{
		return false;
	}

	public void Upgrade(bool free = false)
	{
	}

	public float GetSkillAddition(RefCEOSkill refSkill)
	{
		return 0f;
	}

	/// <summary>
	/// GetName reads refCEO directly, so refCEO must be set first or the call throws a
	/// NullReferenceException.
	/// </summary>
	public string GetName()
	{
		return this.refCEO.Name;
	}

	public string GetCEOIcon()
	{
		return null;
	}
}
