/*
 * Fixes the generic upload measurements form to the BC700Measurement type, without adding any
 * members of its own.
 */
using System.Windows.Forms;
using TorsaZo.Core.UploadMeasurements;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.UploadMeasurements;

namespace TorsaZo.ToolBC700.UploadMeasurements
{
    public class CustomUploadMeasurementsForm : UploadMeasurementsForm<BC700Measurement>
    {
        // ###########################################################################################
        protected CustomUploadMeasurementsForm()
        {

        }

        /// <summary>
        /// Passes the view model on to the generic base form unchanged.
        /// </summary>
        public CustomUploadMeasurementsForm(IUploadMeasurementViewModel<BC700Measurement> importViewModel)
            : base(importViewModel)
        {

        }
    }
}
