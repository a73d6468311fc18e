namespace Melberex
{
	/// <summary>
	/// A copy of an animal's data taken when it was made.
	/// </summary>
	public class DogCacheData
	{
		private readonly DogItemInfo m_cache;

		public DogCacheData(DogItemInfo _cache)
		{
			m_cache = _cache;
		}

		public DogItemInfo GetCache()
		{
			return m_cache;
		}
	}
}
