// ReSharper disable once CheckNamespace
namespace TorsaZo.ToolBC600.Viewers.Network
{
    public class QualityLoggerValue
    {
        private ushort m_qualityValue;
        private uint m_timeStampSeconds;
        private uint m_timeStampNanoSeconds;
        private uint m_retries;
        private uint m_diagnosis;
        private uint m_restarts;
        private uint m_errorSummery;
        private uint m_criticalEvents;

        public uint TimeStampNanoSeconds
        {
            get { return m_timeStampNanoSeconds; }
            set { m_timeStampNanoSeconds = value; }
        }

        public uint TimeStampSeconds
        {
            get { return m_timeStampSeconds; }
            set { m_timeStampSeconds = value; }
        }

        /// <summary>
        /// Has no setter: it changes only when UpdateCriticalEventsValue runs, so it keeps its
        /// previous value (zero at first) after the counters change until that call.
        /// </summary>
        public uint CriticalEventsValue
        {
            get { return m_criticalEvents; }
        }

        public ushort QualityValue
        {
            get { return m_qualityValue; }
            set { m_qualityValue = value; }
        }

        public uint ErrorSummery
        {
            get { return m_errorSummery; }
            set { m_errorSummery = value; }
        }

        public uint Restarts
        {
            get { return m_restarts; }
            set { m_restarts = value; }
        }

        public uint Diagnosis
        {
            get { return m_diagnosis; }
            set { m_diagnosis = value; }
        }

        public uint Retries
        {
            get { return m_retries; }
            set { m_retries = value; }
        }

        /// <summary>
        /// Recomputes the stored total from the current counters. For example, errors 2, restarts 1
        /// and retries 3 give 6. With useDiagnoseCount true and diagnosis 4, the total is 10. In
        /// the default unchecked context, very large counts wrap around instead of throwing.
        /// </summary>
        public void UpdateCriticalEventsValue(bool useDiagnoseCount)
        {
            m_criticalEvents = m_errorSummery + m_restarts + m_retries;
            if (useDiagnoseCount)
                m_criticalEvents += m_diagnosis;
        }
    }    
}
