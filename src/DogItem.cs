using UnityEngine;

namespace Melberex
{
	/// <summary>
	/// A dog's skin: its prefab under Resources and its scale.
	/// </summary>
	public struct DogItem
	{
		private const int DOG_COUNT = 2;

		public string ResPath;

		public double Scale;

		public GameObject DogObject => GetRes<GameObject>();

		public T GetRes<T>() where T : Object
		{
			return Resources.Load<T>(ResPath);
		}

		public static DogItem RandomDog()
		{
			return new DogItem { ResPath = "Skins/WhiteDog" + Random.Range(0, DOG_COUNT), Scale = 1.0 };
		}
	}
}
