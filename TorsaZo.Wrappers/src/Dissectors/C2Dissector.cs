/*
 * Turns one captured bus frame into a list of labelled display nodes by matching the frame's
 * service name to a DP_SERVICE_TYPE value and then reading fixed byte positions of its raw data.
 * InternalDissect wraps the list built by DissectCustom under a single service node. DissectCustom
 * picks a layout from the service type, the request/response flag and the value of the first byte.
 * For C2_READ and C2_WRITE responses with bit 7 of that byte set, it hands the work to
 * DPV1ErrorFrames. All three methods read the same m_displayFrame state and none of them assigns
 * to it.
 */
using System.Collections.Generic;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers.Recorder;

namespace TorsaZo.Wrappers.Dissectors
{
    /// <summary>
    /// Holds no state of its own and relies on the m_displayFrame field inherited from Dissector,
    /// so an instance decodes the frame given to its constructor.
    /// </summary>
    class C2Dissector:Dissector
    {

        /// <summary>
        /// Only forwards the frame to the base constructor; the m_displayFrame field used by every
        /// method below is not declared here, so it comes from Dissector.
        /// </summary>
        public C2Dissector(DisplayFrame displayFrame)
            : base(displayFrame)
        {
        }

        /// <summary>
        /// Builds the flat node list for the frame: the first entry is normally a header naming the
        /// service, followed by one key/value node per decoded field in byte order. The list is
        /// empty for error frames, for service names that are not DP_SERVICE_TYPE members, and for
        /// types with no case below. Except in C2_DATA_TRANSPORT, it is also empty when a case's
        /// first-byte test fails. Most cases then index RawData up to position 3 without a length
        /// check, so a shorter frame throws IndexOutOfRangeException instead of returning a partial
        /// list.
        /// </summary>
        public List<TreeNodeInfo> DissectCustom()
        {
            var treeItems = new List<TreeNodeInfo>();
             
            // Enum.IsDefined with a string matches member names case-sensitively, so the
            // Enum.Parse call below cannot fail once this test passes. A lower-case name or a
            // numeric string skips decoding, and the method returns an empty list. Error frames
            // are skipped before any of their bytes are touched.
            if (!m_displayFrame.IsErrorFrame && System.Enum.IsDefined(typeof(DP_SERVICE_TYPE), m_displayFrame.ServiceName))
            {
              
                   DP_SERVICE_TYPE type = (DP_SERVICE_TYPE)System.Enum.Parse(typeof(DP_SERVICE_TYPE), m_displayFrame.ServiceName);
              
                // There is no default branch: a defined service type without a case here leaves
                // the list empty.
                switch (type)
                {
                    // These services carry no decoded fields, so only the header node is added and
                    // RawData is never read; they are the only cases that accept a zero-length
                    // RawData.
                    case DP_SERVICE_TYPE.DIAGNOSIS:
                    case DP_SERVICE_TYPE.GET_MASTER_DIAG:
                    case DP_SERVICE_TYPE.C1_POLL:
                    case DP_SERVICE_TYPE.C2_IDLE:
                        treeItems.Add(new TreeNodeInfo(type));
                        break;
                    case DP_SERVICE_TYPE.C1_READ:
                        #region DPV1_READ_REQUEST
                        // Byte 0 selects the layout: 94 decodes the read fields, 222 (94 with bit
                        // 7 set) decodes error fields, and any other value adds nothing for this
                        // case.
                        if (m_displayFrame.RawData[0] == 94)
                        {
                            treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C1_READ));

                            // Request and response both place slot, index and length at bytes 1 to
                            // 3; only the response shows trailing data, so a request's bytes after
                            // index 3 are not displayed.
                            if (m_displayFrame.IsRequestTelegram)
                            {
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":", m_displayFrame.RawData[1]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX, ":", m_displayFrame.RawData[2]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":", m_displayFrame.RawData[3]));
                            }
                            else
                            {
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":", m_displayFrame.RawData[1]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX, ":", m_displayFrame.RawData[2]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":", m_displayFrame.RawData[3]));
                                // Data follows the four header bytes only when the frame is longer
                                // than four; e.g. a 10-byte response passes start 4 and count 10 −
                                // 4 = 6, covering bytes 4 to 9.
                                if (m_displayFrame.RawData.Length > 4)
                                {
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_READ_INPUT_DATA, ":",ByteFormatter.Format(m_displayFrame.RawData,4,m_displayFrame.RawData.Length-4)));
                                }
                            }
                        }
                        #endregion
                        #region DPV1_READ_RESPONSE
                        // Bytes 1 to 3 form the error triple. Byte 1 is shown by name for 128, 254
                        // and 255 and as a raw number otherwise. Bytes 2 and 3 are shown as they
                        // are.
                        if (m_displayFrame.RawData[0] == 222)
                        {
                            treeItems.Add(new TreeNodeInfo("C2_READ_NRS"));
                            if (m_displayFrame.RawData[1] == 128)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS DP/DPV1"));
                            else if (m_displayFrame.RawData[1] == 254)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS FMS"));
                            else if (m_displayFrame.RawData[1] == 255)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "HART"));
                            else
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", m_displayFrame.RawData[1]));

                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE1, ":", m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE2, ":", m_displayFrame.RawData[3]));
                        }
                        #endregion
                        break;
                    case DP_SERVICE_TYPE.C1_WRITE:
                        #region DPV1_WRITE_REQUEST
                        // Same layout rule as the read case but with 95 for the request and 223
                        // for the response; here the request, not the response, shows the payload
                        // after byte 3.
                        if (m_displayFrame.RawData[0] == 95)
                        {
                            treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C1_WRITE));

                            if (m_displayFrame.IsRequestTelegram)
                            {
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":", m_displayFrame.RawData[1]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX, ":", m_displayFrame.RawData[2]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":", m_displayFrame.RawData[3]));
                                // A write request of exactly four bytes has no payload node; e.g.
                                // a 7-byte request passes start 4 and count 3, covering bytes 4 to
                                // 6.
                                if (m_displayFrame.RawData.Length > 4)
                                {
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_WRITE_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData, 4, m_displayFrame.RawData.Length - 4)));
                                }
                            }
                            else
                            {
                                // The non-request branch of a 95 frame shows only the three header
                                // fields and ignores any bytes after index 3.
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":", m_displayFrame.RawData[1]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX, ":", m_displayFrame.RawData[2]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":", m_displayFrame.RawData[3]));

                            }
                        }
                        #endregion
                        #region DPV1_WRITE_RESPONSE
                        // The error triple is decoded exactly as in the read response, with the
                        // same three named values for byte 1.
                        if (m_displayFrame.RawData[0] == 223)
                        {
                            treeItems.Add(new TreeNodeInfo("C2_WRITE_NRS"));
                            if (m_displayFrame.RawData[1] == 128)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS DP/DPV1"));
                            else if (m_displayFrame.RawData[1] == 254)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS FMS"));
                            else if (m_displayFrame.RawData[1] == 255)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "HART"));
                            else
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", m_displayFrame.RawData[1]));


                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE1, ":", m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE2, ":", m_displayFrame.RawData[3]));
                        }

                        #endregion
                        break;
                    case DP_SERVICE_TYPE.C1_ALARM_ACKNOWLEDGE:
                        #region DPV1_ALARM_ACKNOWLEDGE_REQUEST
                        // Byte 92 marks the acknowledge request and 220 its error response. This
                        // branch does not check IsRequestTelegram, so any frame whose byte 0 is 92
                        // is decoded as slot, alarm type and specifier from bytes 1 to 3.
                        if (m_displayFrame.RawData[0] == 92)
                        {
                            treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C1_ALARM_ACKNOWLEDGE));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ALARM_ACK_SLOT_NUM, ":", m_displayFrame.RawData[1]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ALARM_ACK_ALARM_TYPE, ":", m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ACK_ALARM_SPECIFIER, ":", m_displayFrame.RawData[3]));
                        }
                        #endregion
                        #region DPV1_ALARM_ACKNOWLEDGE_RESPONSE
                        // The response reuses the error triple layout of bytes 1 to 3; no other
                        // fields are shown.
                        if (m_displayFrame.RawData[0] == 220)
                        {
                            treeItems.Add(new TreeNodeInfo("C1_ALARM_ACKNOWLEDGE_NRS"));
                            #region Decode Error decode
                            if (m_displayFrame.RawData[1] == 128)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS DP/DPV1"));
                            else if (m_displayFrame.RawData[1] == 254)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS FMS"));
                            else if (m_displayFrame.RawData[1] == 255)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "HART"));
                            else
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", m_displayFrame.RawData[1]));

                            #endregion
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE1, ":", m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE2, ":", m_displayFrame.RawData[3]));                           

                        }
                        #endregion

                        break;
                    case DP_SERVICE_TYPE.C2_RESOURCE_MANAGEMENT:
                        #region "DP_SCAW_RES_SERVICE"
                        // Neither the first byte nor the direction is checked, so every frame of
                        // this type gets the same layout. The server SAP comes from byte 1, and
                        // the send timeout is passed to ByteFormatter with start 2 and count 2.
                        // Unlike the initiate timeout, it is not scaled into milliseconds.
                        treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C2_RESOURCE_MANAGEMENT));
                        treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_RM_SERVER_SAP, ":", m_displayFrame.RawData[1]));
                        treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_RM_SEND_TIMEOUT, ":", ByteFormatter.Format(m_displayFrame.RawData, 2, 2)));

                        #endregion
                        break;
                    // Byte 0 equal to 87 selects the initiate layout, split by direction, and 215
                    // the error response; other values add nothing.
                    case DP_SERVICE_TYPE.C2_INITIATE:
                        #region DATA_TRANSPORT_REQ_RES_SERVICE
                        // Request 
                        if (m_displayFrame.RawData[0] == 87)
                        {
                            // The request layout reads bytes 1 to 9 unconditionally and the
                            // response layout bytes 1 to 4, so the two directions need at least 10
                            // and 5 bytes respectively.
                            treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C2_INITIATE));
                            if (m_displayFrame.IsRequestTelegram)
                            {

                                // The send timeout is a big-endian 16-bit count in units of 10 ms.
                                // For example, bytes 0x01 0x2C give 300 × 10 = 3000, which is
                                // shown with a "ms" suffix. The request must hold at least ten
                                // bytes, because bytes 4 to 9 are read unconditionally.
                                double ms = (m_displayFrame.RawData[4] * 256 + m_displayFrame.RawData[5]) * (10.0);
                                // Bytes 1 to 3 are shown as one raw group under the data-transport
                                // key, ahead of the timeout derived from bytes 4 and 5.
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_DATA, ":", ByteFormatter.Format(m_displayFrame.RawData, 1, 3)));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_SEND_TIMEOUT, ":", ms, "ms"));
                                // Byte 6 equal to 1 is shown with the DECODE_DPV1_SERVICE name;
                                // every other value, including 0, is shown as its number.
                                if (m_displayFrame.RawData[6] == 1)
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_FEATURES_SUPPORTED, ":",
                                                     DECODE_DPV1_SERVICE.FNK_DPV1_INITIATE_DS_READ_WRITE_SUPPORTED));
                                else
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_FEATURES_SUPPORTED, ":",
                                                     m_displayFrame.RawData[6]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_PROFILE_FEAT_SUPPORTED, ":",
                                                 m_displayFrame.RawData[7]));
                                // The profile identifier is big-endian across bytes 8 and 9, e.g.
                                // 0x12 0x34 gives 18 × 256 + 52 = 4660.
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_PROFILE_IDENT_NUM, ":",
                                                 (m_displayFrame.RawData[8] * 256 + m_displayFrame.RawData[9])));
                                // Anything after the fixed ten bytes is shown as additional
                                // address parameters; a 14-byte request passes start 10 and count
                                // 4.
                                if (m_displayFrame.RawData.Length > 10)
                                {
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_ADD_ADDR_PARAM, ":",
                                                     ByteFormatter.Format(m_displayFrame.RawData, 10,
                                                                          m_displayFrame.RawData.Length - 10)));
                                }

                            }
                            else
                            {
                                // In the response the fields are packed closer. Maximum length is
                                // at byte 1 and features at byte 2, with the same value-1 rule as
                                // the request. Profile features are at byte 3, and the profile
                                // identifier is a single byte at 4.
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_MAX_LENGTH, ":", m_displayFrame.RawData[1]));
                                if (m_displayFrame.RawData[2] == 1)
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_FEATURES_SUPPORTED, ":",
                                                     DECODE_DPV1_SERVICE.FNK_DPV1_INITIATE_DS_READ_WRITE_SUPPORTED));
                                else
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_FEATURES_SUPPORTED, ":",
                                                     m_displayFrame.RawData[2]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_PROFILE_FEAT_SUPPORTED, ":",
                                                 m_displayFrame.RawData[3]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_PROFILE_IDENT_NUM, ":",
                                                 m_displayFrame.RawData[4]));
                                // Trailing bytes from index 5 on become additional address
                                // parameters; e.g. 8 bytes give start 5 and count 3.
                                if (m_displayFrame.RawData.Length > 5)
                                {
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_INITIATE_ADD_ADDR_PARAM, ":",
                                                     ByteFormatter.Format(m_displayFrame.RawData, 5,
                                                                          m_displayFrame.RawData.Length - 5)));
                                }
                            }
                        }
                        // Response
                        if (m_displayFrame.RawData[0] == 215)
                        {
                            // 215 is 87 with bit 7 set; the error triple that follows is decoded
                            // as in the read and write responses.
                            treeItems.Add(new TreeNodeInfo("C2_INITIATE_NRS"));
                            #region Decode Error decode
                            if (m_displayFrame.RawData[1] == 128)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS DP/DPV1"));
                            else if (m_displayFrame.RawData[1] == 254)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS FMS"));
                            else if (m_displayFrame.RawData[1] == 255)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "HART"));
                            else
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", m_displayFrame.RawData[1]));

                            #endregion
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE1, ":", m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE2, ":", m_displayFrame.RawData[3]));
                        }
                        #endregion
                        break;
                    case DP_SERVICE_TYPE.C2_ABORT:
                        #region DATA EXECUTE_REQ_RES_SERVIVCE
                        // Abort is decoded regardless of byte 0 and direction: subnet from byte 1
                        // and instance/reason code from byte 2, so the frame needs at least three
                        // bytes.
                        treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C2_ABORT));
                        treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ABORT_SUBNET, ":",m_displayFrame.RawData[1]));
                        treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ABORT_INSTANCE_REASON_CODE, ":", m_displayFrame.RawData[2]));
                        #endregion
                        break;
                    case DP_SERVICE_TYPE.C2_DATA_TRANSPORT:
                        #region DPV1_DATA_TRANSACTION_REQ_RES_SERVICE
                        // The header is added before the byte 0 test, so a frame whose first byte
                        // is neither 81 nor 209 still yields a one-node list rather than an empty
                        // one.
                        treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C2_DATA_TRANSPORT));
                        if (m_displayFrame.RawData[0] == 81)
                        {

                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_SLOT_NUMBER, ":",
                                             m_displayFrame.RawData[1]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_INDEX, ":",
                                             m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_LENGTH, ":",
                                             m_displayFrame.RawData[3]));
                            // A transport frame of exactly four bytes shows no data node; longer
                            // frames show everything from index 4.
                            if (m_displayFrame.RawData.Length > 4)
                            {
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_DATA, ":",
                                                 ByteFormatter.Format(m_displayFrame.RawData, 4,
                                                                      m_displayFrame.RawData.Length - 4)));
                            }

                        }
                        else if (m_displayFrame.RawData[0] == 209)
                        {
                            #region Decode Error decode
                            // Value 209 (81 with bit 7 set) shows the error triple directly under
                            // the header, without the separate NRS label node the other responses
                            // add.
                            if (m_displayFrame.RawData[1] == 128)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS DP/DPV1"));
                            else if (m_displayFrame.RawData[1] == 254)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS FMS"));
                            else if (m_displayFrame.RawData[1] == 255)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "HART"));
                            else
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", m_displayFrame.RawData[1]));

                            #endregion
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE1, ":", m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE2, ":", m_displayFrame.RawData[3]));                            
                        }
                        #endregion
                        break;

                    #region DPV1_READ_ERROR

                    case DP_SERVICE_TYPE.C2_READ:
                        treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C2_READ));
                        // Requests are decoded without looking at byte 0; only responses are
                        // tested for bit 7.
                        if (m_displayFrame.IsRequestTelegram)
                        {
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":", m_displayFrame.RawData[1]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX, ":", m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":", m_displayFrame.RawData[3]));
                        }
                        else
                        {
                            // A response whose first byte has bit 7 set goes to DPV1ErrorFrames,
                            // e.g. 0xDE & 0x80 = 128. By contrast, 0x5E & 0x80 = 0 takes the
                            // normal response layout below.
                            if ((m_displayFrame.RawData[0] & 128) > 0)
                                treeItems.AddRange(DPV1ErrorFrames());
                            else
                            {
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":",m_displayFrame.RawData[1]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX, ":", m_displayFrame.RawData[2]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":", m_displayFrame.RawData[3]));
                                // Read data is only shown for non-error responses, and only when
                                // bytes follow index 3.
                                if(m_displayFrame.RawData.Length>4)
                                    treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_READ_INPUT_DATA, ":",
                                                     ByteFormatter.Format(m_displayFrame.RawData, 4,
                                                                          m_displayFrame.RawData.Length - 4)));
                            }
                           
                        }
                        break;

                    #endregion
                    #region DPV1_WRITE_ERROR
                    case DP_SERVICE_TYPE.C2_WRITE:
                        treeItems.Add(new TreeNodeInfo(DP_SERVICE_TYPE.C2_WRITE));
                        // Mirrors the read case, except that the payload after byte 3 belongs to
                        // the request and a successful response shows only slot, index and length.
                        if (m_displayFrame.IsRequestTelegram)
                        {
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":", m_displayFrame.RawData[1]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX, ":", m_displayFrame.RawData[2]));
                            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":", m_displayFrame.RawData[3]));
                            if (m_displayFrame.RawData.Length > 4)
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_WRITE_DATA, ":",
                                                 ByteFormatter.Format(m_displayFrame.RawData, 4,
                                                                      m_displayFrame.RawData.Length - 4)));
                        }
                        else
                        {
                            // Same bit 7 test as in the read case; both cases share
                            // DPV1ErrorFrames for the error layout.
                            if ((m_displayFrame.RawData[0] & 128) > 0)
                                treeItems.AddRange(DPV1ErrorFrames());
                            else
                            {
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":",m_displayFrame.RawData[1]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX, ":",m_displayFrame.RawData[2]));
                                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":",m_displayFrame.RawData[3]));
                            }
                        }
                        break;
                    #endregion
             
                    // These services share one layout: header, slot from byte 1 and length from
                    // byte 3. Byte 2 is skipped and later bytes are ignored, but each frame still
                    // needs at least four bytes.
                    case DP_SERVICE_TYPE.C2_INITIATE_LOAD:
                    case DP_SERVICE_TYPE.C2_PUSH:
                    case DP_SERVICE_TYPE.C2_PULL:
                    case DP_SERVICE_TYPE.C2_TERMINATE_LOAD:
                    case DP_SERVICE_TYPE.C2_START:
                    case DP_SERVICE_TYPE.C2_STOP:
                    case DP_SERVICE_TYPE.C2_RESUME:
                    case DP_SERVICE_TYPE.C2_RESET:
                    case DP_SERVICE_TYPE.C2_CALL:
                    case DP_SERVICE_TYPE.C2_GET_FI_STATE:
                        treeItems.Add(new TreeNodeInfo(type));
                        treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER, ":", m_displayFrame.RawData[1]));
                        treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH, ":", m_displayFrame.RawData[3]));
                        break;
                    // Only byte 1 is read, shown as the address, so two bytes are enough.
                    case DP_SERVICE_TYPE.MM_POLL:
                        treeItems.Add(new TreeNodeInfo(type));
                        treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ADDRESS, ":", m_displayFrame.RawData[1]));
                        break;
                }
            }
            // The list is returned even when nothing was added, so callers get an empty list
            // rather than null.
            return treeItems;
        }

        /// <summary>
        /// Wraps the DissectCustom list as children of a single service node, so the result is
        /// never null and simply has no children when nothing could be decoded.
        /// </summary>
        protected override TreeNodeInfo InternalDissect()
        {
            var node = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DP_SERVICE);
            node.Nodes.AddRange(DissectCustom());
            return node;
        }

        /// <summary>
        /// Builds the error-field nodes for C2_READ and C2_WRITE responses with bit 7 of byte 0
        /// set. Unlike the inline error blocks, it splits byte 2 into two nibble sub-nodes nested
        /// under the error code 1 node. It reads bytes 1 to 3, so frames shorter than four bytes
        /// throw.
        /// </summary>
        private List<TreeNodeInfo> DPV1ErrorFrames()
        {
            var treeItems=new List<TreeNodeInfo>();
            // Byte 1 gets a name for 128, 254 and 255 and is shown as a number otherwise, as in
            // the inline response blocks.
            if (m_displayFrame.RawData[1] == 128)
                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS DP/DPV1"));
            else if (m_displayFrame.RawData[1] == 254)
                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "PROFIBUS FMS"));
            else if (m_displayFrame.RawData[1] == 255)
                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", "HART"));
            else
                treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_DECODE, ":", m_displayFrame.RawData[1]));
            
            // Error code 1 is shown as byte 2 passed through ByteFormatter rather than as a plain
            // number, and this node becomes the parent of the class and code nodes.
            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE1, ":", ByteFormatter.Format(m_displayFrame.RawData, 2, 1)));
            // The high nibble is masked and then shifted right by 4, and the low nibble is masked
            // alone; e.g. byte 0xB5 gives 0xB0 >> 4 = 11 for the class and 0x05 = 5 for the code.
            int ecl = m_displayFrame.RawData[2] & 240;
            int ec2 = m_displayFrame.RawData[2] & 15;
            ecl = ecl >> 4;
            var nodeList = new List<TreeNodeInfo>();
            nodeList.Add(new TreeNodeInfo(" Class: ", ecl));
            nodeList.Add(new TreeNodeInfo(" Code: ", ec2));

            // The last entry is the error code 1 node added above, so the class and code nodes
            // nest under it. This must run before error code 2 is added, or they would attach to
            // that node instead.
            treeItems[treeItems.Count - 1].Nodes.AddRange(nodeList);
            // Byte 3 is shown unsplit as error code 2, after the nested nodes are attached.
            treeItems.Add(new TreeNodeInfo(FRAME_NODE_KEYS.FNK_ERROR_CODE2, ":", m_displayFrame.RawData[3]));

            return treeItems;
        }
    }
}
