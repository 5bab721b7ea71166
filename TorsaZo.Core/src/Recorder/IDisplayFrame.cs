using System;
using TorsaZo.Core.Recorder.TreeObjects;

namespace TorsaZo.Core.Recorder
{
    /// <summary>
    /// Numeric codes for FDL service types; the values are contiguous from 0x01 to 0x14 with no
    /// zero member, so a default-initialised value matches no name.
    /// </summary>
    public enum FDL_SERVICE_TYPE
    {
        CLOCK_VALUE  = 0x01,
        TIME_EVENT   = 0x02,
        SDA_LOW      = 0x03,
        SDN_LOW      = 0x04,
        SDA_HIGH     = 0x05,
        SDN_HIGH     = 0x06,
        SRD_MULTICAST= 0x07,
        FDL_STATUS   = 0x08,
        SRD_LOW      = 0x09,
        SRD_HIGH     = 0x0A,
        REQUEST_IDENT= 0x0B,
        ACK_OK       = 0x0C,
        DL           = 0x0D,
        DH           = 0x0E,
        ACK_NEG_UE   = 0x0F,
        ACK_NEG_RR   = 0x10,
        ACK_NEG_RS   = 0x11,
        NR           = 0x12,
        RDL          = 0x13,
        RDH          = 0x14,
    }


    /// <summary>
    /// SD2 starts at 0x01 and the rest count up implicitly, so inserting a member in the middle
    /// shifts every later value.
    /// </summary>
    public enum FrameFormat
    {
        SD2 = 0x01,
        TOKEN,
        SC,
        SD1,
        SD3,
        CUSTOM,
    }

    public interface IConnectionDateTime
    {
        string StartDateTime { get; }
        string StopDateTime { get; }
    }

    /// <summary>
    /// One recorded bus frame as shown in the trace view; the flags below are read-only, while
    /// identity, data and time stamp are settable.
    /// </summary>
    public interface IDisplayFrame
    {
        UInt32 FrameId { get; set; }
        UInt32 FrameNumber { get; set; }
        string Address { get; }
        string Data { get; set; }
        string DataFormattedOnRows { get; }
        string DataForPrint { get; }
        string Primitive { get; set; }
        /// <summary>
        /// Total time stamp in nanoseconds; FindFramePositionByTime takes the same unit.
        /// </summary>
        UInt64 TimeStampTotalNanoSeconds { get; set; }
        ProtocolLevel Protocol { get; set; }
        FrameFormat FrameFormat { get; set; }
        TreeNodeInfo AdditionalInformationRoot { get; }
        TreeNodeInfo HexadecimalInformationRoot { get; }

		/// <summary>
		/// Error frame flag, is true if the corresponding frame is marked as error frame
		/// </summary>
		bool IsErrorFrame { get; }
		/// <summary>
		/// Start trigger frame flag, is true if the corresponding frame is marked as trigger frame that starts the trace session
		/// </summary>
		bool IsStartTriggerFrame { get; }
		/// <summary>
		/// Stop trigger frame flag, is true if the corresponding frame is marked as trigger frame that stops the trace session
		/// </summary>
        bool IsStopTriggerFrame { get; }

        /// <summary>
        /// Repetition frame flag, is true if the same frame is sent twice in a row
        /// </summary>
        bool IsRepetitionFrame { get; }

        IRecorderChannel RecorderChannel { get; set; }

        /// <summary>
        /// Takes the baud rate as a long, so any caller passing a uint baud rate widens it without
        /// loss.
        /// </summary>
        int GetBusLength(long baudRate);
        string GetServiceName(bool isOnlyFDL);
    }
}
