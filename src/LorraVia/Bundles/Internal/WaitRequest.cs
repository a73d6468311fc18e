/*
 * Holds per-request state: a read-only request type, a public request count, a private float wait
 * time and a delay constant of 1.
 */
namespace LorraVia.Bundles.Internal
{
    public class WaitRequest
    {
        private float waitTime;

        private readonly RequestType m_requestType;

        /// <summary>
        /// The public setter lets callers reset or change the count directly.
        /// </summary>
        public int RequestCount { get; set; }

        public RequestType CurType => m_requestType;

        private const float DELAY_TIME = 1f;

        public void Update()
        {
        }

        public void AddDelayTime()
        {
        }

        public void AddFailTime()
        {
        }

        public void RemoveFailTime()
        {
        }

        public bool IsReadyRequest()
        {
            return default(bool);
        }
    }
}
