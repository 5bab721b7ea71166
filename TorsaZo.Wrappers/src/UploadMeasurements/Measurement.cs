using System;
using TorsaZo.Core;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.UploadMeasurements;

namespace TorsaZo.Wrappers.UploadMeasurements
{
    /// <summary>
    /// A measurement stored on a BC-600 as listed by the upload manager: the device's index and
    /// time span, the user's target (network, test location) and the chosen action.
    /// </summary>
    public class Measurement : IMeasurement
    {
        private string m_projectName;

        public DateTime Begin { get; set; }

        public DateTime End { get; set; }

        /// <summary>
        /// Duration as shown in the list, "hh:mm:ss"; empty while the measurement still runs.
        /// </summary>
        public string Duration { get; set; }

        public MeasurementActionType Action { get; set; }

        public string Name { get; set; }

        public Network Network { get; set; }

        /// <summary>
        /// The project name set by the user, else the one of the network's project.
        /// </summary>
        public string ProjectName
        {
            get
            {
                if (m_projectName != null)
                {
                    return m_projectName;
                }
                return Network != null && Network.ParentProject != null ? Network.ParentProject.Name : string.Empty;
            }
            set { m_projectName = value; }
        }

        public MeasurementStatus Status { get; set; }

        public MeasurementType Type { get; set; }

        /// <summary>
        /// Index of the measurement in the device's memory.
        /// </summary>
        public ushort Index { get; set; }

        /// <summary>
        /// The recorder's result code when the upload failed.
        /// </summary>
        public int RecResultErrorCode { get; set; }

        /// <summary>
        /// File name the upload writes into the network's trends or cables folder: name and
        /// start time, with the logger's file extension.
        /// </summary>
        public string UploadFileName
        {
            get
            {
                string extension = Type == MeasurementType.Trend ? ".qlg" : Type == MeasurementType.Cable ? ".cpb" : string.Empty;
                return string.Format("{0}_{1:yyyyMMdd_HHmmss}{2}", Name, Begin, extension).Replace(' ', '_');
            }
        }

        public MeasuringPointInformation TestLocation { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// The same stored measurement: type, index and time span.
        /// </summary>
        public override bool Equals(object obj)
        {
            Measurement other = obj as Measurement;
            return other != null && other.Type == Type && other.Index == Index && other.Begin == Begin && other.End == End;
        }

        public override int GetHashCode()
        {
            return Index ^ Begin.GetHashCode();
        }
    }
}
