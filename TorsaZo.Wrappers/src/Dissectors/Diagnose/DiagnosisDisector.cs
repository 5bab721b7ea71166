/*
 * Turns a captured slave diagnosis frame into a tree of translatable nodes for display.
 * InternalDissect splits the raw bytes into a six-byte header and the extended diagnostic bytes,
 * and SetDiagnosisData stores them in fields and loads the matching GSD slave entry. DissectCustom
 * then emits the standard station-status nodes and picks a parser from the ident number: two ident
 * numbers get a fixed-layout parser, and every other device gets a walk over self-describing
 * sections. The section parsers all read the shared m_pdu buffer by absolute index. ParsePALink
 * also overwrites the status, ident and GSD fields partway through, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PARSEGSDLib;

namespace TorsaZo.Wrappers.Dissectors.Diagnose
{
    using TorsaZo.Core.Recorder.TreeObjects;
    using TorsaZo.Utils.Helpers;
    using TorsaZo.Wrappers.Recorder;
    using Recording;

    internal class DiagnosisDisector : Dissector
    {
        /// <summary>
        /// Built big-endian from the two ident bytes. Zero marks the whole record as invalid and
        /// skips the GSD lookup.
        /// </summary>
        private uint m_identNo;
        /// <summary>
        /// When true, extended sections whose top two header bits are zero are always parsed as
        /// DPV1 blocks.
        /// </summary>
        private bool m_isDpv1;
        /// <summary>
        /// Set only when a GSD slave entry was found. ParseUserData checks it to decide between
        /// GSD-driven decoding and a prompt to import a GSD.
        /// </summary>
        private bool m_isGSDAvailable;
        private bool m_isValidDiagData;
        /// <summary>
        /// The value 255 is shown as "no master"; any other value is shown as the master's address.
        /// </summary>
        private byte m_masterAddress;
        /// <summary>
        /// Extended diagnostic bytes that follow the six-byte header. Every section parser indexes
        /// into this array directly.
        /// </summary>
        private byte[] m_pdu;
        /// <summary>
        /// The number of bytes in m_pdu that the parsers may read. It is zeroed when the declared
        /// length exceeds the array.
        /// </summary>
        private int m_pduLength;
        private IDP_Slave3 m_slave3;
        /// <summary>
        /// Each status byte is tested bit by bit in ParseStandardDiag. Only the top bit of
        /// m_status3 is used.
        /// </summary>
        private byte m_status1;
        private byte m_status2;
        private byte m_status3;
        /// <summary>
        /// Remembers the kind of the last section parsed. Consecutive channel sections check it so
        /// that the channel heading appears only once. It is never reset, so it carries across
        /// sections and across calls.
        /// </summary>
        private DiagnoseType m_diagType = DiagnoseType.none;

        public DiagnosisDisector()
        {
        }

        public DiagnosisDisector(DisplayFrame displayFrame)
            : base(displayFrame)
        {
        }

        /// <summary>
        /// Tags the kind of extended section most recently handled by ParseNextSection.
        /// </summary>
        public enum DiagnoseType { none = 0, device = 1, dpv1 = 2, ident = 3, channel = 4, revision = 5 };

        public void SetDiagnosisData(CDiagGetSlaveDiagData lastDiagData, ushort lastDiagDataLength)
        {
            // The six header bytes are status 1 to 3, the master address and the two ident bytes.
            // The extended data length is the total length minus this header.
            uint position = 6;

            // save a copy of the extended diagnositcs, for parsing later
            m_status1 = lastDiagData.StationStatus1;
            m_status2 = lastDiagData.StationStatus2;
            m_status3 = lastDiagData.StationStatus3;
            m_masterAddress = lastDiagData.MasterAddress;
            // The high byte is multiplied by 256 and the low byte added, e.g. 0x01, 0x02 gives
            // 258.
            m_identNo = ((uint)(lastDiagData.IdentNumberHighByte) * 256) + (uint)(lastDiagData.IdentNumberLowByte);
            m_isValidDiagData = m_identNo != 0;
            m_pdu = lastDiagData.ExtDiagData;
            // The header is subtracted only when the total is longer than six. For example, a
            // 10-byte record gives 4, while a 6-byte record keeps 6; that record has an empty
            // ExtDiagData, so the check below then resets the count to 0.
            m_pduLength = lastDiagDataLength > Convert.ToUInt16(position) ? lastDiagDataLength - Convert.ToUInt16(position) : lastDiagDataLength;

            // Guards every later read: no parser may read past the real array, even when the
            // stated length is larger.
            if (m_pduLength > m_pdu.Length)
            {
                m_pduLength = 0;
            }

            // When the ident is zero or the cache lookup returns null, m_slave3, m_isGSDAvailable
            // and m_isDpv1 keep whatever values they held before this call.
            if (m_identNo != 0)
            {
                // Load slave infos of GSD-Cache
                m_slave3 = GsdCache.GetSlaveInfo<IDP_Slave3>(m_identNo);

                if (m_slave3 != null)
                {
                    m_isGSDAvailable = true;
                    m_isDpv1 = m_slave3.IsDPV1Slave;
                }
            }
        }

        /// <summary>
        /// Builds the node list for the current fields. If the ident was zero, the result is a
        /// single "no diagnosis info" node. Otherwise the standard status nodes come first, then
        /// the device-specific extended nodes chosen by ident number.
        /// </summary>
        public List<TreeNodeInfo> DissectCustom()
        {
            List<TreeNodeInfo> nodes = new List<TreeNodeInfo>();

            if (m_isValidDiagData == false)
            {
                nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_NO_DIAG_INFO));
                return nodes;
            }

            nodes.AddRange(this.ParseStandardDiag());

            // Two ident numbers have fixed byte layouts with their own parsers. Every other device
            // goes through the generic section walk starting at byte 0.
            switch (m_identNo)
            {
                case 32850:
                    nodes.AddRange(this.ParsePALink());
                    break;
                case 32935:
                    nodes.AddRange(this.ParseDiagRepeater());
                    break;
                default:
                    {
                        nodes.AddRange(this.ParseExtendedDiag(0));
                        break;
                    }
            }

            return nodes;
        }

        /// <summary>
        /// Copies the first six raw bytes into the header fields and the rest into ExtDiagData,
        /// then passes on the full raw length. When RawData is null or shorter than six bytes,
        /// nothing is updated and the fields keep their previous values.
        /// </summary>
        void InitializeFromFrame()
        {
            if (m_displayFrame.RawData != null && m_displayFrame.RawData.Length >= 6)
            {
                CDiagGetSlaveDiagData ldiagData = new CDiagGetSlaveDiagData();
                ldiagData.StationStatus1 = m_displayFrame.RawData[0];
                ldiagData.StationStatus2 = m_displayFrame.RawData[1];
                ldiagData.StationStatus3 = m_displayFrame.RawData[2];
                ldiagData.MasterAddress = m_displayFrame.RawData[3];
                ldiagData.IdentNumberHighByte = m_displayFrame.RawData[4];
                ldiagData.IdentNumberLowByte = m_displayFrame.RawData[5];
                // The array size matches the number of bytes after the header. If the frame is
                // exactly six bytes long, the array is empty.
                ldiagData.ExtDiagData = new byte[m_displayFrame.RawData.Length - 6];

                for (int cb = 0; cb < m_displayFrame.RawData.Length - 6; cb++)
                {
                    ldiagData.ExtDiagData[cb] = m_displayFrame.RawData[cb + 6];
                }

                this.SetDiagnosisData(ldiagData, (ushort)m_displayFrame.RawData.Length);
            }
        }

        /// <summary>
        /// Emits the slave info from the GSD helper, then the master line, then one node per set
        /// status flag. The order of the checks, which mixes station status 1 and 2, is the order
        /// in which the nodes appear.
        /// </summary>
        List<TreeNodeInfo> ParseStandardDiag()
        {
            List<TreeNodeInfo> nodes = new List<TreeNodeInfo>();

            // Add Slave information (only available if GSD is available)
            nodes.AddRange(DissectorHelper.GetSlaveInfo(m_identNo));

            TreeNodeInfo masterNode = new TreeNodeInfo();
            // The master line's keys are either the "no master" key alone, or the master key, a
            // colon and the numeric address.
            if (m_masterAddress == 255)
            {
                masterNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_NO_MASTER);
            }
            else
            {
                masterNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_MASTER);
                masterNode.TranslationKeys.Add(":");
                masterNode.TranslationKeys.Add(m_masterAddress);
            }

            nodes.Add(masterNode);

            DIAGNOSIS_DIAG1_NODE_NAME diag = DIAGNOSIS_DIAG1_NODE_NAME.GSDK_NO_DEVICE;
            DIAGNOSIS_DIAG2_NODE_NAME diag2;

            // Each check casts the status byte to the flags enum and ANDs it with one flag. A node
            // is added only if that bit is set, so a status byte of 0 adds nothing.
            if ((((DIAGNOSIS_DIAG1_NODE_NAME)this.m_status1 & diag)) != 0) nodes.Add(new TreeNodeInfo(diag));
            diag = DIAGNOSIS_DIAG1_NODE_NAME.GSDK_NOT_READY;
            if ((((DIAGNOSIS_DIAG1_NODE_NAME)this.m_status1 & diag)) != 0) nodes.Add(new TreeNodeInfo(diag));
            diag = DIAGNOSIS_DIAG1_NODE_NAME.GSDK_NOT_SUPPORTED;
            if ((((DIAGNOSIS_DIAG1_NODE_NAME)this.m_status1 & diag)) != 0) nodes.Add(new TreeNodeInfo(diag));
            diag = DIAGNOSIS_DIAG1_NODE_NAME.GSDK_INVALID_RESPONSE;
            if ((((DIAGNOSIS_DIAG1_NODE_NAME)this.m_status1 & diag)) != 0) nodes.Add(new TreeNodeInfo(diag));
            diag = DIAGNOSIS_DIAG1_NODE_NAME.GSDK_CFG_FAULT;
            if ((((DIAGNOSIS_DIAG1_NODE_NAME)this.m_status1 & diag)) != 0) nodes.Add(new TreeNodeInfo(diag));
            diag = DIAGNOSIS_DIAG1_NODE_NAME.GSDK_PRM_FAULT;
            if ((((DIAGNOSIS_DIAG1_NODE_NAME)this.m_status1 & diag)) != 0) nodes.Add(new TreeNodeInfo(diag));

            diag2 = DIAGNOSIS_DIAG2_NODE_NAME.GSDK_PRM_REQURED;
            if ((((DIAGNOSIS_DIAG2_NODE_NAME)this.m_status2 & diag2)) != 0) nodes.Add(new TreeNodeInfo(diag2));
            diag = DIAGNOSIS_DIAG1_NODE_NAME.GSDK_MASTER_LOCK;
            if ((((DIAGNOSIS_DIAG1_NODE_NAME)this.m_status1 & diag)) != 0) nodes.Add(new TreeNodeInfo(diag));
            diag2 = DIAGNOSIS_DIAG2_NODE_NAME.GSDK_WD_ON;
            if ((((DIAGNOSIS_DIAG2_NODE_NAME)this.m_status2 & diag2)) != 0) nodes.Add(new TreeNodeInfo(diag2));
            diag2 = DIAGNOSIS_DIAG2_NODE_NAME.GSDK_FREEZE_MODE;
            if ((((DIAGNOSIS_DIAG2_NODE_NAME)this.m_status2 & diag2)) != 0) nodes.Add(new TreeNodeInfo(diag2));
            diag2 = DIAGNOSIS_DIAG2_NODE_NAME.GSDK_SYNC_MODE;
            if ((((DIAGNOSIS_DIAG2_NODE_NAME)this.m_status2 & diag2)) != 0) nodes.Add(new TreeNodeInfo(diag2));
            diag = DIAGNOSIS_DIAG1_NODE_NAME.GSDK_EXT_DIAG;
            if ((((DIAGNOSIS_DIAG1_NODE_NAME)this.m_status1 & diag)) != 0) nodes.Add(new TreeNodeInfo(diag));
            diag2 = DIAGNOSIS_DIAG2_NODE_NAME.GSDK_STATIC_DIAG;
            if ((((DIAGNOSIS_DIAG2_NODE_NAME)this.m_status2 & diag2)) != 0) nodes.Add(new TreeNodeInfo(diag2));

            // A value above 127 means the top bit of station status 3 is set. That bit adds the
            // "extended diagnosis overflow" node.
            if (m_status3 > 127)
            {
                nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_EXTENDED_DIAG_OV));
            }

            return nodes;
        }

        /// <summary>
        /// Walks sections starting at the given offset. Each header byte carries a type in its top
        /// two bits and a length in its low six bits.
        /// </summary>
        private List<TreeNodeInfo> ParseExtendedDiag(int index)
        {
            List<TreeNodeInfo> nodes = new List<TreeNodeInfo>();

            while (index < m_pduLength)
            {
                // This length counts the header byte itself, so the index advances by the whole
                // section.
                int length = m_pdu[index] & 0x3F;

                // A zero length ends the walk, unless the byte is exactly 0x80, a channel header
                // whose low bits are zero. Without this stop, a zero length would never advance
                // the index and the loop would not end.
                if (length == 0 && m_pdu[index] != 0x80)
                {
                    break;
                }

                int sectionType = m_pdu[index] & 0xC0;
                // Channel sections (0x80) always span 3 bytes and revision sections (0xC0) span 1
                // byte. The other types use the header length. For example, 0x43 is an identifier
                // section of 3 bytes.
                int sectionSize = sectionType == 0x80 ? 3 : (sectionType == 0xC0 ? 1 : length);

                // A section that would run past m_pduLength ends the walk, so a truncated last
                // section is dropped rather than read out of range.
                if (index + sectionSize > m_pduLength)
                {
                    break;
                }

                // ParseNextSection may rewrite length: it sets 3 for channel sections and 1 for
                // revision sections. The index then advances by the real section size, not by the
                // header's low bits.
                TreeNodeInfo node = this.ParseNextSection(index, ref length);

                if (node != null)
                {
                    nodes.Add(node);
                }

                // A null node (for example a DPV1 block shorter than 4 bytes) is skipped, but its
                // bytes are still stepped over.
                index += length;
            }

            return nodes;
        }

        /// <summary>
        /// Reads a fixed layout. Bytes 0–30 are an identifier bitmap, 31–93 the module status,
        /// 94–153 the link status, and then an optional 8-byte redundancy block and an alarm. Each
        /// block is parsed only when m_pduLength reaches its end.
        /// </summary>
        private List<TreeNodeInfo> ParsePALink()
        {
            List<TreeNodeInfo> nodes = new List<TreeNodeInfo>();
            int start;

            if (this.m_pduLength >= 31)
            {
                TreeNodeInfo node = this.ParseIdentifierDiag(0, 31);

                if (node != null)
                {
                    nodes.Add(node);
                }
            }

            if (this.m_pduLength >= 94)
            {
                nodes.Add(this.ParseModuleStatusDiag(31, 63));
            }

            if (this.m_pduLength >= 154)
            {
                nodes.Add(this.ParsePaLinkStatusDiag(94, 60));
            }

            // If Block 157 is 08, the redundancy Status is available
            if (this.m_pduLength >= 162 && this.m_pdu[153].Equals(0x08))
            {
                nodes.Add(this.ParseRedundancyStatusDiag(154, 8));
                start = 162;
            }
            else
            {
                start = 154;
            }

            // The alarm needs at least its four header bytes, counted from the chosen start.
            if (this.m_pduLength > 154 && this.m_pduLength >= start + 4)
            {
                TreeNodeInfo node = this.ParseAlarmDiag(start, this.m_pduLength - start);

                // Alarm types 3 and 4 get an extra PA-slave key, whose value is taken from byte 4
                // of the extended data.
                if ((this.m_pdu[start + 1] == 3) || (this.m_pdu[start + 1] == 4))
                {
                    node.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_PA_SLAVE);
                    node.TranslationKeys.Add(this.m_pdu[4]);
                }

                nodes.Add(node);
            }

            // if block 163 till 168 exist parse them for the PA slave
            if (this.m_pduLength >= 164)
            {
                // reinitialize global values
                this.m_status1 = this.m_pdu[158];
                this.m_status2 = this.m_pdu[159];
                this.m_status3 = this.m_pdu[160];
                this.m_masterAddress = this.m_pdu[161];
                this.m_identNo = ((uint)(this.m_pdu[162]) * 256) + (uint)(this.m_pdu[163]);

                nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_PA_DEVICE_MESSAGE));

                if (m_identNo != 0)
                {
                    m_slave3 = GsdCache.GetSlaveInfo<IDP_Slave3>(m_identNo);

                    if (m_slave3 != null)
                    {
                        m_isGSDAvailable = true;
                        m_isDpv1 = m_slave3.IsDPV1Slave;
                    }
                    else
                    {
                        m_isGSDAvailable = false;
                        m_isDpv1 = true;
                    }
                }

                nodes.AddRange(this.ParseStandardDiag());
                nodes.AddRange(this.ParseExtendedDiag(164));
            }

            return nodes;
        }

        /// <summary>
        /// Builds one node from the section at index. It also records the section kind in
        /// m_diagType and, for fixed-size kinds, corrects length for the caller's advance.
        /// </summary>
        private TreeNodeInfo ParseNextSection(int index, ref int length)
        {
            switch (m_pdu[index] & 0xC0)
            {
                case 0x00:
                    // A type-0x00 section is treated as DPV1 if the slave is known to be DPV1 or
                    // if its second byte is 0x81 or 0x82. Otherwise it is dumped as
                    // device-specific user data after the header byte.
                    if (this.m_isDpv1 || (length > 1 && (this.m_pdu[index + 1].Equals(0x81) || this.m_pdu[index + 1].Equals(0x82))))
                    {
                        this.m_diagType = DiagnoseType.dpv1;
                        return length >= 4 ? this.ParseDPV1Diagnose(index, length) : null;
                    }
                    else
                    {
                        // Device Specific diag data
                        TreeNodeInfo node = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_DEVICE_DIAGNOSIS);
                        node.Nodes.AddRange(this.ParseUserData(index + 1, length - 1));

                        this.m_diagType = DiagnoseType.device;
                        return node;
                    }

                case 0x40:
                    this.m_diagType = DiagnoseType.ident;
                    return this.ParseIdentifierDiag(index, length);

                case 0x80:
                    TreeNodeInfo chNode = new TreeNodeInfo();
                    // The channel heading key is added only when the previous section was not a
                    // channel section, so a run of channel entries shows a single heading.
                    if (!this.m_diagType.Equals(DiagnoseType.channel)) chNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_CHANNEL_DIAGNOSIS);
                    chNode.Nodes.Add(this.ParseChannelDiag(index, length));

                    length = 3;
                    this.m_diagType = DiagnoseType.channel;
                    return chNode;

                case 0xC0:
                    length = 1;
                    this.m_diagType = DiagnoseType.revision;
                    // For a revision section, the revision number is the header's low six bits.
                    return new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_REVISION_NUMBER, ":", m_pdu[index] & 0x3F);
            }

            return null;
        }

        /// <summary>
        /// Decodes a three-byte channel entry. The header's low six bits arrive as length and are
        /// shown as the module number. Byte 1 holds the channel number in its low six bits and the
        /// type in its top two. Byte 2 holds a channel enum in its top three bits and the error
        /// type in its low five. For example, 0x85 0x42 0x26 gives module 5, channel 2, type 0x40,
        /// channel enum 1 and error 6.
        /// </summary>
        private TreeNodeInfo ParseChannelDiag(int index, int length)
        {
            int chType = m_pdu[index + 1];
            int chError = m_pdu[index + 2];
            TreeNodeInfo node = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_MODULE, length, DIAGNOSIS_NODE_NAMES.GSDK_CHANNEL, chType & 0x3F);

            node.TranslationKeys.Add("(");

            DIAGNOSIS_CHANNEL channel = (DIAGNOSIS_CHANNEL)((chError & 0xE0) >> 5);

            // Enum.IsDefined keeps values that have no enum member out of the keys, rather than
            // adding a raw number.
            if (Enum.IsDefined(typeof(DIAGNOSIS_CHANNEL), channel))
            {
                node.TranslationKeys.Add(channel);
            }

            DIAGNOSIS_CHANNEL_TYPE chType1 = (DIAGNOSIS_CHANNEL_TYPE)(chType & 0xC0);

            if (Enum.IsDefined(typeof(DIAGNOSIS_CHANNEL_TYPE), chType1))
            {
                node.TranslationKeys.Add(chType1);
            }

            node.TranslationKeys.Add("):");

            DIAGNOSIS_TYPE eType = (DIAGNOSIS_TYPE)(chError & 0x1F);

            if (Enum.IsDefined(typeof(DIAGNOSIS_TYPE), eType))
            {
                node.TranslationKeys.Add(eType);
            }

            // When bit 0x10 of the error byte is set and a GSD entry exists, the text of the GSD
            // checkbox entry whose value is 16 is appended.
            if (((chError & 0x10) == 0x10) && (m_slave3 != null))
            {
                node.TranslationKeys.Add(GetChannelDiagText(m_slave3.DiagnosticCollection, 0x10));
            }

            return node;
        }

        /// <summary>
        /// Always starts with a formatted dump of the bytes. With a GSD entry, it then decodes each
        /// GSD diagnostic entry against the bytes from start on. Bit positions count from start:
        /// byte bitAreaStart/8, bit bitAreaStart%8.
        /// </summary>
        public List<TreeNodeInfo> ParseUserData(int start, int length)
        {
            List<TreeNodeInfo> nodes = new List<TreeNodeInfo>();

            nodes.Add(new TreeNodeInfo(ByteFormatter.Format(m_pdu, start, length)));

            if (!m_isGSDAvailable)
            {
                nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_IMPORT_GSD));
                return nodes;
            }

            // The "no diagnosis in GSD" node replaces all decoding when the GSD entry defines no
            // diagnostic entries.
            if (m_slave3 != null && m_slave3.DiagnosticCollection.Count == 0)
            {
                nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_GSD_HAS_NO_DIAGNOSIS));
            }
            else
            {
                foreach (IDiagnosticInfo diagInfo in m_slave3.DiagnosticCollection)
                {
                    TreeNodeInfo node = new TreeNodeInfo();

                    // Plain checkbox entries are not decoded here; GetChannelDiagText uses them to
                    // look up channel error text.
                    if (diagInfo.DiagnosticType != tagDiagType.DiagCheckBox)
                    {
                        object vInt;
                        string[] vStr = (string[])diagInfo.get_Values(out vInt);
                        int[] values = (int[])vInt;

                        int bitAreaStart = diagInfo.BitAreaStart;
                        int bitAreaEnd = diagInfo.BitAreaEnd;

                        // Entries whose first bit lies beyond the section's bytes are skipped.
                        if (bitAreaStart / 8 < length)
                        {
                            switch (diagInfo.DiagnosticType)
                            {
                                case tagDiagType.DiagBitArea:
                                    if (((m_pdu[start + bitAreaStart / 8] & (0x0001 << (bitAreaStart % 8))) > 0))
                                    {
                                        nodes.Add(new TreeNodeInfo(vStr[0]));
                                    }

                                    break;
                                case tagDiagType.DiagDropDown:

                                    // A drop-down whose last bit lies outside the section is
                                    // skipped entirely.
                                    if (bitAreaEnd / 8 >= length)
                                    {
                                        break;
                                    }

                                    int bitValue = 0;
                                    // Builds the field value from the highest bit down to the
                                    // lowest. For example, bits 3–5 over byte 0x28 read 1, 0, 1,
                                    // which gives 5. The first vStr whose paired value equals it
                                    // is shown.
                                    for (int cb = bitAreaEnd; cb >= bitAreaStart; --cb)
                                    {
                                        bitValue = bitValue * 2;

                                        if ((m_pdu[start + cb / 8] & (0x0001 << (cb % 8))) != 0)
                                        {
                                            bitValue++;
                                        }
                                    }

                                    for (int cb = 0; cb < vStr.Length; cb++)
                                    {
                                        if (bitValue == values[cb])
                                        {
                                            nodes.Add(new TreeNodeInfo(vStr[cb]));
                                            break;
                                        }
                                    }

                                    break;
                                case tagDiagType.DiagInvertedCheckBox:
                                    // Inverted checkboxes show their text when the bit is clear,
                                    // not when it is set.
                                    if ((m_pdu[start + bitAreaStart / 8] & (0x0001 << (bitAreaStart % 8))) == 0)
                                    {
                                        nodes.Add(new TreeNodeInfo(vStr[0]));
                                    }

                                    break;
                            }
                        }
                    }
                }
            }

            return nodes;
        }

        /// <summary>
        /// Expects at least 4 bytes: a header, a type, a slot and a specifier. A type below 0x80 is
        /// an alarm, followed by user data from byte 4. A type from 0x80 up is a status block,
        /// whose subtype is the type minus 0x80; subtypes without a case fall back to a
        /// manufacturer-specific status node.
        /// </summary>
        public TreeNodeInfo ParseDPV1Diagnose(int index, int length)
        {
            if (m_pdu[index + 1] < 0x80)
            {
                TreeNodeInfo node = ParseAlarmDiag(index, length);
                node.Nodes.AddRange(ParseUserData(index + 4, length - 4));
                return node;
            }

            // X80 = 128
            switch (m_pdu[index + 1] - 0x80)
            {
                case 0x01:
                    return ParseStatusDiag(index, length, false);

                case 0x02:
                    return ParseModuleStatusDiag(index, length);

                case 0x03:
                    return ParseDXBLinkStatusDiag(index, length);

                case 0x1E:
                    return ParseRedundancyStatusDiag(index, length);

                case 0x1F:
                    return ParseRedundancyStatusDiag(index, length);
            }

            return ParseStatusDiag(index, length, true);
        }

        /// <summary>
        /// The node shows the status or manufacturer status key, the module key, the slot from byte
        /// 2 and the specifier from byte 3's low two bits. It is followed by the user-data decoding
        /// from byte 1 onward.
        /// </summary>
        private TreeNodeInfo ParseStatusDiag(int index, int length, bool manufacturerSpecific)
        {
            TreeNodeInfo node = new TreeNodeInfo();

            if (manufacturerSpecific)
            {
                node.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_STATUS_MS);
            }
            else
            {
                node.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_STATUS);
            }

            node.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_MODULE);
            node.TranslationKeys.Add(this.m_pdu[index + 2]);
            node.TranslationKeys.Add(this.GetStatusSpecifier(this.m_pdu[index + 3]));

            node.Nodes.AddRange(this.ParseUserData(index + 1, length - 1));
            return node;
        }

        /// <summary>
        /// After a four-byte header, the block holds pairs: a publisher address, then a status
        /// byte. In the status byte, bit 7 marks active and bit 6 a length error. For length 8, cb
        /// takes the values 0 and 2, so two pairs are read from bytes 4–7.
        /// </summary>
        private TreeNodeInfo ParseDXBLinkStatusDiag(int index, int length)
        {
            TreeNodeInfo node = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_STATUS_DB_LINK, this.GetStatusSpecifier(this.m_pdu[index + 3]));

            for (int cb = 0; cb < length - 5; cb += 2)
            {
                TreeNodeInfo subNode = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_STATUS_DB_PUBLISHER_ADDRESS, this.m_pdu[index + 4 + cb]);

                if ((this.m_pdu[index + 5 + cb] & 0x80) == 0x80)
                {
                    subNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_STATUS_DB_ACTIVE);
                }
                else
                {
                    subNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_STATUS_DB_NOT_ACTIVE);
                }

                if ((this.m_pdu[index + 5 + cb] & 0x40) == 0x40)
                {
                    subNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_STATUS_DB_LENGTH_ERR);
                }

                node.Nodes.Add(subNode);
            }

            return node;
        }

        /// <summary>
        /// Lists the set bits of the bytes after the header, numbered from 1. Returns null when no
        /// bit is set, so callers must check for null.
        /// </summary>
        private TreeNodeInfo ParseIdentifierDiag(int index, int length)
        {
            string slots = this.GetBitCollection(index + 1, length - 1, 1);

            if (string.IsNullOrEmpty(slots) == false)
            {
                TreeNodeInfo node = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_IDENTIFIER_DIAG);

                node.Nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_IDENTIFIER, ":", slots));

                return node;
            }

            return null;
        }

        /// <summary>
        /// Each byte after the four-byte header packs four two-bit slot states, low bits first,
        /// numbered 4*cb+ch+1. For example, a first byte of 0x24 marks slot 2 with specifier 1 and
        /// slot 3 with specifier 2. State 0 is not listed.
        /// </summary>
        private TreeNodeInfo ParseModuleStatusDiag(int index, int length)
        {
            TreeNodeInfo node = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_MODULE_STATUS, this.GetStatusSpecifier(this.m_pdu[index + 3]));
            bool faulty = false;

            for (int cb = 0; cb < length - 4; cb++)
            {
                byte diag = this.m_pdu[index + 4 + cb];

                for (int ch = 0; ch < 4; ch++)
                {
                    TreeNodeInfo subNode = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_SLOT, ":", 4 * cb + ch + 1);

                    switch (diag & 0x03)
                    {
                        case 0x01:
                            subNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_MODULE_SPECIFIER_1);
                            node.Nodes.Add(subNode);
                            faulty = true;
                            break;
                        case 0x02:
                            subNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_MODULE_SPECIFIER_2);
                            node.Nodes.Add(subNode);
                            faulty = true;
                            break;
                        case 0x03:
                            subNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_MODULE_SPECIFIER_3);
                            node.Nodes.Add(subNode);
                            faulty = true;
                            break;
                    }

                    diag >>= 2;
                }
            }

            // A single "all OK" node appears when no slot had a non-zero state.
            if (!faulty)
            {
                node.Nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_MODULE_ALL_OK));
            }

            return node;
        }

        /// <summary>
        /// Reads fixed offsets in the 60-byte block: the master state at byte 36, and three 16-byte
        /// bitmaps at bytes 20, 4 and 44. Stations in the bitmaps are numbered from 0, and an empty
        /// bitmap is shown as the "none" key.
        /// </summary>
        private TreeNodeInfo ParsePaLinkStatusDiag(int index, int length)
        {
            TreeNodeInfo node = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_PALINK_STATUS);
            string collection;

            node.Nodes.Add(new TreeNodeInfo(
                DIAGNOSIS_NODE_NAMES.GSDK_PALINK_MASTER_STATE,
                ":",
                ((PALINK_MASTER_STATE)this.m_pdu[index + 36]).ToString()));

            collection = this.GetBitCollection(index + 20, 16, 0);

            if (string.IsNullOrEmpty(collection))
            {
                collection = PARAMETERS_NODE_NAMES.GSDK_NONE.ToString();
            }

            node.Nodes.Add(new TreeNodeInfo(
                DIAGNOSIS_NODE_NAMES.GSDK_PALINK_SLAVES_DE,
                ":",
                collection));

            collection = this.GetBitCollection(index + 4, 16, 0);

            if (string.IsNullOrEmpty(collection))
            {
                collection = PARAMETERS_NODE_NAMES.GSDK_NONE.ToString();
            }

            node.Nodes.Add(new TreeNodeInfo(
                DIAGNOSIS_NODE_NAMES.GSDK_PALINK_SLAVES_DIAG,
                ":",
                collection));

            collection = this.GetBitCollection(index + 44, 16, 0);

            if (string.IsNullOrEmpty(collection))
            {
                collection = PARAMETERS_NODE_NAMES.GSDK_NONE.ToString();
            }

            node.Nodes.Add(new TreeNodeInfo(
                DIAGNOSIS_NODE_NAMES.GSDK_PALINK_CHANNEL_DIAG,
                ":",
                collection));

            return node;
        }

        private TreeNodeInfo ParseRedundancyStatusDiag(int index, int length)
        {
            TreeNodeInfo node = new TreeNodeInfo();

            // A first byte of 0x9E selects the parameter-acknowledge key; any other value selects
            // redundancy status.
            if (this.m_pdu[index].Equals(0x9E))
            {
                node.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_V1_PRM_ACK);
            }
            else
            {
                node.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_V1_RED_STAT);
            }

            // The four detail nodes (last function, own status, partner status, value) are read
            // from bytes 4–7, and only when the block is at least 8 bytes long.
            if (length >= 8)
            {
                node.Nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_V1_LAST_FUNCTION, (REDUNDANCY_STATUS)this.m_pdu[index + 4]));
                node.Nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_V1_OWN_STATUS, (REDUNDANCY_DPV1_STATUS)this.m_pdu[index + 5]));
                node.Nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_V1_PARTNER_STATUS, (REDUNDANCY_DPV1_STATUS)this.m_pdu[index + 6]));
                node.Nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_V1_VALUE, this.m_pdu[index + 7]));
            }

            return node;
        }

        private TreeNodeInfo ParseAlarmDiag(int index, int length)
        {
            TreeNodeInfo node = new TreeNodeInfo();
            // Alarm types 0–6 are cast straight to the alarm enum. Any higher type is shown as
            // manufacturer-specific.
            if (this.m_pdu[index + 1] < 7)
            {
                node.TranslationKeys.Add((DIAGNOSIS_ALARM)this.m_pdu[index + 1]);
            }
            else
            {
                node.TranslationKeys.Add(DIAGNOSIS_ALARM.GSDK_ALARM_MS);
            }

            node.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_ALARM);
            node.TranslationKeys.Add(this.m_pdu[index + 2]);

            // Only the low two bits of the specifier byte are used. A value with no enum member
            // adds neither the comma nor the specifier.
            DIAGNOSIS_ALARM_EEROR error = (DIAGNOSIS_ALARM_EEROR)(this.m_pdu[index + 3] & 0x03);

            if (Enum.IsDefined(typeof(DIAGNOSIS_ALARM_EEROR), error))
            {
                node.TranslationKeys.Add(",");
                node.TranslationKeys.Add(error);
            }

            return node;
        }

        /// <summary>
        /// Lists the set bit positions of length bytes, lowest bit first, as cb*8+ch+offset
        /// separated by ", ". For example, bytes 0x05 0x01 with offset 0 give "0, 2, 8". No set
        /// bits give an empty string.
        /// </summary>
        private string GetBitCollection(int index, int length, int offset)
        {
            StringBuilder collection = new StringBuilder();

            for (int cb = 0; cb < length; cb++)
            {
                int bit = 0x01;

                for (int ch = 0; ch < 8; ch++)
                {
                    if ((this.m_pdu[index + cb] & bit) > 0)
                    {
                        collection.Append((cb * 8) + ch + offset).Append(", ");
                    }

                    bit = bit << 1;
                }
            }

            // Remove last ", "
            if (collection.Length >= 4)
            {
                collection.Remove(collection.Length - 2, 2);
            }

            return collection.ToString();
        }

        /// <summary>
        /// Reads a big-endian 16-bit value in tenths of a metre. For example, 0x01 0x2C is 300,
        /// which gives "30 m".
        /// </summary>
        private string GetDistance(int index)
        {
            float value = ((float)(this.m_pdu[index] * 256) + (float)(this.m_pdu[index + 1])) / 10;
            return string.Format("{0} m", value);
        }

        /// <summary>
        /// Only the low two bits count: 1 and 2 map to keys, and 0 and 3 return null.
        /// </summary>
        private object GetStatusSpecifier(byte b)
        {
            switch (b & 0x03)
            {
                case 0x01:
                    return DIAGNOSIS_NODE_NAMES.GSDK_STATUS_SPECIFIER_1;

                case 0x02:
                    return DIAGNOSIS_NODE_NAMES.GSDK_STATUS_SPECIFIER_2;
            }

            return null;
        }

        /// <summary>
        /// Returns the text of the first checkbox entry whose paired value equals errornumber, or
        /// an empty string if there is none.
        /// </summary>
        private string GetChannelDiagText(IDiagnosticInfoCollection diagColl, int errornumber)
        {
            foreach (IDiagnosticInfo diagInfo in diagColl)
            {
                if (diagInfo.DiagnosticType == tagDiagType.DiagCheckBox)
                {
                    object vInt;
                    string[] vStr = (string[])diagInfo.get_Values(out vInt);
                    int[] values = (int[])vInt;

                    for (int cb = 0; cb < vStr.Length; cb++)
                    {
                        if (errornumber == values[cb]) return vStr[cb];
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// After a 2-byte identifier, the data holds up to four 19-byte segment blocks at offsets
        /// 2, 21, 40 and 59. Each block is parsed only if m_pduLength reaches its end (21, 40, 59
        /// or 78).
        /// </summary>
        private List<TreeNodeInfo> ParseDiagRepeater()
        {
            List<TreeNodeInfo> nodes = new List<TreeNodeInfo>();

            // Ident
            if (this.m_pduLength >= 2)
            {
                TreeNodeInfo node = this.ParseIdentifierDiag(0, 2);

                if (node != null)
                {
                    nodes.Add(node);
                }
            }

            // PD1
            if (this.m_pduLength >= (4 + 1 + 16))
            {
                nodes.Add(this.GetSegmentStatus(2));
            }

            // PD2
            if (this.m_pduLength >= 40)
            {
                nodes.Add(this.GetSegmentStatus(21));
            }

            // PD3
            if (this.m_pduLength >= 59)
            {
                nodes.Add(this.GetSegmentStatus(40));
            }

            // PD4
            if (this.m_pduLength >= 78)
            {
                nodes.Add(this.GetSegmentStatus(59));
            }

            return nodes;
        }

        /// <summary>
        /// Reads bytes index+4 through index+17 of one segment block. Byte 4's high nibble is the
        /// segment type, and byte 5's bit 1 gives the segment state: clear shows ON, set shows OFF.
        /// </summary>
        private TreeNodeInfo GetSegmentStatus(int index)
        {
            TreeNodeInfo node = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_SEGMENT);
            DIAGNOSIS_SEGMENT_TYPE type = (DIAGNOSIS_SEGMENT_TYPE)(m_pdu[index + 4] >> 0x04);

            if (Enum.IsDefined(typeof(DIAGNOSIS_SEGMENT_TYPE), type))
            {
                node.TranslationKeys.Add(type);
            }

            TreeNodeInfo subNode = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_SEGMENT);

            node.Nodes.Add(subNode);

            if ((m_pdu[index + 5] & 0x02) == 0)
            {
                subNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_ON);
            }
            else
            {
                subNode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_OFF);
            }

            // Only segment types DP2 and DP3 carry topology scan, error rate, error location and
            // distance fields.
            if (type == DIAGNOSIS_SEGMENT_TYPE.DP2 || type == DIAGNOSIS_SEGMENT_TYPE.DP3)
            {
                TreeNodeInfo spnode = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_DR_TOPOLOGY_SCAN);

                node.Nodes.Add(spnode);

                if ((m_pdu[index + 5] & 0x04) == 0)
                {
                    spnode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_ON);
                }
                else
                {
                    spnode.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_OFF);
                }

                // An error rate of 0xFF is treated as absent, and no rate node is added.
                if (m_pdu[index + 6] < 0xff)
                {
                    node.Nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_DR_ERROR_RATE, m_pdu[index + 6], "%"));
                }

                byte diag1 = m_pdu[index + 7];
                byte diag2 = m_pdu[index + 8];
                TreeNodeInfo spnodeErrLoca = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_DR_ERROR_LOCATION);

                // The location depends on two station bytes. When both are 0xFF, the key is
                // "unknown". When only the second is 0xFF, it is the first station's low seven
                // bits plus the distance. When the second is 0x7F, it is "after" the first
                // station. Otherwise it is between the two stations, with the distances at bytes 9
                // and 11.
                if (diag2 == 0xff)
                {
                    if (diag1 == 0xff)
                    {
                        spnodeErrLoca.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_UNKNOWN);
                    }
                    else
                    {
                        spnodeErrLoca.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_DR_AT_STATION);
                        spnodeErrLoca.TranslationKeys.Add((diag1 & 0x7f));
                        spnodeErrLoca.TranslationKeys.Add("(");
                        spnodeErrLoca.TranslationKeys.Add(this.GetDistance(index + 9));
                        spnodeErrLoca.TranslationKeys.Add(")");

                        node.Nodes.Add(spnodeErrLoca);
                    }
                }
                else
                {
                    if (diag2 == 0x7f)
                    {
                        spnodeErrLoca.TranslationKeys.Add(this.GetDistance(index + 9));
                        spnodeErrLoca.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_DR_AFTER_STATION);
                        spnodeErrLoca.TranslationKeys.Add(diag1);
                    }
                    else
                    {
                        spnodeErrLoca.TranslationKeys.Add(this.GetDistance(index + 9));
                        spnodeErrLoca.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_DR_FROM_STATION);
                        spnodeErrLoca.TranslationKeys.Add((diag1 & 0x7f));
                        spnodeErrLoca.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_DR_AND);
                        spnodeErrLoca.TranslationKeys.Add(this.GetDistance(index + 11));
                        spnodeErrLoca.TranslationKeys.Add(DIAGNOSIS_NODE_NAMES.GSDK_DR_FROM_STATION);
                        spnodeErrLoca.TranslationKeys.Add((diag2 & 0x7f));
                    }

                    node.Nodes.Add(spnodeErrLoca);
                }

                // A 0xFF at byte 13 means there is no distance-from-repeater entry.
                if (m_pdu[index + 13] != 0xff)
                {
                    node.Nodes.Add(new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_DR_ERROR_LOCATION, this.GetDistance(index + 13), DIAGNOSIS_NODE_NAMES.GSDK_DR_FROM_DR));
                }
            }

            // Bytes 15–17 are flag bytes. Every member of each enum whose bits overlap the byte
            // adds one node.
            byte b = m_pdu[index + 15];

            foreach (DIAGNOSIS_DR_A item in Enum.GetValues(typeof(DIAGNOSIS_DR_A)))
            {
                if ((b & (byte)item) > 0)
                {
                    node.Nodes.Add(new TreeNodeInfo(item));
                }
            }

            b = m_pdu[index + 16];

            foreach (DIAGNOSIS_DR_B item in Enum.GetValues(typeof(DIAGNOSIS_DR_B)))
            {
                if ((b & (byte)item) > 0)
                {
                    node.Nodes.Add(new TreeNodeInfo(item));
                }
            }

            b = m_pdu[index + 17];

            foreach (DIAGNOSIS_DR_C item in Enum.GetValues(typeof(DIAGNOSIS_DR_C)))
            {
                if ((b & (byte)item) > 0)
                {
                    node.Nodes.Add(new TreeNodeInfo(item));
                }
            }

            return node;
        }

        /// <summary>
        /// The dissector's entry point. It refreshes the fields from the frame's raw bytes and
        /// places all diagnosis nodes under one service node. If the raw data is too short, the
        /// nodes come from earlier or default field values.
        /// </summary>
        protected override TreeNodeInfo InternalDissect()
        {
            InitializeFromFrame();

            TreeNodeInfo node = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DP_SERVICE);
            node.Nodes.AddRange(DissectCustom());
            return node;
        }
    }
}
