/*
 * Row type for the CEO skill table, holding only its column fields.
 */
using System;
using System.Collections.Generic;

public class RefCEOSkill : RefBase
{
    public static Dictionary<int, RefCEOSkill> cacheMap;
    public int Index;
    public CEOSkillType CEOSkillType;
    public string Desc;
    public float Add;
}
