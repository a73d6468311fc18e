using System;
using System.Collections.Generic;
using UnityEngine;

namespace CircularScrollView
{
	/// <summary>
	/// A scrolling list of cells made from its node prefab (its first child, kept hidden); each
	/// shown cell is handed to _CellForRow with its index when the data is reloaded.
	/// </summary>
	public class UICircularScrollView : MonoBehaviour
	{
		public enum Direction
		{
			VERTICAL,
			HORIZONTAL,
			CIRCULAR
		}

		public Direction _Direction = Direction.VERTICAL;

		public Action<GameObject, int> _CellForRow;

		private Transform m_NodePrefab;

		private int m_CellCount;

		private List<GameObject> m_Cells = new List<GameObject>();

		public Transform nodePrefab
		{
			get
			{
				if (m_NodePrefab == null)
				{
					m_NodePrefab = transform.GetChild(0);
					m_NodePrefab.gameObject.SetActive(false);
				}
				return m_NodePrefab;
			}
		}

		public void SetCellCount(int count)
		{
			m_CellCount = count;
		}

		/// <summary>
		/// The cell at index, made (with those before it) if it does not exist or was destroyed.
		/// </summary>
		public GameObject GetCellObject(int index)
		{
			m_Cells.RemoveAll(cell => cell == null);
			while (m_Cells.Count <= index)
			{
				GameObject cell = Instantiate(nodePrefab.gameObject, transform);
				cell.SetActive(true);
				m_Cells.Add(cell);
			}
			return m_Cells[index];
		}

		public void ReloadData()
		{
			for (int i = 0; i < m_CellCount; i++)
			{
				GameObject cell = GetCellObject(i);
				UIUtils.SetActive(cell, true);
				_CellForRow?.Invoke(cell, i);
			}
			for (int i = m_CellCount; i < m_Cells.Count; i++)
			{
				UIUtils.SetActive(m_Cells[i], false);
			}
		}
	}
}
