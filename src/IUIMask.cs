/// <summary>
/// A window that tells how the mask behind it is shown.
/// </summary>
public interface IUIMask
{
    UIMaskState UIMaskState { get; }
}
