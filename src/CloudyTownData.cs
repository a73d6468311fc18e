/*
 * Singleton mapping each MixSystemType to its own MixStruct, all created in the constructor so
 * GetDic finds an entry for every declared member.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The mix systems, one per MixSystemType.
/// </summary>
public class CloudyTownData : Singleton<CloudyTownData>
{
    public Dictionary<MixSystemType, MixStruct> dicMixStruct = new Dictionary<MixSystemType, MixStruct>();

    public CloudyTownData()
    {
        foreach (MixSystemType type in Enum.GetValues(typeof(MixSystemType)))
        {
            dicMixStruct[type] = new MixStruct();
        }
    }

    public MixStruct GetDic(MixSystemType _type)
    {
        // A value cast from an int outside the enum has no entry and throws KeyNotFoundException.
        return dicMixStruct[_type];
    }
}
