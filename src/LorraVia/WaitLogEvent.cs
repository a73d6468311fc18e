/*
 * Counts frame time up to five seconds so a deferred ad log event fires once it is ready.
 */
using LorraVia.Bundles.Internal;
using UnityEngine;

namespace LorraVia
{
	public class WaitLogEvent
	{
		private const float DELAY_TIME = 5f;

		private float waitTime;
		private readonly RequestType m_requestType;

		public WaitLogEvent(RequestType requestType, float minValue, float maxValue)
		{
			this.m_requestType = requestType;
		}
		
		public RequestType CurType
		{
			get
			{
				return this.m_requestType;
			}
		}

		public void Update()
		{
			if (!IsReadyLogEvent())
			{
				// Counting stops at the threshold.
				waitTime += Time.deltaTime;
			}
		}

		public void AddDelayTime()
		{
			// Moves the counter back so it needs ten seconds.
			this.waitTime = -DELAY_TIME;
		}

		public void RemoveTime()
		{
			this.waitTime = 6f;
		}

		public bool IsReadyLogEvent()
		{
			return waitTime >= DELAY_TIME;
		}
	}
}
