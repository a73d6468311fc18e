/// <summary>
/// Two mask states for a UI, None or Mask; None is the default value.
/// </summary>
public enum UIMaskState
{
    None,
    Mask
}
