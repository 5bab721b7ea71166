/*
 * Ordered list of per-station measurement flags for one measuring point, which
 * MeasuringPointInformation scans to derive its status values. Flags are only ever appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Core.Recorder
{
    /// <summary>
    ///   Class for existed recorder measurements
    /// </summary>
    public class PBT3TakenMeasurements : IComparable<PBT3TakenMeasurements>
    {
        List<PBT3MeasurementFlags> pbt3MeasurementFlags = new List<PBT3MeasurementFlags>();

        public PBT3MeasurementFlags[] FlagsArray
        {
            get
            {
                // Returns a new array on every call, so changing the array does not change the
                // stored flags.
                return pbt3MeasurementFlags.ToArray();
            }
        }

        public void AddMeasurementFlags(PBT3MeasurementFlags measurementFlag)
        {
            // Duplicates are kept.
            pbt3MeasurementFlags.Add(measurementFlag);
        }

        /// <summary>
        ///   Compares this measurement <paramref name="other"/>.
        /// </summary>
        public int CompareTo(PBT3TakenMeasurements other)
        {
            // Equal only when both lists have the same length and match position by position: two
            // empty lists give 0, while [A, B] against [B, A] gives 1.
            if (FlagsArray.Length == other.FlagsArray.Length)
            {
                int result = 0;
                for (int i = 0; i < FlagsArray.Length; i++)
                {
                    PBT3MeasurementFlags m1 = FlagsArray[i];
                    PBT3MeasurementFlags m2 = other.FlagsArray[i];

                    if (m1.CompareTo(m2) != 0)
                    {
                        result = 1;//isn't equal
                        break;
                    }
                }
                return result;
            }

            return 1; //not equal
        }
    }
}
