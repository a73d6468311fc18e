/// <summary>
/// What to spawn: a kind ("pet") and its rank.
/// </summary>
public class ManaFloorInfo
{
    public string type;
    public int id;
}
