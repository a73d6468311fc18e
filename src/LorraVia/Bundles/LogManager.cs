using UnityEngine;

namespace LorraVia.Bundles
{
    /// <summary>
    /// The analytics logger: events are written through Debug.Log. Instance is null until the
    /// component wakes, so callers queue their events meanwhile.
    /// </summary>
    public class LogManager : MonoBehaviour
    {
        public static LogManager Instance { get; private set; }

        private float m_lastRealTime;

        /// <summary>
        /// Unscaled seconds since the last frame.
        /// </summary>
        public float RealDeltaTime { get; private set; }

        private void Awake()
        {
            Instance = this;
            this.m_lastRealTime = Time.realtimeSinceStartup;
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        private void Update()
        {
            this.RealDeltaTime = Time.realtimeSinceStartup - this.m_lastRealTime;
            this.m_lastRealTime = Time.realtimeSinceStartup;
        }

        public static void LogEvent(string eventName)
        {
            Debug.Log("LogEvent " + eventName);
        }

        public void SendLogEvent(string eventName, float minValue, float maxValue)
        {
            Debug.Log(string.Format("LogEvent {0} {1} {2}", eventName, minValue, maxValue));
        }
    }
}
