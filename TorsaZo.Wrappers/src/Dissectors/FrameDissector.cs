/*
 * Converts a captured trace buffer into a DisplayFrame and decides how that frame is broken down
 * for display. The static TranslateTFrame decodes the header pattern into frame format,
 * request/response primitive, FDL and DP service names and protocol level. It also splits the raw
 * addresses into address and SAP bytes and copies the payload. The constructor reads those decoded
 * fields to pick its inner dissectors, so a frame must be translated before a dissector is built
 * for it. The remaining helpers render the payload as hex text and estimate the frame's length on
 * the bus from its format and baud rate.
 */
using System;
using System.Text;
using Recording;
using TorsaZo.Wrappers.Dissectors.Diagnose;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.TreeObjects;

namespace TorsaZo.Wrappers.Dissectors
{
    internal class FrameDissector : Dissector
    {
        /// <summary>
        /// Shared by every TranslateTFrame call and cleared before each payload rendering, so text
        /// from an earlier frame never carries into the next.
        /// </summary>
        protected static StringBuilder staDataStringBuilder = new StringBuilder();

        /// <summary>
        /// Inner dissectors are registered in a fixed order: time, error, frame type, FDL service,
        /// then at most one SAP-specific dissector chosen from the decoded frame. Token frames stop
        /// after the FDL service dissector.
        /// </summary>
        public FrameDissector(DisplayFrame displayFrame)
            : base(displayFrame)
        {
            m_innerDissectors.Add(new TimeDissector(displayFrame)); // TreeIndex 1
            m_innerDissectors.Add(new ErrorDissector(displayFrame)); // TreeIndex 2

            // Frame type 
            m_innerDissectors.Add(new FrameTypeDissector(displayFrame));

            m_innerDissectors.Add(new ServiceFDLDissector(displayFrame)); // Call after FrameType

            if (m_displayFrame.FrameFormat != FrameFormat.TOKEN)
            {
                // Request telegrams are evaluated on the dsap address
                // Responses on the ssap address
                byte sapAddress = m_displayFrame.IsRequestTelegram ?
                    m_displayFrame.DSAP : m_displayFrame.SSAP;

                // Any SAP not matched by a case below falls to the generic DP service dissector.
                if (IsDPV0Node)  // Expect Dp-V0 Telegram
                {
                    switch (sapAddress)
                    {
                        case DissectorConstants.VAL_DPV0_MS_DSAP_CHK_CONFIG: // Configuration
                            m_innerDissectors.Add(new ConfigurationDissector(m_displayFrame));
                            break;
                        case DissectorConstants.VAL_DPV0_MS_DSAP_DIAGNOSIS: // Diagnosis
                            if (m_displayFrame.RawData.Length > 0)  // Data only for master > slave
                            {
                                m_innerDissectors.Add(new DiagnosisDisector(m_displayFrame));
                            }
                            break;
                        case DissectorConstants.VAL_DPV0_MS_DSAP_SET_PARAM: // Parameters
                            m_innerDissectors.Add(new ParametersDissector(m_displayFrame));
                            break;
                        // This literal SAP value shares C2Dissector with the non-V0 DP branch
                        // below.
                        case 55: // Clock
                            m_innerDissectors.Add(new C2Dissector(m_displayFrame));
                            break;
                        default:
                            m_innerDissectors.Add(new ServiceDPDissector(m_displayFrame));
                            break;
                    }
                }
                else if (m_displayFrame.Protocol == ProtocolLevel.DP)
                {
                    // Frames outside DP-V0 that TranslateTFrame raised to DP level go straight to
                    // C2Dissector; FDL-level frames get no SAP dissector at all.
                    m_innerDissectors.Add(new C2Dissector(m_displayFrame));
                }
            }
        }

        /// <summary>
        /// Yields only a bare node keyed as the frame, with no separator or value; the detail comes
        /// from the inner dissectors registered in the constructor.
        /// </summary>
        protected override TreeNodeInfo InternalDissect()
        {
            return new TreeNodeInfo(FRAME_NODE_KEYS.FNK_FRAME);
        }

        //Convert all Data into a GridView-readable Dataformat
        internal string GetDataFormattedOnRows()
        {
            // Lays the payload out 16 bytes per row, each row prefixed by its starting offset in
            // hex. For example, 20 bytes give a row starting "00H:  01" and a second row "10H: "
            // holding bytes 16 to 19. A null or empty payload yields an empty string.
            if (m_displayFrame.RawData != null && m_displayFrame.RawData.Length > 0)
            {
                StringBuilder sb = new StringBuilder();
                int mod = 16;
                for (int i = 0; i < m_displayFrame.RawData.Length; i++)
                {
                    if ((i % mod) == 0)
                    {
                        // Skips the line break before the first row so the text does not start
                        // with an empty line.
                        if (i > 0)
                        {
                            sb.Append(Environment.NewLine);
                        }
                        sb.Append(i.ToString("X2"));
                        sb.Append("H: ");
                    }

                    sb.Append(" ");
                    sb.Append(m_displayFrame.RawData[i].ToString("X2"));
                }
                return sb.ToString();
            }
            else
                return "";
        }

        //Convert all Data into a String-Format
        internal string GetDataForPrint()
        {
            // Produces the same space-prefixed uppercase hex as Data, but computed from RawData on
            // each call.
            if ((this.m_displayFrame.RawData.Length > 0))
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < this.m_displayFrame.RawData.Length; i++)
                {
                    sb.Append(" ");
                    sb.Append(this.m_displayFrame.RawData[i].ToString("X2"));
                }
                return sb.ToString();
            } 
            else
                return "";
        }

        public static DisplayFrame TranslateTFrame(CTraceFrameBuffer frame)
        {
            DisplayFrame displayFrame = new DisplayFrame();
            displayFrame.TFrameCopy = frame;

            displayFrame.FrameId = frame.Header.FrameId;
            displayFrame.FrameNumber = frame.Header.FrameNumber;
            // Combines seconds and nanoseconds into one nanosecond count; for example, 2 s and 500
            // ns give 2000000500.
            displayFrame.TimeStampTotalNanoSeconds =
                frame.Header.TimeStampSeconds * 1000000000ul + frame.Header.TimeStampNanoSeconds;

            // FDL level and an empty primitive are defaults that the format switch below may
            // overwrite.
            displayFrame.Protocol = ProtocolLevel.FDL;
            displayFrame.Primitive = "";
            displayFrame.ErrorCode = frame.Header.ErrorCode;
            displayFrame.ServicePattern = frame.Header.Pattern.ServiceType2;
            displayFrame.FrameFormat = (FrameFormat)frame.Header.Pattern.ServiceType3;

            switch (displayFrame.FrameFormat)
            {
                case FrameFormat.SD1:
                    displayFrame.FrameFormat = FrameFormat.SD1;
                    displayFrame.ServiceNameFDL = displayFrame.ServiceName = FrameFormat.SD1.ToString();
                    displayFrame.Primitive = "Request";
                    break;

                case FrameFormat.TOKEN:
                    displayFrame.FrameFormat = FrameFormat.TOKEN;
                    displayFrame.ServiceNameFDL = FrameFormat.TOKEN.ToString();
                    displayFrame.Primitive = "Response";

                    // Only defined DP service values get a name; any other value leaves
                    // ServiceName empty.
                    if (Enum.IsDefined(typeof(PBWrapper.T_DP_SERVICE_TYPE), frame.Header.Pattern.ServiceType1))
                    {
                        displayFrame.ServiceName = ((PBWrapper.T_DP_SERVICE_TYPE)frame.Header.Pattern.ServiceType1).ToString();
                    }
                    else
                    {
                        displayFrame.ServiceName = string.Empty;
                    }
                    break;

                default:
                    // Both service bytes are masked, and ServiceType4 decides the primitive. Below
                    // 12, the frame is a Request named from ServiceType2; otherwise it is a
                    // Response named from ServiceType4. For example, a masked ServiceType4 of 13
                    // yields Response with service 13.
                    byte serviceType = (byte)(frame.Header.Pattern.ServiceType2 & DissectorConstants.FDL_SERVICE_MASK);
                    byte serviceType4 = (byte)(frame.Header.Pattern.ServiceType4 & DissectorConstants.FDL_SERVICE_MASK);

                    if (serviceType4 < 12)
                    {
                        displayFrame.Primitive = "Request";
                    }
                    else
                    {
                        displayFrame.Primitive = "Response";
                        serviceType = serviceType4;
                    }

                    if (Enum.IsDefined(typeof(PBWrapper.T_FDL_SERVICE_TYPE), serviceType))
                    {
                        displayFrame.ServiceNameFDL = ((PBWrapper.T_FDL_SERVICE_TYPE)serviceType).ToString();
                    }
                    else
                    {
                        displayFrame.ServiceNameFDL = string.Empty;
                    }

                    // SD2 and SD3 frames, and SC frames whose service is 10 or 9, are raised to DP
                    // level and named from ServiceType1. A ServiceType1 of 255 drops them back to
                    // FDL. All other frames reuse the FDL name.
                    if ((displayFrame.FrameFormat == FrameFormat.SD2
                        || displayFrame.FrameFormat == FrameFormat.SD3)
                        || ((displayFrame.FrameFormat == FrameFormat.SC)
                        && (serviceType == 10 || serviceType == 9)))
                    {
                        displayFrame.Protocol = ProtocolLevel.DP;
                        byte serviceTyp1Value = frame.Header.Pattern.ServiceType1;

                        if (Enum.IsDefined(typeof(PBWrapper.T_DP_SERVICE_TYPE), serviceTyp1Value))
                        {
                            displayFrame.ServiceName = ((PBWrapper.T_DP_SERVICE_TYPE)serviceTyp1Value).ToString();
                        }
                        if (serviceTyp1Value == 255)
                        {
                            displayFrame.Protocol = ProtocolLevel.FDL;
                        }
                    }
                    else
                    {
                        displayFrame.ServiceName = displayFrame.ServiceNameFDL;
                    }
                    break;
            }

            // ServiceName can still be null here when the DP branch found no defined ServiceType1
            // name; in that case the FDL name is used.
            if (displayFrame.ServiceName == null)
            {
                displayFrame.ServiceName = displayFrame.ServiceNameFDL;
            }  

            displayFrame.RawSourceAddress = frame.Header.SourceAddress;
            displayFrame.RawDestinationAddress = frame.Header.DestinationAddress;

            // Byte 1 of each raw address becomes the SAP. BitConverter follows machine byte order,
            // so on a little-endian host byte 0 is the low byte and byte 1 the next.
            byte[] sourceAddress = BitConverter.GetBytes(frame.Header.SourceAddress);
            byte[] destinationAddress = BitConverter.GetBytes(frame.Header.DestinationAddress);
            displayFrame.SSAP = sourceAddress[1];
            displayFrame.DSAP = destinationAddress[1];
            // Only the source SAP decides the format for both addresses. When it is not 0xff, each
            // address prints as "address.SAP"; for example, raw 0x0302 gives "2.3" on a
            // little-endian host. Otherwise only byte 0 is shown.
            if (sourceAddress[1] != 0xff)
            {
                displayFrame.SourceAddress = string.Format("{0}.{1}", sourceAddress[0], sourceAddress[1]);
                displayFrame.DestinationAddress = string.Format("{0}.{1}", destinationAddress[0], destinationAddress[1]);
            }
            else
            {
                displayFrame.SourceAddress = sourceAddress[0].ToString();
                displayFrame.DestinationAddress = destinationAddress[0].ToString();
            }

            // A header length larger than the captured buffer is treated as no payload. The header
            // itself is rewritten to 0, so RawData comes out empty.
            if (frame.Header.DataLength > (frame.Data.Length))
            {
                frame.Header.DataLength = 0;
            }
            displayFrame.RawData = new byte[frame.Header.DataLength];
            for (int j = 0; j < frame.Header.DataLength; j++)
            {
                displayFrame.RawData[j] = frame.Data[j];
            }

            staDataStringBuilder.Length = 0;

            foreach (byte b in displayFrame.RawData)
            {
                staDataStringBuilder.Append(string.Format(" {0:x2}", b));
            }
            // Formats in lowercase and then uppercases the whole string; for example, {0x0A, 0xFF}
            // gives " 0A FF".
            displayFrame.Data = staDataStringBuilder.ToString().ToUpper();

            return displayFrame;
        }

        /// <summary>
        /// Adds a fixed per-format overhead to the payload length, using a separate table when
        /// baudRate equals the PA entry of PBWrapper.Baudrate. SD2 counts 2 fewer bytes when either
        /// raw address is 0xff00 or above. For example, at a non-PA rate, an SD2 frame with 4 data
        /// bytes and lower addresses gives 4 + 9 + 2 = 15. A format not listed returns the bare
        /// payload length.
        /// </summary>
        public static int GetFrameBusLength(long baudRate, DisplayFrame displayFrame)
        {
            if (baudRate == (long)PBWrapper.Baudrate[PBWrapper.PROFIBUS_BAUDRATE_ARRAY_INDEX_PA])
            {
                switch (displayFrame.FrameFormat)
                {
                    case FrameFormat.SC: // 1 STX + 6 Fields +1 SC + 1 End = 9 + 1 Stopbit
                        return displayFrame.RawData.Length + 10;
                    case FrameFormat.SD2:
                        if ((displayFrame.RawDestinationAddress >= 0xff00)
                            || (displayFrame.RawSourceAddress >= 0xff00))
                            return displayFrame.RawData.Length + 13;
                        else
                            return displayFrame.RawData.Length + 13 + 2;
                    case FrameFormat.SD3:  // 1 STX + 6 Fields +1 SC + 1 End = 9 + 1 Stopbit
                        return displayFrame.RawData.Length + 10;
                    case FrameFormat.SD1:  // 1 STX + 6 Fields +1 SC + 1 End = 9 + 0 Stopbit
                        return displayFrame.RawData.Length + 9;
                    case FrameFormat.TOKEN:
                        return displayFrame.RawData.Length + 7;
                }
            }
            else
            {
                switch (displayFrame.FrameFormat)
                {
                    case FrameFormat.SC:
                        return displayFrame.RawData.Length + 6;
                    case FrameFormat.SD2:
                        if ((displayFrame.RawDestinationAddress >= 0xff00)
                            || (displayFrame.RawSourceAddress >= 0xff00))
                            return displayFrame.RawData.Length + 9;
                        else
                            return displayFrame.RawData.Length + 9 + 2;
                    case FrameFormat.SD3:
                        return displayFrame.RawData.Length + 6;
                    case FrameFormat.SD1:
                        return displayFrame.RawData.Length + 3;
                    case FrameFormat.TOKEN:
                        return displayFrame.RawData.Length + 1;
                }
            }
            return displayFrame.RawData.Length;
        }

        #region Private Methods

        /// <summary>
        /// Tests the SAP on the master side of the exchange: the source SAP for requests and the
        /// destination SAP for responses. The MM and NIL cases instead require both SAPs to hold
        /// the same constant.
        /// </summary>
        private bool IsDPV0Node
        {
            get
            {
                return (m_displayFrame.IsRequestTelegram && m_displayFrame.SSAP == DissectorConstants.VAL_MS0_SAP)
                    || (!m_displayFrame.IsRequestTelegram && m_displayFrame.DSAP == DissectorConstants.VAL_MS0_SAP)
                    || (m_displayFrame.DSAP == DissectorConstants.VAL_MM_SAP && m_displayFrame.SSAP == DissectorConstants.VAL_MM_SAP)
                    || (m_displayFrame.DSAP == DissectorConstants.VAL_NIL_SAP && m_displayFrame.SSAP == DissectorConstants.VAL_NIL_SAP);
            }
        }

        #endregion
    }
}
