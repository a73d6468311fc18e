/// <summary>
/// A profit system's remaining free upgrades.
/// </summary>
public class ProfitData {
    public int free;
}
