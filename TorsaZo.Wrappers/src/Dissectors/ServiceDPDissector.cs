/*
 * Turns the service part of a DP frame into a tree of TreeNodeInfo nodes keyed by FRAME_NODE_KEYS,
 * reading every field from m_displayFrame. The constructor attaches an inner dissector for three
 * DPV0 SAP values. InternalDissect then takes one of two routes. If the SAP pair marks a DPV0
 * node, DPV0Dissect decodes by SAP. Otherwise byte 0 of RawData is taken as a function number and
 * routed to DPV1Dissect, DPNegativeResponseDecode or DPReadWriteSrvcDecode. Each helper builds and
 * returns a fresh list that the caller appends under the single service node, so the helpers share
 * no state beyond the frame.
 */
using System;
using System.Collections.Generic;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Core.Recorder;
using TorsaZo.Utils.Helpers;
using TorsaZo.Core.Recorder.TreeObjects;

namespace TorsaZo.Wrappers.Dissectors
{
	/// <summary>
	/// Dissector for the DP service layer; its output is built in InternalDissect and extended by
	/// whatever inner dissectors the constructor registered.
	/// </summary>
	internal class ServiceDPDissector : Dissector
	{
		/// <summary>
		/// The base constructor runs first, so m_displayFrame is already set when IsDPV0Node is
		/// read here; non-DPV0 frames and unlisted SAP values get no inner dissector.
		/// </summary>
		public ServiceDPDissector( DisplayFrame displayFrame ) : base( displayFrame )
		{
			if( IsDPV0Node )
			{
				// The peer's SAP is the destination in a request and the source in a response, so
				// the same case label matches both directions of one exchange.
				switch( m_displayFrame.IsRequestTelegram ? m_displayFrame.DSAP : m_displayFrame.SSAP )
				{
				case DissectorConstants.VAL_DPV0_MS_DSAP_CHK_CONFIG: // 62:
					m_innerDissectors.Add( new DPV0CheckConfigDissector( m_displayFrame ) );
					break;
				case DissectorConstants.VAL_DPV0_MS_DSAP_DIAGNOSIS: // 60:
					m_innerDissectors.Add( new DPV0DiagnoseDissector( m_displayFrame ) );
					break;
				case DissectorConstants.VAL_DPV0_MS_DSAP_SET_PARAM: // 61:
					m_innerDissectors.Add( new DPV0SetParametersDissector( m_displayFrame ) );
					break;
				}
			}

		}

		/// <summary>
		/// True for a request sent from the VAL_MS0_SAP source, or a response sent to it, and also
		/// when both SAPs are VAL_MM_SAP or both are VAL_NIL_SAP; any other SAP combination is
		/// routed to the function-number decoding in InternalDissect.
		/// </summary>
		private bool IsDPV0Node
		{
			get
			{
				if( m_displayFrame.IsRequestTelegram && m_displayFrame.SSAP == DissectorConstants.VAL_MS0_SAP ) //62 )
					return true;
				if( !m_displayFrame.IsRequestTelegram && m_displayFrame.DSAP == DissectorConstants.VAL_MS0_SAP ) //62 )
					return true;
				if( ( m_displayFrame.DSAP == DissectorConstants.VAL_MM_SAP ) && ( m_displayFrame.SSAP == DissectorConstants.VAL_MM_SAP ) )	//54 && 54
					return true;
				// A frame with both SAPs nil counts as DPV0; DPV0Dissect later reaches its
				// VAL_NIL_SAP case, which decodes data exchange.
				return ( ( m_displayFrame.DSAP == DissectorConstants.VAL_NIL_SAP ) && ( m_displayFrame.SSAP == DissectorConstants.VAL_NIL_SAP ) );
			}
		}

		/// <summary>
		/// Produces the service node and its children, or null when the frame is not at the DP
		/// protocol level or has no service name.
		/// </summary>
		protected override TreeNodeInfo InternalDissect()
		{
			// Returning null rather than an empty node tells the caller that this dissector
			// contributes nothing for the frame.
			if( ( m_displayFrame.Protocol != ProtocolLevel.DP ) || ( m_displayFrame.ServiceName == String.Empty ) )
				return null;		

			TreeNodeInfo serviceNode = new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DP_SERVICE );

			// The SAP test is checked first, so a DPV0 frame is never interpreted by function
			// number, even when its byte 0 falls in a DPV1 range.
			if( this.IsDPV0Node )
			{
				serviceNode.Nodes.AddRange( DPV0Dissect() );
			}
			else
			{
				// At least two bytes are required; the function number is byte 0, as shown below.
				// Shorter frames still get an empty service node.
				if( m_displayFrame.RawData.Length > 1 )
				{
					// The function node and each of its three children render the same byte 0;
					// only the node key differs between them.
					TreeNodeInfo FunctionNodeInfo = new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FUNCTION_NUM
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) );

					serviceNode.Nodes.Add( FunctionNodeInfo );
					// take the decoding from the start conf
					FunctionNodeInfo.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FN_ERROR_FRAME
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

					FunctionNodeInfo.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FN_PROFIBUS_DP
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );


					FunctionNodeInfo.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FN_FUNCTION_CODE
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

					// adding the functionnumberspecific informations
					byte functionNum = m_displayFrame.RawData[0];

					// Both bounds are exclusive, and this range is tested before the
					// negative-response range, so a value lying in both ranges is decoded as DPV1.
					if( ( functionNum > DissectorConstants.MIN_DPV1_FC ) && ( functionNum < DissectorConstants.MAX_DPV1_FC ) )
					{
						serviceNode.Nodes.AddRange( DPV1Dissect( functionNum ) );
					}
					else
					{
						// The lower bound is exclusive and the upper bound inclusive; any value
						// outside both ranges falls through to the read/write decoder.
						if( ( functionNum > DissectorConstants.MIN_DP_NRS_FC ) && ( functionNum <= DissectorConstants.MAX_DP_NRS_FC ) )
						{
							serviceNode.Nodes.AddRange( DPNegativeResponseDecode() );
						}
						else
						{
							// Read and write services
							serviceNode.Nodes.AddRange( DPReadWriteSrvcDecode( functionNum ) );
						}
					}
				}
			}

			// The node is returned even when it has no children, for example when RawData holds
			// fewer than two bytes on the non-DPV0 route.
			return serviceNode;
		}

		/// <summary>
		/// Builds the DPV0 children. functionNum starts at zero and is only overwritten for a
		/// VAL_MM_SAP pair with data, so an empty MM frame matches none of the 0x41–0x47 cases
		/// below.
		/// </summary>
		protected List<TreeNodeInfo> DPV0Dissect()
		{
			List<TreeNodeInfo> subList = new List<TreeNodeInfo>();

			// what kind of function is this instance ?
			byte functionNum = 0x00;

			// to get the node informations
			if( ( m_displayFrame.DSAP == DissectorConstants.VAL_MM_SAP ) && ( m_displayFrame.SSAP == DissectorConstants.VAL_MM_SAP ) )
			{
				// Only a frame whose two SAPs are both VAL_MM_SAP gets this function-number node;
				// its function-code child is taken from byte 1, while the other two children use
				// byte 0.
				TreeNodeInfo FunctionNodeInfo = new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FUNCTION_NUM );
				FunctionNodeInfo.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FN_ERROR_FRAME
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

				FunctionNodeInfo.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FN_PROFIBUS_DP
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

				FunctionNodeInfo.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FN_FUNCTION_CODE
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );

				subList.Add( FunctionNodeInfo );
				// With no payload, the frame gets only a poll marker under the function node, and
				// functionNum stays zero.
				if( m_displayFrame.RawData.Length > 0 )
				{
					functionNum = Convert.ToByte( m_displayFrame.RawData[0] );
				}
				else
				{
					FunctionNodeInfo.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_FN_MM_POLL ) );
				}
			}

			// the dpv0 dissecting
			byte otherSapVal = ( m_displayFrame.IsRequestTelegram ? m_displayFrame.DSAP : m_displayFrame.SSAP );

			// For an MM pair or a nil pair, both SAPs are equal, so the request/response choice
			// above makes no difference and the VAL_MM_SAP or VAL_NIL_SAP case is reached
			// directly.
			switch( otherSapVal )
			{
			// 36 is disseccted in the functionnum part
			case DissectorConstants.VAL_DPV0_MS_DSAP_SET_SLAVE_ADD:
				// Set_slave_address
				if( m_displayFrame.IsRequestTelegram )
				{
					// Request layout: byte 0 is the new address, bytes 1–2 the ident number, byte
					// 3 the no-address-change flag, and byte 4 onward the remaining slave data; a
					// response adds nothing.
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_SET_SLV_ADD_NEW_SLAVE_ADD
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_SET_SLV_ADD_IDENT_NUM
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 2 ) ) );

					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_SET_SLV_ADD_NO_ADD_CHG
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3 , 1 ) ) );

					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_SET_SLV_ADD_REM_SLAVE_DATA
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 4 ) ) );
				}
				break;
			case DissectorConstants.VAL_DPV0_MS_DSAP_READ_INPUT:
				// Input data exists only in the response, and only when the payload is non-empty;
				// the whole payload from byte 0 is shown.
				if( !m_displayFrame.IsRequestTelegram && m_displayFrame.RawData.Length > 0 )
				{
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DATA_EXCH_INP_DATA
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 ) ) );
				}
				break;
			case DissectorConstants.VAL_DPV0_MS_DSAP_READ_OUTPUT:
				if( !m_displayFrame.IsRequestTelegram && m_displayFrame.RawData.Length > 0 )
				{
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_READ_OUTPUT_DATA
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 ) ) );
				}
				break;
			case DissectorConstants.VAL_DPV0_MS_DSAP_GLOBAL_CONTROL:
				// Global control
				if( m_displayFrame.IsRequestTelegram )
				{
					// A command byte of zero gets the extra OPERATE label after a dash; any other
					// value is shown as the raw byte. Byte 1 holds the group select.
					if( m_displayFrame.RawData[0] == 0x00 )
					{
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_GLB_CONTROL_COMMAND
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 )
							, "-" , FRAME_NODE_KEYS.FNK_GLB_CONTROL_COMMAND_OPERATE ) );
					}
					else
					{
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_GLB_CONTROL_COMMAND
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );
					}

					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_GLB_CONTROL_GROUP_SELECT
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );
				}
				break;
			case DissectorConstants.VAL_DPV0_MS_DSAP_GET_CONFIG:
				// Configuration data is decoded only from the response, using the whole payload.
				if( !m_displayFrame.IsRequestTelegram )
				{
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_GET_CONFIG_DATA
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 ) ) );
				}
				break;
			// A request is shown as clock value or as output data, depending on ServiceType1 in
			// the copied header; a response may get a diag flag and then the input data.
			case DissectorConstants.VAL_NIL_SAP:
				// Data Exchange
				if( m_displayFrame.IsRequestTelegram )
				{
					// are we communcating against a special device(lwl) ?
					if( m_displayFrame.TFrameCopy.Header.Pattern.ServiceType1 == 8 )
					{
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_CLOCK_VALUE
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 ) ) );
					}
					else
					{
						{
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DATA_EXCH_OUT_DATA
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 ) ) );
						}
					}
				}
				else
				{
					// if the requestframe was an serivce with an response we get the informations
					// about the diag-flag!
					if( m_displayFrame.TFrameCopy.Header.Pattern.ServiceType4 == 10 )
					{
						// The flag is only ever set to yes here; when ServiceType4 differs, no
						// diag-flag node is added at all.
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DATA_EXCH_DIAG_FLAG
							, ":" , FRAME_NODE_KEYS.FNK_YES ) );
					}

					// we are in the response frame
					if( m_displayFrame.RawData.Length >= 1 )
					{
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DATA_EXCH_INP_DATA
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 ) ) );
					}
				}
				break;
			// The nested switch uses functionNum from the MM branch above; values outside
			// 0x41–0x47 add nothing.
			case DissectorConstants.VAL_MM_SAP:
				// the function number decides what is decoded
				switch( functionNum )
				{
				case 0x41:
					// Diagnosis with DP-OLM
					break;
				case 0x42:
					// Start Seq
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_START_SEQ_AREA_CODE
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

					// Area code is byte 0 and timeout bytes 1–2; only the response adds the
					// maximum data unit length at byte 3.
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_START_SEQ_TIMEOUT
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 2 ) ) );

					if( !m_displayFrame.IsRequestTelegram )
					{
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_START_SEQ_MAX_LEN_DATA_UNIT
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3 , 1 ) ) );
					}
					break;
				case 0x43:
					// download
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DOWNLOAD_AREA_CODE
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

					// Area code is byte 0 and address offset bytes 1–2; the request then carries
					// the data from byte 3, while the response stops at the offset.
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DOWNLOAD_ADD_OFFSET
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 2 ) ) );

					// not in the responsepart
					if( m_displayFrame.IsRequestTelegram )
					{
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DOWNLOAD_DATA
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3     ) ) );
					}
					break;
				case 0x44:
					// upload
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_UPLOAD_AREA_CODE
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_UPLOAD_ADD_OFFSET
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 2 ) ) );

					// The request ends with a one-byte length at byte 3, and the response carries
					// the uploaded data from byte 3 to the end.
					if( m_displayFrame.IsRequestTelegram )
					{
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_UPLOAD_DATA_LEN
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3 , 1 ) ) );
					}
					else
					{
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_UPLOAD_DATA
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3 ) ) );
					}
					break;
				case 0x45:
					break;
				case 0x46:
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ACT_PARAM_BRCT_AREA_CODE
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );
					break;
				// Activation uses byte 0 for the area code and byte 1 for the activate value; the
				// broadcast variant above reads only byte 0.
				case 0x47:
					// Act Param
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ACT_PARAM_AREA_CODE
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ACT_PARAM_ACTIVATE
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );
					break;
				}
				break;
			}
			return subList;
		}

		// decoding v1-service
		private List<TreeNodeInfo> DPV1Dissect( byte functionNum )
		{
			// Decodes one DPV1 function number into a list; function numbers without a case, and
			// the cases with only a comment, return an empty list.
			List<TreeNodeInfo> subList = new List<TreeNodeInfo>( );

			switch( functionNum )
			{
			case 0x56:
				// Active Configuration
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_RM_SERVER_SAP
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

				// Server SAP is byte 0 and send timeout bytes 1–2.
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_RM_SEND_TIMEOUT
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 2 ) ) );
				break;
			case 0x57:
				subList.AddRange( DPV1Initiate() );
				break;
			case 0x58:
				// Abort
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ABORT_SUBNET
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

				// The instance and reason-code children are both rendered from byte 1, the same
				// byte shown on this parent node.
				TreeNodeInfo abortInfoNode = new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ABORT_INSTANCE_REASON_CODE
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) );
				subList.Add( abortInfoNode );

				abortInfoNode.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_INSTANCE
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );
				abortInfoNode.Nodes.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_REASON_CODE
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );
				break;
			case 0x5c:
				// alarm ack
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ALARM_ACK_SLOT_NUM
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ALARM_ACK_ALARM_TYPE
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ACK_ALARM_SPECIFIER
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 2 , 1 ) ) );
				break;
			case 0x48:
				// DI, IC, S2, MA, DBTI
				break;
			// Slot is byte 0, index byte 1 and length byte 2, and the data runs from byte 3 to the
			// end; the length byte does not limit the data shown.
			case 0x51:
				// DataTransport
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_SLOT_NUMBER
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_INDEX
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_LENGTH
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 2 , 1 ) ) );

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DATA_TRANSPORT_DATA
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3 ) ) );
				break;
			case 0x59:
				// Obsolete -- Reserved
				break;
			case 0x5a:
				// Identify - IsRequestTeleradio Only
				break;
			case 0x5b:
				// Report - IsRequestTeleradio Only
				break;
			}
			return subList;
		}

		// v1-service - initiate
		private List<TreeNodeInfo> DPV1Initiate()
		{
			// Walks RawData with a running offset pos, so every field position depends on the
			// direction-specific prefix read first.
			List<TreeNodeInfo> subList = new List<TreeNodeInfo>( );

			int pos = 0;

			// telegramm to the slave ?
			if( m_displayFrame.IsRequestTelegram )
			{
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_RESERVED
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 3 ) ) );
				// A request starts with 3 reserved bytes (0–2) and a 2-byte send timeout (3–4),
				// leaving pos at 5.
				pos += 3;

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_INITIATE_SEND_TIMEOUT
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 2 ) ) );
				pos += 2;
			}
			else
			{
				// response from slave
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_INITIATE_MAX_LEN_DATA_UNIT
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 1 ) ) );
				// A response starts with a single max-data-unit byte, leaving pos at 1.
				pos++;
			}

			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_INITIATE_FEATURES_SUPPORTED
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 2 ) ) );
			pos += 2;

			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_INITIATE_PROFILE_FEAT_SUPPORTED
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 2 ) ) );
			pos += 2;
			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_INITIATE_PROFILE_IDENT_NUM
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 2 ) ) );
			// After the three 2-byte fields, pos is 11 for a request (5 + 6) or 7 for a response
			// (1 + 6).
			pos += 2;

			Byte sType;		// typ der quelladresse
			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_S_TYPE
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 1 ) ) );
			// The byte is formatted first and then read with a post-increment, so pos moves past
			// the type byte; in a request sType comes from byte 11.
			sType = m_displayFrame.RawData[pos++];

			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_S_LEN
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 1 ) ) );
			// The source and destination length bytes are only displayed; the offsets below are
			// fixed and do not use them.
			pos++;

			Byte dType;		// typ der zieladresse
			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_D_TYPE
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 1 ) ) );
			dType = m_displayFrame.RawData[pos++];

			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_D_LEN
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 1 ) ) );
			pos++;

			// In a request, the addresses start at byte 15: six network-address bytes (15–20),
			// then the MAC address from byte 21 to the end. In a response they start at byte 11.
			if( sType == 0x01 )
			{
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_S_NETWORK_ADDRESS
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 6 ) ) );
				pos += 6;

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_S_MAC_ADDRESS
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos ) ) );
			}
			else if( dType == 0x01 )
			{
				// Reached only when sType is not 1, so when both types are 1 only the source
				// address is decoded.
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_D_NETWORK_ADDRESS
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos , 6 ) ) );
				pos += 6;

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_D_MAC_ADDRESS
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , pos ) ) );
			}

			return subList;
		}

		/// <summary>
		/// decode Negativ ResponseFrame
		/// </summary>
		/// <returns></returns>
		private List<TreeNodeInfo> DPNegativeResponseDecode()
		{
			// Byte 0 is the error-decode value and byte 1 the first error code, with byte 2 the
			// second; the class and code children are added only when byte 0 equals
			// VAL_ERROR_DECODE_DPV1.
			List<TreeNodeInfo> subList = new List<TreeNodeInfo>( );

			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_NRS_ERROR_DECODE
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );

			byte errorDecode = m_displayFrame.RawData[0];

			TreeNodeInfo master = new TreeNodeInfo( FRAME_NODE_KEYS.FNK_NRS_ERROR_CODE_1
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) );
			subList.Add( master );

			if( errorDecode == DissectorConstants.VAL_ERROR_DECODE_DPV1 )
			{
				// this is an error code decode path
				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ERROR_CLASS
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );

				subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_ERROR_CODE
					, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );
			}

			// The second error code is appended after any class/code nodes, so the node order
			// depends on the decode value.
			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_NRS_ERROR_CODE_2
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , 2 , 1 ) ) );

			return subList;
		}

		/// <summary>
		/// DPv1 read/write data decode
		/// </summary>
		private List<TreeNodeInfo> DPReadWriteSrvcDecode( byte functionNum )
		{
			// Slot, index and length are bytes 0, 1 and 2. The index byte stored in sn selects
			// between the plain read/write data path and the extended path.
			List<TreeNodeInfo> subList = new List<TreeNodeInfo>( );

			byte sn = m_displayFrame.RawData[1];
			byte length = m_displayFrame.RawData[2];

			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_GENERAL_SLOT_NUMBER
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , 0 , 1 ) ) );
			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_GENERAL_INDEX
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , 1 , 1 ) ) );
			subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_GENERAL_LENGTH
				, ":" , ByteFormatter.Format( m_displayFrame.RawData , 2 , 1 ) ) );

			// Data appears only for a 0x5e response or a 0x5F request; its length comes from byte
			// 2, so a length of 4 shows bytes 3–6.
			if( sn != 0xFF ) // we are in the v1 with some content!
			{
				if( ( functionNum == 0x5e ) && ( !m_displayFrame.IsRequestTelegram ) )
				{
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_READ_DATA
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3 , length ) ) );
				}

				if( ( functionNum == 0x5F ) && ( m_displayFrame.IsRequestTelegram ) )
				{
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_WRITE_DATA
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3 , length ) ) );
				}
			}
			else
			{
				// we are in the v2-part of the v1-frame
				if( m_displayFrame.RawData.Length > 3 )
				{
					// Byte 3 is the extended function number and is shown before the per-value
					// layout below; values above 0x09 get only this node.
					subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_EXTENDED_FUNC_NUM
						, ":" , ByteFormatter.Format( m_displayFrame.RawData , 3 , 1 ) ) );

					switch( m_displayFrame.RawData[3] )
					{
					// These six values share a layout: a reserved byte 4 and a 2-byte index at
					// bytes 5–6.
					case 0x04://ud_write_pdu:
					case 0x05://ud_read_pdu:
					case 0x06://ud_takeover_write_pdu:
					case 0x07://ud_takeover_read_pdu:
					case 0x08://ud_read_error_pdu:
					case 0x09://ud_active_read_pduy:
						// For now we print the navigation keys for the variable know ;-)
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_RESERVED
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 4 , 1 ) ) );

						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_FI_INDEX
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 5 , 2 ) ) );
						break;
					// Same byte positions as above, but both fields are labelled reserved.
					case 0x03://ud_read_error_ind:
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_RESERVED
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 4 , 1 ) ) );

						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_RESERVED
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 5 , 2 ) ) );
						break;
					// Options byte 4, a 4-byte sequence number at bytes 5–8, and the remaining
					// data from byte 9.
					case 0x01://ud_enter_segment_mode_ind:
					case 0x02://ud_exit_segment_mode_ind:
						// Now we do decode this messages
						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_OPTIONS
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 4 , 1 ) ) );

						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_SEQ_NUMBER
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 5 , 4 ) ) );

						subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_LR_DATA
							, ":" , ByteFormatter.Format( m_displayFrame.RawData , 9 ) ) );
						break;
					// Both directions use bytes 4–12. Byte 4 and bytes 11–12 change meaning with
					// direction (options and timeout in the request, maximum segment length and
					// response delay in the response); the index (5–6) and length (7–10) fields
					// keep their positions.
					case 0x00://ud_enter_segment_mode_req:
						if( m_displayFrame.IsRequestTelegram )
						{
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_OPTIONS
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 4 , 1 ) ) );
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_LR_INDEX
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 5 , 2 ) ) );
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 7 , 4 ) ) );
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_INTERSEG_REQ_TIMEOUT
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 11 , 2 ) ) );
						}
						else
						{
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_MAX_SEGMENT_LEN
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 4 , 1 ) ) );
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_LR_INDEX
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 5 , 2 ) ) );
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_LR_LENGTH
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 7 , 4 ) ) );
							subList.Add( new TreeNodeInfo( FRAME_NODE_KEYS.FNK_DPV2_MAX_RESPONSE_DELAY
								, ":" , ByteFormatter.Format( m_displayFrame.RawData , 11 , 2 ) ) );
						}
						break;
					}
				}
			}
			return subList;
		}
	}
}
