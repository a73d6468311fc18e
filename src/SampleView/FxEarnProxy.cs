/*
 * Drives a floating earnings label over a pooled GameObject. Refresh must run first to bind the
 * object, its text and the callback; Show then writes the gain and tweens the object one unit
 * upward over a second, hiding it and passing the proxy back through the callback when done.
 */
using System;
using System.Collections;
using DG.Tweening;
using SampleView;
using TMPro;
using UnityEngine;

namespace SampleView
{
	public class FxEarnProxy : MonoBehaviour
	{
		public ItemState State { get; private set; }

		public DogItemView DogView { get; private set; }

		public void Awake()
		{
		}

		/// <summary>
		/// Binds a pooled pop-up, placed at offset above parent; onHide is called once it has risen.
		/// </summary>
		public void Refresh(Transform parent, Vector3 offset, GameObject _earnGO, Action<FxEarnProxy> _onHide)
		{
			earnGO = _earnGO;
			onHide = _onHide;
			txtEarn = earnGO.GetComponentInChildren<TextMeshPro>();
			earnGO.transform.position = parent.position + offset;
		}

		public void Show(double gain)
		{
			txtEarn.text = "+" + gain.ToCoinsFormat(CacheData.GoldDisplayMultiple);
			moveTW = earnGO.transform.DOMove(earnGO.transform.position + Vector3.up, 1f).OnComplete(() =>
			{
				Release();
				onHide?.Invoke(this);
			});
		}

		public void Release()
		{
			// Killing without completing keeps OnComplete from firing, so an early Release does
			// not call onHide.
			moveTW?.Kill(false);
			earnGO.SetActive(false);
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

		private GameObject earnGO;

		private Action<FxEarnProxy> onHide;

		private Tweener moveTW;
	}
}
