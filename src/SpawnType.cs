/// <summary>
/// Spawn reasons; Unlock is the only one.
/// </summary>
public enum SpawnType
{
    Unlock
}
