using UnityEngine;

namespace Melberex
{
	/// <summary>
	/// The body of a swimming dog: where it last moved to.
	/// </summary>
	public class DogBody
	{
		public Vector3 Position { get; private set; }

		public void NotifyMove(Vector3 _pos)
		{
			Position = _pos;
		}
	}
}
