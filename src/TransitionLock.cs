/// <summary>
/// Blocks input while a screen transition runs.
/// </summary>
public class TransitionLock : Singleton<TransitionLock>
{
    public bool IsLock { get; private set; }

    public void ForceUnLock()
    {
        IsLock = false;
    }
}
