/// <summary>
/// Task kinds ANIME and DELAYCOMPLETELYUNLOCKFLOOR; ANIME is the default.
/// </summary>
public enum TaskType
{
    ANIME,
    DELAYCOMPLETELYUNLOCKFLOOR
}
