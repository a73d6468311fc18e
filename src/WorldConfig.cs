/// <summary>
/// World settings: the odds of logging a boost or an auto collect that was opened.
/// </summary>
public class WorldConfig : Singleton<WorldConfig>
{
	public float BOOST_RATE = 4f;

	public float AUTOCOLLECT_RATE = 4f;
}
