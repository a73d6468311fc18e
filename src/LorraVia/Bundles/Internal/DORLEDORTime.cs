/*
 * A Unity component that holds counters for minutes, real minutes and days, a first time, and two
 * float timers; each counter and the first time pair with a string constant named as a key, and
 * the minute counters also pair with event-name strings.
 */
namespace LorraVia.Bundles.Internal
{
    public class DORLEDORTime : UnityEngine.MonoBehaviour
    {
        private const int MINUTES = 60;

        private const string MINUTES_EVENT = "minutes";

        private const string REAL_MINUTES_EVENT = "minutes_noAD";

        private const string COUNT_MINUTE_KEY = "DORLEDOR_COUNT_MINUTE_KEY";
        private int m_countMinutes;

        private const string COUNT_REAL_MINUTE_KEY = "DORLEDOR_COUNT_REAL_MINUTE_KEY";

        private int m_countRealMinutes;

        private const string FIRST_DORLEDOR_TIME_KEY = "DORLEDOR_FIRST_TIME_KEY";

        /// <summary>
        /// Until it is set, this holds default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private System.DateTime m_firstTime;

        private const string COUNT_DAY_KEY = "DORLEDOR_COUNT_DAY_KEY";

        private int m_countDayKey;

        /// <summary>
        /// These two float timers are private and have no property, unlike the fields exposed
        /// below.
        /// </summary>
        private float countTime;

        private float realTime;

        /// <summary>
        /// The four properties read and write their fields directly with no checks, so callers can
        /// store any value, including negative counts.
        /// </summary>
        public int CountMinutes
        {
            get => m_countMinutes;
            set => m_countMinutes = value;
        }

        public int CountRealMinutes
        {
            get => m_countRealMinutes;
            set => m_countRealMinutes = value;
        }

        public System.DateTime FirstTime
        {
            get => m_firstTime;
            set => m_firstTime = value;
        }

        public int CountDayKey
        {
            get => m_countDayKey;
            set => m_countDayKey = value;
        }

        /// <summary>
        /// Unity calls Start once, before this component's first Update, and only while it is
        /// enabled.
        /// </summary>
        private void Start()
        {
        }

        /// <summary>
        /// Unity calls Update once per frame while the component is enabled.
        /// </summary>
        private void Update()
        {
        }

        private void UpdateTime()
        {
        }

        private void UpdateRealTime()
        {
        }

        private void LogMinutesEvent()
        {
        }

        private void LogRealMinutesEvent()
        {
        }

        private int CheckDay()
        {
            return default(int);
        }
    }
}
