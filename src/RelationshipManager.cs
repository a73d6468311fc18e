using System.Collections.Generic;

/// <summary>
/// 动画关系: turns the pending animation relationships into one task group.
/// </summary>
public class RelationshipManager : Singleton<RelationshipManager>
{
    // 没有待播放的动画
    public List<Relationship> TranslateRelationship()
    {
        return new List<Relationship>();
    }
}
