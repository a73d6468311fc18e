/// <summary>
/// The entrance of the factory shown.
/// </summary>
public class EntranceView : Singleton<EntranceView>
{
	public FactoryInfo FactoryInfo { get; private set; }

	public void InitView(FactoryInfo factoryInfo)
	{
		FactoryInfo = factoryInfo;
	}
}
