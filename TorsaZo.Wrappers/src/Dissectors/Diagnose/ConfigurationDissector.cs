/*
 * Turns the configuration bytes of a diagnostics frame into a tree of display nodes.
 * InternalDissect first calls InitializeFromFrame, which copies the frame's raw bytes and asks the
 * recorder for the slave's ident number. Only when that query succeeds does SetConfigurationData
 * store the bytes and look up slave data in GsdCache. DissectCustom then reads that shared state:
 * it always emits the slave/GSD summary, then splits the bytes into identifiers slot by slot
 * (modular station) or one after another (compact device). GetLengthOfIdentifier and
 * DecodeConfigString together decide how many bytes each identifier spans and how its header bytes
 * read.
 */
using PARSEGSDLib;
using System.Collections.Generic;
using System.IO;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Wrappers.Recorder;

namespace TorsaZo.Wrappers.Dissectors.Diagnose
{

    /// <summary>
    /// displays the configuration data of the diagnostics configuration message
    /// </summary>
    class ConfigurationDissector : Dissector
    {
        #region Fields (8) 

        /// <summary>
        /// Ident number passed to SetConfigurationData; it is the GsdCache lookup key and is shown
        /// as four hex digits.
        /// </summary>
        private uint m_identNo;
        private bool m_isModularStation;
        /// <summary>
        /// Number of configuration bytes to decode, never more than m_pdu.Length once
        /// SetConfigurationData has run.
        /// </summary>
        private uint m_length;
        private byte[] m_pdu;
        /// <summary>
        /// Slave data from GsdCache, used only for the modular flag and the slot limit; null when
        /// the lookup finds nothing.
        /// </summary>
        private IDP_Slave m_slave;
        /// <summary>
        /// Second GsdCache view whose module list ModularDevice compares against each slot's
        /// configuration bytes.
        /// </summary>
        private IDP_Slave3 m_slave3;
        /// <summary>
        /// Upper bound on the slots ModularDevice decodes: 1 by default, or the slave's MaxModule
        /// for a modular station.
        /// </summary>
        private int m_slotCount;
        /// <summary>
        /// True when at least one configuration byte is present; it gates the slave lookup, the GSD
        /// summary and compact decoding.
        /// </summary>
        private bool m_validConfigInfo;

        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationDissector"/> class.
        /// </summary>
        public ConfigurationDissector() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationDissector"/> class.
        /// </summary>
        /// <param name="displayFrame">The display frame.</param>
        public ConfigurationDissector(DisplayFrame displayFrame)
            : base(displayFrame)
        { }

        #endregion Constructors 

        #region Methods (10) 

        /// <summary>
        /// Sets the configuration data.
        /// </summary>
        /// <param name="slaveCnfiguration">The slave cnfiguration data and length.</param>
        /// <param name="identNo">The ident no.</param>
        public void SetConfigurationData(Recording.CDiagGetSlaveConfiguration slaveCnfiguration, uint identNo)
        {
            m_pdu = slaveCnfiguration.CfgData;
            m_length = slaveCnfiguration.CfgDataLength;

            // Clamps the declared length to the bytes actually present. For example, a declared
            // length of 10 with a 6-byte array leaves m_length at 6, so later indexing stays
            // inside the array.
            if (m_pdu.Length < m_length)
            {
                m_length = (uint)m_pdu.Length;
            }

            m_validConfigInfo = m_length != 0;
            m_identNo = identNo;

            // slave information
            m_slotCount = 1;
            // The slave lookup is skipped for empty data or ident number 0. m_slotCount then stays
            // 1, and m_isModularStation keeps whatever value it already had.
            if (m_validConfigInfo && m_identNo != 0)
            {
                m_slave = GsdCache.GetSlaveInfo<IDP_Slave>(m_identNo);
                m_slave3 = GsdCache.GetSlaveInfo<IDP_Slave3>(m_identNo);
                if (m_slave != null)
                {
                    // Only ModularStation == 1 marks a modular station; any other value is treated
                    // as compact.
                    m_isModularStation = m_slave.ModularStation == 1;
                    if (m_isModularStation)
                    {
                        m_slotCount = m_slave.MaxModule;
                    }
                }
            }
        }
        #endregion Fields 

        #region Methods (9) 

        // Public Methods (1) 

        /// <summary>
        /// Dissects the custom sections and services which are not part of the standard profibus
        /// dissections
        /// </summary>
        /// <returns>List of tree entries</returns>
        public List<TreeNodeInfo> DissectCustom()
        {
            // The GSD/slave summary always comes first. It is followed by the slot list for a
            // modular station, or by the identifier list for a compact device, the latter only
            // when configuration bytes exist.
            List<TreeNodeInfo> list = new List<TreeNodeInfo>();
            list.AddRange(GetSlaveInfo(m_identNo));
            if (m_isModularStation)
            {
                list.AddRange(ModularDevice());
            }
            else
            {
                if (m_validConfigInfo)
                {
                    list.AddRange(CompactDevice());
                }
            }
            return list;
        }
        // Private Methods (7) 

        /// <summary>
        /// Compacts the device.
        /// </summary>
        /// <returns>List of tree entries</returns>
        private List<TreeNodeInfo> CompactDevice()
        {
            List<TreeNodeInfo> list = new List<TreeNodeInfo>();

            int identLength, typeOffset;
            // Walks the bytes one identifier at a time. i advances by the length
            // GetLengthOfIdentifier reports, so each step lands on the next identifier's header
            // byte, and the loop ends once i reaches m_length.
            for (int i = 0; i < m_length;)
            {
                TreeNodeInfo info = new TreeNodeInfo();
                TreeNodeInfo modinfo = new TreeNodeInfo();
                identLength = GetLengthOfIdentifier(i);
                info.TranslationKeys.Add(CONFIGURATION_NODE_NAMES.GSDK_IDENT);
                info.TranslationKeys.Add(":");
                // The i + j bound cuts the hex dump short when the last identifier claims more
                // bytes than remain.
                for (int j = 0; j < identLength && i + j < m_length; j++)
                {
                    info.TranslationKeys.Add(m_pdu[i + j].ToString("X2"));
                }
                // The decoded text becomes the parent node and the raw hex dump becomes its child.
                // typeOffset is not used here, so compact devices show no user data types.
                modinfo.TranslationKeys.Add(DecodeConfigString(i, out typeOffset));
                modinfo.Nodes.Add(info);
                list.Add(modinfo);
                i += identLength;
            }

            return list;
        }
        /// <summary>
        /// Decodes the configuration string to the node name
        /// </summary>
        /// <param name="startIndex">Index of the configuration byte.</param>
        /// <param name="offset">The offsetto the start index of the type byte field.</param>
        /// <returns>The tree entry</returns>
        private TreeNodeInfo DecodeConfigString(int startIndex, out int offset)
        {
            TreeNodeInfo info = new TreeNodeInfo();
            byte identByte = m_pdu[startIndex];
            offset = 1;

            // A header byte with either bit of 0x30 set is a one-byte identifier: its two top bits
            // and its low four bits make up the length field. Otherwise the top two bits say how
            // many separate length bytes follow.
            if ((identByte & 0x30) > 0)
            {
                // special formatted-byte
                info.TranslationKeys.Add(DecodeLengthByte((byte)(identByte & 0xCF)));

                // Maps the 0x30 field to 1, 2 or 3. For example, 0x23 & 0x30 = 0x20, divided by
                // 0x10 gives 2, which is output.
                switch ((identByte & 0x30) / 0x10)
                {
                    case ((byte)1): //no type data
                        {
                            TreeNodeInfo inNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_INPUT);
                            info.TranslationKeys.Add(inNode);
                            break;
                        }
                    case ((byte)2): //no type data
                        {
                            TreeNodeInfo outNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_OUTPUT);
                            info.TranslationKeys.Add(outNode);
                            break;
                        }
                    case ((byte)3): //no type data
                        {
                            TreeNodeInfo inOutNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_IN_OUT);
                            info.TranslationKeys.Add(inOutNode);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            else
            {
                offset = 1;
                // In this branch the header byte carries no length of its own. Input or output
                // needs one more byte (offset 2); both need two bytes, output first and then input
                // (offset 3). For example, 0xC2 yields output from byte +1, input from byte +2,
                // and offset 3.
                switch (identByte & 0xC0)
                {
                    case 0x00:
                        {
                            TreeNodeInfo empty = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_EMPTY);
                            info.TranslationKeys.Add(empty);
                        }
                        break;
                    case 0x40:
                        // A length byte beyond m_length is left out instead of being read, so a
                        // truncated identifier shows only its direction.
                        if (startIndex + 1 < m_length)
                            info.TranslationKeys.Add(DecodeLengthByte(m_pdu[startIndex + 1]));
                        TreeNodeInfo inNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_INPUT);
                        info.TranslationKeys.Add(inNode);
                        offset = 2;
                        break;
                    case 0x80:
                        if (startIndex + 1 < m_length)
                            info.TranslationKeys.Add(DecodeLengthByte(m_pdu[startIndex + 1]));
                        TreeNodeInfo outNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_OUTPUT);
                        info.TranslationKeys.Add(outNode);
                        offset = 2;
                        break;
                    case 0xC0:
                        if (startIndex + 1 < m_length)
                            info.TranslationKeys.Add(DecodeLengthByte(m_pdu[startIndex + 1]));
                        outNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_OUTPUT);
                        info.TranslationKeys.Add(outNode);
                        info.TranslationKeys.Add(",");
                        if (startIndex + 2 < m_length)
                            info.TranslationKeys.Add(DecodeLengthByte(m_pdu[startIndex + 2]));
                        inNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_INPUT);
                        info.TranslationKeys.Add(inNode);
                        offset = 3;
                        break;
                    default:
                        TreeNodeInfo errorNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_ERROR);
                        info.TranslationKeys.Add(errorNode);
                        break;
                }
            }
            return info;
        }
        /// <summary>
        /// Decodes the length byte.
        /// </summary>
        /// <param name="b">The b.</param>
        /// <returns>The tree entry</returns>
        private TreeNodeInfo DecodeLengthByte(byte b)
        {
            // The low six bits hold the count minus one, bit 0x40 picks words over bytes, and bit
            // 0x80 adds the consistency marker. For example, 0xC3 gives 4, words and consistent,
            // while 0x00 gives 1 byte with no marker.
            int byteLength = (b & 0x3F) + 1;
            object str;
            if (byteLength == 1)
            {
                if ((b & 0x40) > 0)
                {
                    str = CONFIGURATION_NODE_NAMES.GSDK_WORD;
                }
                else
                {
                    str = CONFIGURATION_NODE_NAMES.GSDK_BYTE;
                }
            }
            else
            {
                if ((b & 0x40) > 0)
                {
                    str = CONFIGURATION_NODE_NAMES.GSDK_WORDS;
                }
                else
                {
                    str = CONFIGURATION_NODE_NAMES.GSDK_BYTES;
                }
            }
            object str2;
            if ((b & 0x80) > 0)
            {
                str2 = CONFIGURATION_NODE_NAMES.GSDK_CONSISTENT;
            }
            else
            {
                // A null third argument means the node carries no consistency text.
                str2 = null;
            }
            return new TreeNodeInfo(byteLength, str, str2);
        }
        /// <summary>
        /// Decodes the type info.
        /// </summary>
        /// <param name="startIndex">Index of the type atrribute byte.</param>
        /// <param name="length">The length.</param>
        /// <returns>The TreeEntry</returns>
        private TreeNodeInfo DecodeTypeInfo(int startIndex, int length)
        {
            TreeNodeInfo info = new TreeNodeInfo();

            TreeNodeInfo nameNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_USER_DATA, ":");
            info.TranslationKeys.Add(nameNode);

            // Reads length bytes starting at startIndex with no bounds check of its own. The
            // caller has to make sure startIndex + length does not exceed the array.
            for (int i = 0; i < length; i++)
            {
                info.TranslationKeys.Add(DecodeDataType(m_pdu[startIndex + i]));
            }
            return info;
        }
        /// <summary>
        /// Decodes the data type
        /// </summary>
        /// <param name="b">The byte.</param>
        /// <returns>The tree node</returns>
        private TreeNodeInfo DecodeDataType(byte b)
        {
            TreeNodeInfo info = new TreeNodeInfo();
            // Byte values defined in CONFIGURATION_DATA_TYPE are shown by name; any other value is
            // shown as two hex digits.
            if (System.Enum.IsDefined(typeof(CONFIGURATION_DATA_TYPE), (CONFIGURATION_DATA_TYPE)b))
            {
                info.TranslationKeys.Add((CONFIGURATION_DATA_TYPE)b);
            }
            else
            {
                info.TranslationKeys.Add(b.ToString("X2"));
            }
            return info;
        }
        /// <summary>
        /// Gets the length of the identifier.
        /// </summary>
        /// <param name="startIndex">Start index of the identifier.</param>
        /// <returns>The length of the identifier.</returns>
        private int GetLengthOfIdentifier(int startIndex)
        {
            int identLength;
            byte identByte = m_pdu[startIndex];
            // Must stay consistent with DecodeConfigString. A header with 0x30 bits is 1 byte
            // long. Otherwise the length is the low nibble plus one, plus one byte for each of
            // bits 0x80 and 0x40. For example, 0x42 gives 2 + 1 + 1 = 4 bytes, and 0xC2 gives 3 +
            // 1 + 1 = 5 bytes.
            if ((identByte & 0x30) > 0)
                identLength = 1;
            else
            {
                identLength = (identByte & 0x0F) + 1;
                if ((identByte & 0x80) > 0)
                    identLength++;
                if ((identByte & 0x40) > 0)
                    identLength++;
            }
            return identLength;
        }
        /// <summary>
        /// Gets the slave information.
        /// </summary>
        /// <param name="identNo">The ident no.</param>
        /// <returns>The tree entry</returns>
        private List<TreeNodeInfo> GetSlaveInfo(uint identNo)
        {
            List<TreeNodeInfo> list = new List<TreeNodeInfo>();

            // Without configuration bytes, the only thing returned is a hint node.
            if (m_validConfigInfo)
            {
                // An empty string from FindGsdFile means no GSD file is known for the ident
                // number. In that case the error node records the number in hex.
                string gsdFile = GsdCache.FindGsdFile(identNo);
                TreeNodeInfo errorNode = new TreeNodeInfo();
                TreeNodeInfo gsdFileNode = new TreeNodeInfo();

                if (gsdFile == "")
                {
                    errorNode.TranslationKeys.Add(CONFIGURATION_NODE_NAMES.GSDK_NO_GSD);
                    errorNode.TranslationKeys.Add(identNo.ToString("X4"));
                }
                else
                {
                    gsdFileNode.TranslationKeys.Add(CONFIGURATION_NODE_NAMES.GSDK_GSD_FILE);
                    gsdFileNode.TranslationKeys.Add(Path.GetFileName(gsdFile));
                    gsdFileNode.TranslationKeys.Add(CONFIGURATION_NODE_NAMES.GSDK_FOUND_IDENT_NUMBER);
                    gsdFileNode.TranslationKeys.Add(identNo.ToString("X4"));
                }

                IDP_Station station = GsdCache.GetSlaveInfo<IDP_Station>(identNo);

                // Which node goes into the list depends only on whether station data exists: with
                // it, the GSD file node gets model and vendor details; without it, the error node
                // gets hints to import a GSD file.
                if (station != null)
                {
                    TreeNodeInfo station1Node = new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_MODEL, station.Model_Name, station.Vendor_Name);
                    gsdFileNode.Nodes.Add(station1Node);
                    list.Add(gsdFileNode);
                }
                else
                {
                    errorNode.Nodes.Add(new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_NO_MODULE_INFO));
                    errorNode.Nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_IMPORT_GSD));
                    list.Add(errorNode);
                }
            }
            else
            {
                TreeNodeInfo hints = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_NO_CONFIG_INFO);
                list.Add(hints);
            }
            return list;
        }

        /// <summary>
        /// Modulars the device.
        /// </summary>
        /// <returns>List of tree entries</returns>
        private List<TreeNodeInfo> ModularDevice()
        {
            List<TreeNodeInfo> list = new List<TreeNodeInfo>();

            int slotNo = 0;
            int address = 0;

            // The list starts with a heading node. Each loop pass then appends one slot node.
            TreeNodeInfo slotsNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_MODULAR);
            list.Add(slotsNode);

            // A do-while, so slot 1 is always decoded. The loop ends when the bytes are used up or
            // m_slotCount slots have been produced, whichever comes first.
            do
            {
                TreeNodeInfo slotNode = new TreeNodeInfo();

                TreeNodeInfo identNode = new TreeNodeInfo(CONFIGURATION_NODE_NAMES.GSDK_IDENT, ":");

                int identLength = this.GetLengthOfIdentifier(address);
                // As in CompactDevice, the hex dump stops at m_length.
                for (int i = 0; i < identLength && address + i < m_length; i++)
                {
                    identNode.TranslationKeys.Add(m_pdu[address + i].ToString("X2"));
                }

                int cfgNodeCount = 0;
                // Lists the GSD modules whose ConfigBytes equal this identifier byte for byte.
                // Modules with null or differently sized config bytes are skipped.
                foreach (IModule module in m_slave3.ModuleCollection)
                {
                    byte[] modCfgBytes = module.ConfigBytes as byte[];
                    bool found = true;
                    if (modCfgBytes != null && modCfgBytes.Length == identLength)
                    {
                        for (int i = 0; i < identLength; i++)
                        {
                            // The m_length check means a module can only match bytes that are
                            // actually present.
                            found = found && address + i < m_length && m_pdu[address + i] == modCfgBytes[i];
                        }

                        if (found)
                        {
                            slotNode.TranslationKeys.Add(string.Format("\"{0}\"", module.ModName));
                            cfgNodeCount++;
                        }
                    }

                    // The check runs after each module. Once five names have matched, "..." is
                    // appended and the search stops, which keeps the slot line short.
                    if (cfgNodeCount >= 5)
                    {
                        slotNode.TranslationKeys.Add("...");
                        break;
                    }
                }

                // Slot numbers are 1-based and zero-padded to two digits, for example 01, 02.
                TreeNodeInfo moduleInfoNode = new TreeNodeInfo(DIAGNOSIS_NODE_NAMES.GSDK_SLOT, (slotNo + 1).ToString("D2"), ":");
                moduleInfoNode.TranslationKeys.Add(slotNode);

                int offset;
                moduleInfoNode.Nodes.Add(DecodeConfigString(address, out offset));
                // Type bytes follow the header and length bytes. They are decoded only when the
                // identifier has bytes left after them and lies fully within m_length. For
                // example, header 0x42 gives identLength 4 and offset 2, so two type bytes at
                // address + 2 are decoded.
                if (offset < identLength && address + identLength <= m_length)
                {
                    moduleInfoNode.Nodes.Add(DecodeTypeInfo(address + offset, identLength - offset));
                }
                
                moduleInfoNode.Nodes.Add(identNode);
                list.Add(moduleInfoNode);

                // Moves to the next identifier and slot. m_pdu and the slot list stay in step only
                // if GetLengthOfIdentifier sizes each identifier correctly.
                address += identLength;
                slotNo++;
            } while (address < m_length && slotNo < m_slotCount);

            return list;
        }
        /// <summary>
        /// Initializes from frame.
        /// </summary>
        private void InitializeFromFrame()
        {
            // An empty or missing raw frame leaves all fields at their defaults, so DissectCustom
            // reports that no configuration information exists.
            if (m_displayFrame.RawData != null && m_displayFrame.RawData.Length > 0)
            {
                Recording.CDiagGetSlaveConfiguration slaveCnfiguration;
                slaveCnfiguration = new Recording.CDiagGetSlaveConfiguration();
                slaveCnfiguration.CfgDataLength = (ushort)m_displayFrame.RawData.Length;
                slaveCnfiguration.CfgData = new byte[m_displayFrame.RawData.Length];
                // Copies the frame bytes into a new array, so the stored configuration does not
                // share the frame's array.
                for (int i = 0; i < m_displayFrame.RawData.Length; i++)
                {
                    slaveCnfiguration.CfgData[i] = m_displayFrame.RawData[i];
                }

                // analyze the messcard ChannelID, adressType, address, fdl Addres
                if (m_displayFrame.RecorderChannel != null)
                {
                    uint identNo = 0;
                    // The slave address is the first byte BitConverter returns for
                    // RawDestinationAddress, which is the low-order byte on little-endian
                    // machines.
                    byte[] b = System.BitConverter.GetBytes(m_displayFrame.RawDestinationAddress);
                    byte addr = b[0];
                    Recording.REC_Result res = Recording.Recorder.DiagGetIdentNumber(m_displayFrame.RecorderChannel.ChannelID, addr, ref identNo);
                    // Configuration data is stored only when the recorder returns the ident
                    // number. On any other result the bytes are dropped, and the tree shows the
                    // no-configuration hint.
                    if (res == Recording.REC_Result.OK)
                    {
                     this.SetConfigurationData(slaveCnfiguration, identNo);
                    }
                }
            }
        }

        /// <summary>
        /// Dissects the services and returns a tree, which represents
        /// the decoded response
        /// </summary>
        /// <returns>
        /// List of tree entries
        /// </returns>
        protected override TreeNodeInfo InternalDissect()
        {
            // Must run before DissectCustom, because that method reads only the fields set here
            // through SetConfigurationData.
            this.InitializeFromFrame();

            TreeNodeInfo info = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DP_SERVICE);
            info.Nodes.AddRange(this.DissectCustom());
            return info;
        }
        #endregion Methods
    }
}
