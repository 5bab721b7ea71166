/*
 * Holds a set of recording settings as plain read-write properties with no validation, so any
 * value, including an out-of-range one, is stored exactly as given.
 */
namespace TorsaZo.Core.Recorder
{
    public class OsciParam
    {
        private int _calibrated;
        private OsciMode _mode;
        private float _timeInterval;
        private OsciSamplingRate _samplingRate;
        private OsciTriggerMode _triggerMode;
        private OsciTriggerOpts _triggerOpts;

        /// <summary>
        /// Only the trigger options object is created here, so a new instance never starts with a
        /// null TriggerOpts; every other field keeps its default, zero for the numbers and the zero
        /// value of each enum.
        /// </summary>
        public OsciParam()
        {
            this.TriggerOpts = new OsciTriggerOpts();
        }

        public int Calibrated
        {
            get { return this._calibrated; }
            set { this._calibrated = value; }
        }

        public OsciMode Mode
        {
            get { return this._mode; }
            set { this._mode = value; }
        }

        public float TimeInterval
        {
            get { return this._timeInterval; }
            set { this._timeInterval = value; }
        }

        public OsciSamplingRate SamplingRate
        {
            get { return this._samplingRate; }
            set { this._samplingRate = value; }
        }

        public OsciTriggerMode TriggerMode
        {
            get { return this._triggerMode; }
            set { this._triggerMode = value; }
        }

        /// <summary>
        /// The setter accepts null, so the non-null state set by the constructor lasts only until a
        /// caller replaces this object.
        /// </summary>
        public OsciTriggerOpts TriggerOpts
        {
            get { return this._triggerOpts; }
            set { this._triggerOpts = value; }
        }
    }
}
