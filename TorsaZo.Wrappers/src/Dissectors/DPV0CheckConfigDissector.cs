/*
 * Decodes the data part of a PROFIBUS DP check-configuration telegram into a tree of display
 * nodes. InternalDissect picks the SAP by telegram direction and, only when it matches the
 * check-config constant, walks RawData from index 0, handing each identifier byte to the special
 * or the standard decoder. Both decoders take the shared index by ref and leave it on the byte
 * after the module they consumed, so the loop's progress depends on them.
 * DPV0ChkCfgDecodeLengthByte only adds child nodes for a length byte the special decoder has
 * already read.
 */
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Logger;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.Recorder;

namespace TorsaZo.Wrappers.Dissectors
{
    internal class DPV0CheckConfigDissector : Dissector
    {

        public DPV0CheckConfigDissector(DisplayFrame displayFrame) : base(displayFrame)
        {
        }

        /// <summary>
        /// Returns null when the SAP does not match. Otherwise returns one parent node holding the
        /// full hex dump, with one module child per identifier found.
        /// </summary>
        protected override TreeNodeInfo InternalDissect()
        {
            byte sap;

            // Request telegrams are matched on DSAP and other telegrams on SSAP, so both
            // directions are tested against the same constant.
            if (m_displayFrame.IsRequestTelegram)
                sap = m_displayFrame.DSAP;
            else
                sap = m_displayFrame.SSAP;

            if (sap == DissectorConstants.VAL_DPV0_MS_DSAP_CHK_CONFIG)
            {
                TreeNodeInfo chkcfgDataNode = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CONFIG_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData,0));

                // Cursor into RawData shared with the decoders; every decode call advances it by
                // at least one byte, so the loop ends.
                int ind = 0;

                while(ind<m_displayFrame.RawData.Length)
                {
                    byte id = m_displayFrame.RawData[ind];
                    // Bits 4-5 select the layout: 0x00 means the special identifier format, and
                    // any other value means the standard format. Example: 0x23 gives 0x20 and goes
                    // to the standard decoder; 0x42 gives 0x00 and goes to the special one.
                    byte idFormat = (byte)(id & 0x30);

                    if(idFormat == 0x00)
                    {
                        // special identifier format
                        TreeNodeInfo chkcfgDecode = DPV0ChkCfgDecodeSpecialIdentifier(ref ind, id);

                        if (chkcfgDecode != null)
                        {
                            chkcfgDataNode.Nodes.Add(chkcfgDecode);
                        }
                    }
                    else
                    {
                        // standard identifier format
                        TreeNodeInfo chkcfgDecode = DPV0ChkCfgDecodeStdIdentifier(ref ind, id);
                        if (chkcfgDecode != null)
                        {
                            chkcfgDataNode.Nodes.Add(chkcfgDecode);
                        }
                    }

                }
                return chkcfgDataNode;
            }

            return null;
        }

        /// <summary>
        /// Decodes one special-format module starting at dataIndex, which points at the identifier
        /// byte. Bits 7 and 6 decide how many length bytes follow (none, one or two), and the low
        /// nibble gives the data byte count. On return dataIndex points past the identifier, the
        /// length bytes and the data bytes.
        /// </summary>
        private TreeNodeInfo DPV0ChkCfgDecodeSpecialIdentifier(ref int dataIndex, byte identifier)
        {
            TreeNodeInfo decodeNode = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_MODULE);
            TreeNodeInfo identifierRef = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_SPECIAL_IDENTIFIER, ":", ByteFormatter.Format(m_displayFrame.RawData, dataIndex, 1));
            decodeNode.Nodes.Add(identifierRef);

            // Low nibble: 1 to 14 is the count of data bytes after the length bytes; 0 and 15 are
            // treated below as no data bytes.
            byte dataLength = (byte)(identifier & 0x0f);
            byte dataFormat = 0x00;
            byte dataByteLength = 0x00;
            object dataByteLengthNodeString = string.Empty;

            // Bits 7 and 6 are masked here and later normalised to 0 or 1, so the pair maps to a
            // length-byte count: 00 none, 01 one input length byte, 10 one output length byte, 11
            // two (output, then input).
            byte consVendorNum = (byte)(identifier & 0x80);
            byte lengthFormat = (byte)(identifier & 0x40);
            if (consVendorNum == 0x00)
            {
                // consistence byte not defined
                if (lengthFormat == 0x00)
                {
                    // no length information defined
                    dataByteLengthNodeString = FRAME_NODE_KEYS.FNK_CHK_CFG_IO_LENGTH_NO_DEF;
                }
                else
                {
                    // length byte defined
                    lengthFormat = 0x01;
                    dataByteLength = 0x01;
                    dataByteLengthNodeString = FRAME_NODE_KEYS.FNK_CHK_CFG_I_LENGTH_DEF;
                }
            }
            else
            {
                // vendor number byte defined
                consVendorNum = 0x01;
                if (lengthFormat == 0x00)
                {
                    // no length byte defined
                    dataByteLength = 0x01;
                    dataByteLengthNodeString = FRAME_NODE_KEYS.FNK_CHK_CFG_O_LENGTH_DEF;
                }
                else
                {
                    // length byte defined
                    lengthFormat = 0x01;
                    dataByteLength = 0x02;
                    dataByteLengthNodeString = FRAME_NODE_KEYS.FNK_CHK_CFG_IO_LENGTH_DEF;
                }
            }
            // Shows the two normalised bits together with the label chosen for their combination.
            identifierRef.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_IO, consVendorNum, ":", lengthFormat, "-", dataByteLengthNodeString));

            // Example: identifier 0x83 keeps 3 data bytes, while 0x80 or 0x8F yields 0, so no data
            // is consumed after the length byte.
            if (dataLength > 0x00 && dataLength < 0x0f)
            {
                //conf->i_len or conf->o_len posible values according to Profibus DPV0 specification
                dataFormat = dataLength;
            }
            else
            {
                //param->i_len or param->o_len posible values according to Profibus DPV0 specification
                dataFormat = 0;
            }
            // Shows the raw nibble, not the adjusted count held in dataFormat.
            identifierRef.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_DATA_LENGTH, ":", string.Format("{0:x2}", dataLength)));
            
            // check if lengthByte is defined and add node
            TreeNodeInfo lengthByteParentNode = null;
            // Each length byte is read only after dataIndex moves forward, so dataIndex sits on
            // the last length byte when this block ends.
            if (dataByteLength == 0x01)
            {
                //one length byte is defined, check if input format or output format
                dataIndex++;
                object lengthByteString = null;
                byte lengthByte = m_displayFrame.RawData[dataIndex];

                // determine output length format
                if (consVendorNum == 0x01 && lengthFormat == 0x00)
                {
                    lengthByteString = FRAME_NODE_KEYS.FNK_CHK_CFG_O_LENGTH_BYTE;
                }
                else
                {
                    // determine input length format
                    if (consVendorNum == 0x00 && lengthFormat == 0x01)
                    {
                        lengthByteString = FRAME_NODE_KEYS.FNK_CHK_CFG_I_LENGTH_BYTE;
                    }
                }

                lengthByteParentNode = new TreeNodeInfo(lengthByteString, ":", string.Format("{0:x2}", lengthByte));
                decodeNode.Nodes.Add(lengthByteParentNode);
                // The length byte is expanded into its own child fields; it does not change how
                // many data bytes are consumed.
                DPV0ChkCfgDecodeLengthByte(lengthByteParentNode, lengthByte);
            }
            else
            {
                //two length byte are defined, check if input format or output format
                if (dataByteLength == 0x02)
                {
                    //param->o_len length byte
                    dataIndex++;
                    // With both bits set, the output length byte comes first and the input length
                    // byte second.
                    byte outLengthByte = m_displayFrame.RawData[dataIndex];
                    lengthByteParentNode = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_O_LENGTH_BYTE, ":", string.Format("{0:x2}", outLengthByte));
                    decodeNode.Nodes.Add(lengthByteParentNode);
                    DPV0ChkCfgDecodeLengthByte(lengthByteParentNode, outLengthByte);
                    
                    //ext_ident_format param->i_len length byte
                    dataIndex++;
                    byte inLengthByte = m_displayFrame.RawData[dataIndex];
                    lengthByteParentNode = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_I_LENGTH_BYTE, ":", string.Format("{0:x2}", inLengthByte));
                    decodeNode.Nodes.Add(lengthByteParentNode);
                    DPV0ChkCfgDecodeLengthByte(lengthByteParentNode, inLengthByte);
                }
            }

            // Steps from the identifier or last length byte to the first data byte, shows
            // dataFormat bytes, then skips them. Example: 0xC3 at index 0 reads length bytes at 1
            // and 2 and data at 3 to 5, and returns with dataIndex 6.
            dataIndex++;
            decodeNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData, dataIndex, dataFormat)));
            dataIndex += dataFormat;
            return decodeNode;
        }

        /// <summary>
        /// Decodes one standard-format module, where the identifier alone gives consistency, unit
        /// size, direction and count. dataIndex is advanced past the identifier and its data bytes.
        /// </summary>
        private TreeNodeInfo DPV0ChkCfgDecodeStdIdentifier(ref int dataIndex, byte identifier)
        {
            TreeNodeInfo decodeNode = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_MODULE);
            TreeNodeInfo identifierRef = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_STD_IDENTIFIER, ":", ByteFormatter.Format(m_displayFrame.RawData, dataIndex, 1));
            decodeNode.Nodes.Add(identifierRef);

            object dataFormat = "";
            // A set bit 7 means consistency over the whole length and overrides the unit label;
            // when it is clear, the label follows bit 6 (byte or word).
            byte consOver = (byte)(identifier & 0x80);
            byte dataLengthFormat = (byte)(identifier & 0x40);
            if (consOver == 0x00)
            {
                if (dataLengthFormat == 0x00)
                {
                    dataFormat = FRAME_NODE_KEYS.FNK_BYTE;
                }
                else dataFormat = FRAME_NODE_KEYS.FNK_WORD;
            }
            else
            {
                consOver = 0x01;
                dataFormat = FRAME_NODE_KEYS.FNK_CHK_CFG_WHOLE_LENGTH;
            }
            identifierRef.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_CONSIST_OVER, ":", consOver,"-", dataFormat));

            if (dataLengthFormat == 0x00)
            {
                dataFormat = FRAME_NODE_KEYS.FNK_BYTE;
            }
            else
            {
                dataLengthFormat = 0x01;
                dataFormat = FRAME_NODE_KEYS.FNK_WORD;
            }
            identifierRef.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_LENGTH_FORMAT, ":", dataLengthFormat, "-", dataFormat));

            // Bits 4-5 give the direction, shown as 1 input, 2 output or 3 both.
            byte io = (byte)(identifier & 0x30);
            if(io== 0x00)
            {
            }
            else if(io == 0x10)
            {
                dataFormat = FRAME_NODE_KEYS.FNK_INPUT_GROUP;
                io = 0x01;
            }
            else if(io == 0x20)
            {
                dataFormat = FRAME_NODE_KEYS.FNK_OUTPUT_GROUP;
                io = 0x02;
            }
            else
            {
                dataFormat = FRAME_NODE_KEYS.FNK_INPUT_OUTPUT_GROUP;
                io = 0x03;
            }
            identifierRef.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_IO,":",string.Format("{0:x2}", io),"-", dataFormat));

            byte dataLength = (byte)(identifier & 0x0f);
            byte dataByteLength=0;
            // The nibble stores count minus one, in byte or word units. Example: 0x23 gives 3 in
            // byte units, so 4 data bytes; 0x53 uses word units, so (3+1)*2 = 8 bytes.
            if (dataLengthFormat == 0x00)
            {
                dataByteLength = (byte)(dataLength + 1);
            }
            else
            {
                dataByteLength = (byte)((dataLength + 1) * 2);
            }
            identifierRef.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_DATA_LENGTH, ":", string.Format("{0:x2}", dataLength)));

            // Moves from the identifier to its first data byte, shows the data, then leaves
            // dataIndex on the next identifier.
            dataIndex++;
            decodeNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData, dataIndex, dataByteLength)));
            dataIndex += dataByteLength;
            return decodeNode;
        }

        /// <summary>
        /// Adds consistency, unit and length children for one length byte under parentNode. It
        /// reads only the byte passed in and does not move the cursor.
        /// </summary>
        private void DPV0ChkCfgDecodeLengthByte(TreeNodeInfo parentNode, byte lengthByte)
        {
            // Bit 7 is consistency, bit 6 the unit, and the low six bits the length minus one.
            byte consOver = (byte)(lengthByte & 0x80);
            byte lengthFormat = (byte)(lengthByte & 0x40);
            byte dataLength = (byte)(lengthByte & 0x3f);
            object dataRef = string.Empty;

            // length byte contains one of the ff.
            // 1. consistent and out volume length have the same number and length
            // 2. consistent: specified in bit format, out volume length format see Figure:
            if(consOver == 0x00)
            {
                if (lengthFormat == 0x00)
                {
                    dataRef = FRAME_NODE_KEYS.FNK_BYTE;
                }
                else
                {
                    dataRef = FRAME_NODE_KEYS.FNK_WORD;
                }
            }
            else
            {
                // long structure
                consOver = 0x01;
                dataRef = FRAME_NODE_KEYS.FNK_CHK_CFG_WHOLE_LENGTH;
            }
            parentNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_CONSIST_OVER, ":", consOver.ToString(), "-", dataRef));

            // bit 6
            if (lengthFormat == 0x00)
            {
                dataRef = FRAME_NODE_KEYS.FNK_BYTE;
            }
            else
            {
                dataRef = FRAME_NODE_KEYS.FNK_WORD;
                lengthFormat = 0x01;
            }
            parentNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_LENGTH_FORMAT, ":", lengthFormat, "-", dataRef));

            // Example: low bits 0x00 display as 01, and 0x3F displays as 40.
            dataLength++;
            parentNode.Nodes.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_CHK_CFG_DATA_LENGTH, ":", string.Format("{0:x2}", dataLength)));
        }

    }
}
