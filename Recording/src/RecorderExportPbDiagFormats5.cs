/*
 * Settings and status codes. Sampling-rate index 0 is 384 MHz and each step halves the rate, so
 * index 8 gives 384 / 2^8 = 1.5 MHz, while -1 asks for an automatic choice.
 */
namespace Recording
{
	// E_OsciMode
	public enum E_OsciMode
	{
		eOM_1Chan = 0,
		eOM_2Chan = 1,
		eOM_Test1 = 2,
		eOM_Test2 = 3
	}

	// E_OsciSamplingRate
	public enum E_OsciSamplingRate
	{
		eSR_Auto = -1,
		eSR_384MHz = 0,
		eSR_192MHz = 1,
		eSR_96MHz = 2,
		eSR_48MHz = 3,
		eSR_24MHz = 4,
		eSR_12MHz = 5,
		eSR_6MHz = 6,
		eSR_3MHz = 7,
		eSR_1_5MHz = 8,
		eSR_750KHz = 9,
		eSR_375KHz = 10,
		eSR_187KHz = 11,
		eSR_93KHz = 12,
		eSR_46KHz = 13,
		eSR_23KHz = 14,
		eSR_11KHz = 15
	}

	// E_OsciTriggerMode
	public enum E_OsciTriggerMode
	{
		eOTM_None = 0,
		eOTM_Address = 1,
		eOTM_Voltage = 2,
		eOTM_ErrFrame = 3,
		eOTM_Pulse = 4,
		eOTM_External = 5
	}

	// E_Polarity
	public enum E_Polarity : byte
	{
		ePOL_Unknown = 0,
		ePOL_Normal = 1,
		ePOL_Reversed = 2
	}

	// E_SAActionStatus
	public enum E_SAActionStatus
	{
		/// <summary>
		/// Negative values are Stopped and Error, so status &lt; 0 separates them from the sequence
		/// 0 (Init) to 5 (Finished).
		/// </summary>
		eSAS_Error = -2,
		eSAS_Stopped = -1,
		eSAS_Init = 0,
		eSAS_UploadingData = 1,
		eSAS_TransformingData = 2,
		eSAS_UploadingFrames = 3,
		eSAS_Saving = 4,
		eSAS_Finished = 5
	}

	// E_SAMeasType
	public enum E_SAMeasType
	{
		/// <summary>
		/// Types sit in the high nibble (0x10, 0x20, 0x30), and 0 means no data.
		/// </summary>
		eSAMT_NoData = 0x00,
		eSAMT_Trend = 0x10,
		eSAMT_Quick = 0x20,
		eSAMT_Cable = 0x30
	}
}
