/*
 * Orders stations by their nullable Address and puts stations without an address before all
 * stations that have one.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Core.Recorder;

namespace TorsaZo.ToolBC600.Viewers
{
    public class StationAddressComparer : IComparer<StationInformation>
    {
        #region IComparer<StationInfo> Members

        public int Compare(StationInformation station1, StationInformation station2)
        {
            // Two stations without an address compare as equal.
            if (!station1.Address.HasValue)
            {
                if (!station2.Address.HasValue)
                {
                    return 0;
                }
                return -1;
            }
            if (!station2.Address.HasValue)
            {
                return 1;
            }
            // When both addresses are present, the order follows the address values.
            return station1.Address.Value.CompareTo(station2.Address.Value);
        }

        #endregion
    }
}
