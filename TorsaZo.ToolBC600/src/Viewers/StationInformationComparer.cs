/*
 * Compares grid rows by the Distance of the StationInformation bound to each row, so a
 * DataGridView can sort by distance in either direction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.ToolBC600.Viewers;

namespace TorsaZo.ToolBC600.Viewers
{
    public class StationInformationComparer : IComparer
    {
        /// <summary>
        /// The field is static, so all instances share it: the most recently constructed comparer
        /// sets the direction for every one of them.
        /// </summary>
        private static int sortOrderModifier = 1;

        public StationInformationComparer(SortOrder sortOrder)
        {
            // SortOrder.None leaves the previous direction unchanged.
            if (sortOrder == SortOrder.Descending)
            {
                sortOrderModifier = -1;
            }
            else if (sortOrder == SortOrder.Ascending)
            {
                sortOrderModifier = 1;
            }
        }

        #region IComparer Members

        public int Compare(Object row1, Object row2)
        {
            // Arguments that are not both rows compare as equal.
            if (row1 is DataGridViewRow && row2 is DataGridViewRow)
            {
                StationInformation station1 = ((DataGridViewRow)row1).DataBoundItem as StationInformation;
                StationInformation station2 = ((DataGridViewRow)row2).DataBoundItem as StationInformation;

                // Multiplying by -1 reverses the order for descending sorts; for example,
                // distances 3 and 5 compare negative when ascending and positive when descending.
                return sortOrderModifier * (station1.Distance).CompareTo(station2.Distance);

            }
            return 0;
        }

        #endregion
    }
}
