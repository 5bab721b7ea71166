using System;
using System.Collections.Generic;
using System.ComponentModel;
using TorsaZo.Core.Recorder;

namespace TorsaZo.Core.UploadMeasurements
{
	/// <summary>
	/// The type of actions for the measurements list
	/// </summary>
	[FlagsAttribute()]
	public enum MeasurementActionType
	{
		None = 0,
		Import = 0x01,
		Delete = 0x02,
		ImportDelete = (Import | Delete),
	}

	/// <summary>
	/// All measurements must be of the same type!
	/// </summary>
	public enum MeasurementType
	{
		NoData = 0x00,
		Trend = 0x10,
		Quick = 0x20,
		Cable = 0x30,
	}

    /// <summary>
    /// Negative values are end or error states, 0 to 7 are the normal progress order, and 8 and 9
    /// are later failure states.
    /// </summary>
    public enum MeasurementStatus
    {
        UplMeasDlgMeasurementStatusEmpty                 = -3,
        UplMeasDlgMeasurementStatusError                 = -2,
        UplMeasDlgMeasurementStatusStopped               = -1,
        UplMeasDlgMeasurementStatusInit                  = 0,
        UplMeasDlgMeasurementStatusUploadingData         = 1,
        UplMeasDlgMeasurementStatusTransformingData      = 2,
        UplMeasDlgMeasurementStatusUploadingFrames       = 3,
        UplMeasDlgMeasurementStatusSaving                = 4,
        UplMeasDlgMeasurementStatusFinished              = 5,
        UplMeasDlgMeasurementStatusDeleted               = 6,
        UplMeasDlgMeasurementStatusStarted               = 7,
        UplMeasDlgMeasurementStatusCorrupted             = 8,
        UplMeasDlgMeasurementStatusErrorMissingData      = 9
    }

	public interface IUploadMeasurementViewModel<T>
	{
		List<T> Measurements { get; }
		string SerialNumber { get; }
		string ActiveDevice { get; }

		Tool Tool { get; }

		int DeletedMeasCount { get; }
		int ImportedMeasCount { get; }

        void StartUpload(BackgroundWorker worker, DoWorkEventArgs e);
        void StopUpload();

        bool AreUploadChoicesValid();
        
        /// <summary>
        /// determine if all selected and not empty measurements are valid for import
        /// </summary>
        int AllMeasurementsValid();

        /// <summary>
        /// determine if at least one from the selected measurements is not empty 
        /// </summary>
        bool IsAnyMeasurementSelected();
	}
}
