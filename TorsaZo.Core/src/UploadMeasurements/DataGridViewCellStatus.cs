/*
 * An image grid cell that shows a measurement status as an icon. When the grid asks for the
 * formatted value, the status comes from the cell value if it is a MeasurementStatus or an Int32.
 * Otherwise it comes from the owning DataGridViewColumnStatus's DefaultStatus, or is the Empty
 * status when the column is of another type. The status then selects one bitmap resource, centred
 * in the cell, and any status without a matching case, Empty included, yields no image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TorsaZo.Core.UploadMeasurements
{
    public class DataGridViewCellStatus : DataGridViewImageCell
    {
        public DataGridViewCellStatus()
            : base()
        {
            // Normal layout draws the icon at its own size instead of stretching it to the cell.
            ImageLayout = DataGridViewImageCellLayout.Normal;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            Bitmap imageResource = null;
            MeasurementStatus defaultValue = MeasurementStatus.UplMeasDlgMeasurementStatusEmpty;
            DataGridViewColumnStatus column = OwningColumn as DataGridViewColumnStatus;

            if (column != null) { defaultValue = column.DefaultStatus; }
            // An Int32 is cast to the enum too; an integer that matches no case falls through and
            // yields no image.
            if (value is MeasurementStatus || value is Int32) { defaultValue = (MeasurementStatus)value; }

            switch (defaultValue)
            {
                // Both error statuses share the same error icon.
                case MeasurementStatus.UplMeasDlgMeasurementStatusError:
                case MeasurementStatus.UplMeasDlgMeasurementStatusErrorMissingData:
                    imageResource = TorsaZo.Resources.Images.MeasStatusError;
                    break;
                case MeasurementStatus.UplMeasDlgMeasurementStatusSaving:
                    imageResource = TorsaZo.Resources.Images.MeasStatusSaving;
                    break;
                case MeasurementStatus.UplMeasDlgMeasurementStatusFinished:
                    imageResource = TorsaZo.Resources.Images.MeasStatusFinished;
                    break;
                case MeasurementStatus.UplMeasDlgMeasurementStatusDeleted:
                    imageResource = TorsaZo.Resources.Images.MeasStatusDeleted;
                    break;
                case MeasurementStatus.UplMeasDlgMeasurementStatusStopped:
                    imageResource = TorsaZo.Resources.Images.MeasStatuStopped;
                    break;
                // Every in-progress status shares the hourglass icon.
                case MeasurementStatus.UplMeasDlgMeasurementStatusInit:
                case MeasurementStatus.UplMeasDlgMeasurementStatusUploadingData:
                case MeasurementStatus.UplMeasDlgMeasurementStatusTransformingData:
                case MeasurementStatus.UplMeasDlgMeasurementStatusUploadingFrames:
                case MeasurementStatus.UplMeasDlgMeasurementStatusStarted:
                    imageResource = TorsaZo.Resources.Images.Hourglass;
                    break;
                case MeasurementStatus.UplMeasDlgMeasurementStatusCorrupted:
                    imageResource = TorsaZo.Resources.Images.Exclamation;
                    break;
            }

            // The alignment is set on the style passed by reference, so the grid centres the
            // returned image when it paints.
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            return imageResource;
        }
    }
}
