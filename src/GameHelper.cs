/// <summary>
/// Shared UI helpers.
/// </summary>
public class GameHelper : Singleton<GameHelper>
{
    public ItemPopup ItemPopup = new ItemPopup();
}
