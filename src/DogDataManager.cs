/// <summary>
/// The dogs' data: how often they were fed.
/// </summary>
public class DogDataManager
{
	public int FeedCnt = 1;
}
