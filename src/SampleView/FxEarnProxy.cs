using System.Collections;
using SampleView;
using TMPro;
using UnityEngine;

namespace SampleView
{
	public class FxEarnProxy : MonoBehaviour
	{
		/// <summary>
		/// State and DogView have private setters, so only this component can change them.
		/// </summary>
		public ItemState State { get; private set; }

		public DogItemView DogView { get; private set; }

		public void Awake()
		{
		}

		public void SetData(double gain, DogItemView _dogView)
		{
		}

		public void ClearData()
		{
		}

		private IEnumerator Delay()
		{
			return null;
		}

		private Animator animEarn;

		private TextMeshPro txtEarn;
	}
}
