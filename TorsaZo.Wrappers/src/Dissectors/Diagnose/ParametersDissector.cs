/*
 * Turns a recorded PROFIBUS DP parameter frame and the slave's configuration into a tree of
 * display nodes. InternalDissect runs InitializeFromFrame, which splits the raw frame into the
 * seven fixed header bytes and the user parameter bytes and fetches the slave's configuration from
 * the recorder. SetParametersData then stores both in fields and looks up the slave's GSD data by
 * ident number. DissectCustom and the Parse* helpers read only those fields, so SetParametersData
 * must run before DissectCustom. User parameter bytes are decoded as DPV1 status bytes, as
 * GSD-described parameters, and per module by matching configuration identifiers against the GSD
 * module list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TorsaZo.Wrappers.Recorder;
using TorsaZo.Core.Recorder.TreeObjects;
using TorsaZo.Utils.Helpers;
using TorsaZo.Wrappers;
using PARSEGSDLib;

namespace TorsaZo.Wrappers.Dissectors.Diagnose
{
	internal class ParametersDissector : Dissector
	{
		#region bits
		/// <summary>
		/// Bits of the station status byte, the first header byte of the frame.
		/// </summary>
		[Flags]
		public enum prm0 : int
		{
			WdOn = 8,
			Freeze = 16,
			Sync = 32,
			Unlock = 64,
			Lock = 128
		}
		/// <summary>
		/// Bits of the first user parameter byte, which ParseDPV1 reads as DPV1 status 1.
		/// </summary>
		[Flags]
		public enum prm1 : int
		{
			WD_Base_1ms = 4,
			Pub_Enable = 32,
			Fail_Safe = 64,
			DPV1_Enable = 128
		}
		/// <summary>
		/// Bits of the second user parameter byte, which ParseDPV1 reads as DPV1 status 2.
		/// </summary>
		[Flags]
		public enum prm2 : int
		{
			Check_Cgf_Mode = 0x01,
			En_Update_Alarm = 0x04,
			En_Status_Alarm = 0x08,
			En_MS_Alarm = 0x10,
			En_Diag_Alarm = 0x20,
			En_Proc_Alarm = 0x40,
			En_PP_Alarm = 0x80
		}
		#endregion

		#region member
		private byte[] m_cfgData;
		/// <summary>
		/// Number of usable bytes in m_cfgData; it is set to 0 when the reported length exceeds the
		/// array, so indexing stays within bounds.
		/// </summary>
		private int m_cfgLength;
		private byte[] m_extParameterData;
		/// <summary>
		/// Number of user parameter bytes still to be shown; DissectCustom lowers it by 3 once the
		/// DPV1 status bytes have been decoded.
		/// </summary>
		private int m_extParameterLength;
		private byte m_groupIdent;
		private uint m_identNo;
		private bool m_isDPV1;
		private bool m_isGSDAvailable;
		private bool m_isModularStation;
		private bool m_isStructuredPrm;
		private bool m_isValidCfgData;
		private bool m_isValidPrmData;
		private int m_minTsdr;
		private IDP_Slave m_slave;
		private IDP_Slave3 m_slave3;
		private int m_slotCount;
		private byte m_stationStatus;
		/// <summary>
		/// Watchdog unit in milliseconds, 10 by default and 1 for a DPV1 slave whose WD_Base_1ms
		/// bit is set.
		/// </summary>
		private int m_timeBase;
		/// <summary>
		/// Watchdog time in milliseconds, the product of both watchdog factors and m_timeBase.
		/// </summary>
		private int m_watchDog;
		#endregion

		public ParametersDissector()
			: base()
		{
		}

		public ParametersDissector(DisplayFrame displayFrame)
			: base(displayFrame)
		{
		}

		public object Groups
		{
			get
			{
				// Walks a single set bit from bit 0 to bit 7, and each bit position n maps to
				// group n+1; for example, a group ident of 0x05 yields "1 3 " with a trailing
				// space.
				byte anIndex = 0x01;

				// no group bit set
				if (this.m_groupIdent == 0x00)
				{
					return PARAMETERS_NODE_NAMES.GSDK_GROUP_ALL;
				}

				// parse first 8 groups
				StringBuilder theGroupNoBuilder = new StringBuilder();
				for (int i = 1; i <= 8; i++)
				{
					if ((this.m_groupIdent & anIndex) > 0)
					{
						theGroupNoBuilder.Append(i).Append(" ");
					}
					anIndex <<= 1;
				}
				return theGroupNoBuilder.ToString();
			}
		}

		#region methods
		/// <summary>
		/// Copies the decoded frame and the configuration into fields and resolves GSD data. A zero
		/// ident number marks the parameter data as invalid and skips the GSD lookup.
		/// </summary>
		public void SetParametersData(Recording.CDiagGetSlaveParameters slaveParameters, Recording.CDiagGetSlaveConfiguration slaveConfig)
		{
			Recording.CPbDPPrmData anLastPrm = slaveParameters.LastPrmData;
			this.m_slotCount = 0;
			this.m_isValidCfgData = (slaveConfig.CfgDataLength > 0);
			this.m_stationStatus = anLastPrm.StationStatus;
			this.m_minTsdr = anLastPrm.MinTsdr;
			// Big-endian ident number; for example, high byte 0x80 and low byte 0x6A give 0x806A.
			this.m_identNo = anLastPrm.IdentNumberHighByte * 256u + anLastPrm.IdentNumberLowByte;
			this.m_isValidPrmData = (this.m_identNo != 0);
			this.m_groupIdent = anLastPrm.GroupIdent;
			this.m_extParameterData = anLastPrm.UsrPrmData;
			// When ExtPrmData is present, the stored length is taken as 7 bytes shorter than
			// LastPrmDataLength.
			if (slaveParameters.ExtPrmData.ExtPrmData == null)
			{
				this.m_extParameterLength = slaveParameters.LastPrmDataLength;
			}
			else
			{
				this.m_extParameterLength = slaveParameters.LastPrmDataLength - 7;
			}
			// A length larger than the array would make later byte formatting run past the data,
			// so no user parameters are shown at all.
			if (this.m_extParameterLength > this.m_extParameterData.Length)
			{
				this.m_extParameterLength = 0;
			}
			this.m_cfgData = slaveConfig.CfgData;
			if (slaveConfig.CfgData != null)
			{
				this.m_cfgLength = (slaveConfig.CfgDataLength <= slaveConfig.CfgData.Length) ? slaveConfig.CfgDataLength : 0;
			}
			else
			{
				this.m_cfgLength = slaveConfig.CfgDataLength;
			}
			this.m_timeBase = 10;
			if (this.m_identNo != 0)
			{
				// Both GSD views are fetched by the same ident number; only m_slave is checked for
				// null, and the later code uses m_slave3 whenever m_isGSDAvailable is set.
				this.m_slave = GsdCache.GetSlaveInfo<IDP_Slave>(this.m_identNo);
				this.m_slave3 = GsdCache.GetSlaveInfo<IDP_Slave3>(this.m_identNo);
				if (this.m_slave != null)
				{
					this.m_isGSDAvailable = true;
					this.m_slotCount = this.m_slave.MaxModule;
					this.m_isModularStation = (this.m_slave.ModularStation == 1);
					this.m_isDPV1 = this.m_slave3.IsDPV1Slave;
					// The structured-parameter flag and the 1 ms watchdog base are read from user
					// parameter bytes 2 and 0 only for DPV1 slaves; other slaves keep the 10 ms
					// base.
					if (this.m_isDPV1)
					{
						if (this.m_extParameterLength > 0)
						{
							//Structered Parameter
							this.m_isStructuredPrm = ((this.GetExtParameterData(2) & 0x08) != 0);
							//Timebase 1ms / 10ms
							if ((this.GetExtParameterData(0) & 0x04) > 0)
							{//WD_Base_1ms
								this.m_timeBase = 1;
							}
						}
					}
				}
			}
			// For example, WdFact1 = 10 and WdFact2 = 20 with the default 10 ms base give a 2000
			// ms watchdog.
			this.m_watchDog = anLastPrm.WdFact1 * anLastPrm.WdFact2 * this.m_timeBase;
		}
		/// <summary>
		/// Builds the node list in a fixed order: standard parameters first, then the DPV1 status,
		/// then the remaining user parameters as a compact block or as a modular block followed by
		/// one node per installed module.
		/// </summary>
		public List<TreeNodeInfo> DissectCustom()
		{
			List<TreeNodeInfo> aNodeList = new List<TreeNodeInfo>();
			if (this.m_isValidPrmData)
			{

				aNodeList.AddRange(this.ParseStandardParams());
				if (this.m_isDPV1)
				{
					TreeNodeInfo anDpv1Node = this.ParseDPV1();
					if (anDpv1Node != null)
					{
						aNodeList.Add(anDpv1Node);
						// The three DPV1 status bytes are already shown, so they are removed from
						// the count; if nothing is left, no extended parameter node is added.
						this.m_extParameterLength -= 3;
					}
				}

				if (this.m_extParameterLength > 0)// no parameters if only 3 Bytes
				{
					if (this.m_isGSDAvailable)
					{
						if (this.m_isModularStation)
						{
							aNodeList.Add(this.ParseParameters(PARAMETERS_NODE_NAMES.GSDK_EXT_MODULAR));
							aNodeList.AddRange(this.ParseInstalledModules());
						}
						else
						{
							aNodeList.Add(this.ParseParameters(PARAMETERS_NODE_NAMES.GSDK_EXT_COMPACT));
						}
					}
					else// no gsd
					{
						aNodeList.Add(this.ParseParameters(PARAMETERS_NODE_NAMES.GSDK_EXT_COMPACT));
					}
				}
			}
			else// (! m_isValidParmData)
			{
				aNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_NO_PARMETERS_INFO));
			}
			return aNodeList;
		}
		#endregion

		#region helpers
		/// <summary>
		/// Reads the frame only when it holds at least the 7 header bytes. Otherwise, or when the
		/// recorder call does not return REC_OK, no field is updated, so a fresh instance keeps
		/// m_isValidPrmData false and DissectCustom reports that there are no parameters.
		/// </summary>
		private void InitializeFromFrame()
		{
			if ((m_displayFrame.RawData != null) && (m_displayFrame.RawData.Length >= 7))
			{
				Recording.CDiagGetSlaveParameters aSlaveParameters = new Recording.CDiagGetSlaveParameters();
				aSlaveParameters.LastPrmData.StationStatus = m_displayFrame.RawData[0];
				aSlaveParameters.LastPrmData.WdFact1 = m_displayFrame.RawData[1];
				aSlaveParameters.LastPrmData.WdFact2 = m_displayFrame.RawData[2];
				aSlaveParameters.LastPrmData.MinTsdr = m_displayFrame.RawData[3];
				aSlaveParameters.LastPrmData.IdentNumberHighByte = m_displayFrame.RawData[4];
				aSlaveParameters.LastPrmData.IdentNumberLowByte = m_displayFrame.RawData[5];
				aSlaveParameters.LastPrmData.GroupIdent = m_displayFrame.RawData[6];
				// Every byte after the 7-byte header is user parameter data; a frame of exactly 7
				// bytes gives an empty array and a length of 0.
				aSlaveParameters.LastPrmData.UsrPrmData = new byte[m_displayFrame.RawData.Length - 7];
				for (int i = 0; i < m_displayFrame.RawData.Length - 7; i++)
				{
					aSlaveParameters.LastPrmData.UsrPrmData[i] = m_displayFrame.RawData[i + 7];
				}
				aSlaveParameters.LastPrmDataLength = (ushort)(m_displayFrame.RawData.Length - 7);
				// Config Data from PROFIBUS
				if (m_displayFrame.RecorderChannel != null)
				{
					// Uses the first byte from BitConverter, which is the low-order byte of the
					// destination address on little-endian machines, as the slave address for the
					// configuration query.
					byte[] anAdr4Byte = BitConverter.GetBytes(m_displayFrame.RawDestinationAddress);
					byte anAdr = anAdr4Byte[0];
					Recording.CDiagGetSlaveConfiguration aSlaveConfig = new Recording.CDiagGetSlaveConfiguration();
					Recording.REC_Result aResult = Recording.Recorder.DiagGetSlaveConfiguration(m_displayFrame.RecorderChannel.ChannelID, anAdr, ref aSlaveConfig);
					if (aResult == Recording.REC_Result.REC_OK)
					{
						SetParametersData(aSlaveParameters, aSlaveConfig);
					}
				}
			}
		}

		/// <summary>
		/// Returns 0 instead of throwing when the offset is outside the array or the array is null,
		/// so parsers can read fixed offsets of short parameter blocks.
		/// </summary>
		private byte GetExtParameterData(int iOffset)
		{
			byte anValue = 0x00;

			try
			{
				anValue = this.m_extParameterData[iOffset];
			}
			catch (Exception)
			{
			}

			return anValue;
		}
		#endregion

		#region parse-Gui Node
		/// <summary>
		/// Shows the raw user parameter bytes and, when GSD data exists, decodes the station-level
		/// parameters described there; otherwise a node says that decoding is not possible.
		/// </summary>
		private TreeNodeInfo ParseParameters(PARAMETERS_NODE_NAMES parametersNodeName)
		{
			TreeNodeInfo anNode = new TreeNodeInfo(parametersNodeName);

			anNode.Nodes.Add(this.ParseExtParametersData(this.m_extParameterData, this.m_extParameterLength));

			if (m_isGSDAvailable)
			{
				if (this.m_slave3.ExtUserParamCollection.Count > 0)
				{
					anNode.Nodes.AddRange(this.ParseParamCollection(this.m_slave3.ExtUserParamCollection, this.m_slave.LenUserParams));
				}
			}
			else
			{
				anNode.Nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_EXT_PARAM_DECODING_IMPOSSIBLE));
			}
			return anNode;
		}
		private TreeNodeInfo ParseExtParametersData(byte[] data, int length)
		{
			return ParseExtParametersData(data, 0, length);
		}
		/// <summary>
		/// Formats length bytes starting at startIndex, or shows the "none" key when length is 0 or
		/// negative.
		/// </summary>
		private TreeNodeInfo ParseExtParametersData(byte[] data, int startIndex, int length)
		{
			TreeNodeInfo anNode = new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_EXT_PARAMETERS, ":");

			if (length > 0)
			{
				anNode.TranslationKeys.Add(ByteFormatter.Format(data, startIndex, length));
			}
			else
			{
				anNode.TranslationKeys.Add(PARAMETERS_NODE_NAMES.GSDK_NONE);
			}

			return anNode;
		}
		/// <summary>
		/// The ident node gets GSD model and vendor children when m_slave is an IDP_Station, or
		/// hints to import a GSD file when no GSD is found. Flag nodes follow in station status bit
		/// order.
		/// </summary>
		private List<TreeNodeInfo> ParseStandardParams()
		{
			List<TreeNodeInfo> anNodeList = new List<TreeNodeInfo>();
			TreeNodeInfo anIdentnoNode = new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_IDENT_NO, ":", this.m_identNo.ToString("X4"));
			IDP_Station aStationSlave;
			TreeNodeInfo aModelNameNode;
			prm0 aPrm0;

			anNodeList.Add(anIdentnoNode);

			if (this.m_isGSDAvailable)
			{
				aStationSlave = this.m_slave as IDP_Station;
				if (aStationSlave != null)
				{
					aModelNameNode = new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_MODEL, ":", aStationSlave.Model_Name, aStationSlave.Vendor_Name);
					anIdentnoNode.Nodes.Add(aModelNameNode);
				}
			}
			else
			{
				anIdentnoNode.Nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_NO_GSD));
				anIdentnoNode.Nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_IMPORT_GSD));
			}

			aPrm0 = (prm0)this.m_stationStatus;
			if ((aPrm0 & prm0.WdOn) != 0)
			{
				anNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_ACTIVATE_WD, string.Format("{0} ms", this.m_watchDog)));
			}
			if ((aPrm0 & prm0.Freeze) != 0)
			{
				anNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_ACTIVATE_FREEZE));
			}
			if ((aPrm0 & prm0.Sync) != 0)
			{
				anNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_ACTIVATE_SYNC));
			}
			// Only the Lock and Unlock bits are compared: neither bit set gives LOCK_0, Lock alone
			// gives LOCK_1, and Unlock alone or both bits give LOCK_2.
			switch (aPrm0 & (prm0.Lock | prm0.Unlock))
			{
				case 0x00:
					anNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_LOCK_0));
					break;
				case prm0.Lock:
					anNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_LOCK_1));
					break;
				default:
					anNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_LOCK_2));
					break;
			}
			anNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_MIN_TSDR, ":", string.Format("{0}  bit times", this.m_minTsdr)));
			anNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_GROUP, ":", this.Groups));

			return anNodeList;
		}
		/// <summary>
		/// Adds one node per non-constant GSD parameter, with children for offset, type and value.
		/// The length argument is not read here. Offsets are applied from the start of
		/// m_extParameterData through GetExtParameterData, so bytes out of range read as 0.
		/// </summary>
		private List<TreeNodeInfo> ParseParamCollection(IExtUserParamCollection parColl, int length)
		{
			List<TreeNodeInfo> aNodeList = new List<TreeNodeInfo>();
			int aParValue;
			IExtUserParam aParameter;
			IExtUserParam2 aParameter2;
			int anOffset;
			TreeNodeInfo aParameterNode;
			string aParameterValueString;
			int anStart, anEnd, aBitMask, counter;

			foreach (object aParItemObject in parColl)
			{
				aParameter = (IExtUserParam)aParItemObject;
				aParameter2 = (IExtUserParam2)aParameter;
				aParValue = 0;
				anOffset = aParameter.Offset;

				// Constant parameters are skipped completely and get no node.
				if (aParameter.IsConstantParam > 0)
				{
					continue;
				}
				aParameterNode = new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_NO_GSD_INFO_AVAILABLE);
				aNodeList.Add(aParameterNode);

				//Offset
				aParameterNode.Nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_OFFSET, ":", anOffset));

				//Value TYPE                           
				aParameterValueString = aParameter2.Datatype.ToString();

				// Bit-area parameters have their bit range added to the type text, and their value
				// is extracted from the single byte at the offset.
				if (aParameter.IsBitArea > 0)
				{
					anStart = aParameter.BitAreaStart;
					anEnd = anStart + aParameter.BitAreaLength - 1;
					aParameterValueString += string.Format(" ({0}..{1})", anStart, anEnd);
					if (aParameter.BitAreaLength == 8)
					{
						aParValue = GetExtParameterData(anOffset);
					}
					else
					{
						// Reads bits from anEnd down to BitAreaStart, most significant first. For
						// example, with start 2, length 3 and the byte 0x2C, bits 4, 3 and 2 are
						// 0, 1 and 1, giving 3.
						aBitMask = 1 << anEnd;
						for (counter = aParameter.BitAreaLength; counter > 0; counter--)
						{
							aParValue *= 2;
							if ((GetExtParameterData(anOffset) & aBitMask) != 0)
							{
								aParValue++;
							}
							aBitMask >>= 1;
						}
					}
				}
				aParameterNode.Nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_TYPE, ":", aParameterValueString));

				// For enum or min/max parameters, the value is re-read by data type, which
				// replaces any bit-area value. The node caption is replaced with "description:
				// value text". C2, N2 and X2 leave aParValue at its earlier value.
				if (aParameter.IsVariableEnumParam > 0 || aParameter.IsVariableMinMaxParam > 0)
				{
					switch (aParameter2.Datatype)
					{
						case tagGSDDatatype.Boolean:
							aParValue = GetExtParameterData(anOffset);
							break;
						case tagGSDDatatype.C2:
							break;
						case tagGSDDatatype.I1:
							aParValue = GetExtParameterData(anOffset);
							break;
						case tagGSDDatatype.I2:
							// Two-byte values are big-endian; for example, bytes 0x01 and 0x2C
							// give 300.
							aParValue = GetExtParameterData(anOffset) * 256 + GetExtParameterData(anOffset + 1);
							break;
						case tagGSDDatatype.N2:
							break;
						case tagGSDDatatype.U1:
							aParValue = GetExtParameterData(anOffset);
							break;
						case tagGSDDatatype.U2:
							aParValue = GetExtParameterData(anOffset) * 256 + GetExtParameterData(anOffset + 1);
							break;
						case tagGSDDatatype.X2:
							break;
					}
					aParameterNode.TranslationKeys.Clear();
					aParameterNode.TranslationKeys.Add(aParameter.Description);
					aParameterNode.TranslationKeys.Add(":");
					aParameterNode.TranslationKeys.Add(ParseParameterValue(aParameter, aParValue));
				}

				//Value
				aParameterNode.Nodes.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_VALUE, ":", aParValue));
			}
			return aNodeList;
		}

		/// <summary>
		/// Returns the GSD name of the first enum entry equal to parValue, or parValue as a decimal
		/// string when there is no match or the list is empty. The value and name arrays are taken
		/// to be parallel and of equal length.
		/// </summary>
		private static string ParseParameterValue(IExtUserParam parameter, int parValue)
		{
			object aValues;
			object aDescriptions;
			int[] someValues;
			string[] someDescriptions;
			parameter.NamedEnumValues(out aValues, out aDescriptions);
			someValues = (int[])aValues;
			someDescriptions = (string[])aDescriptions;
			for (int i = 0; i < someValues.Length; i++)
			{
				if (someValues[i] == parValue)
				{
					return someDescriptions[i];
				}
			}
			return parValue.ToString();

		}

		#endregion

		#region parse Modular Slave
		/// <summary>
		/// Walks the configuration bytes one identifier at a time, each identifier counting as one
		/// slot. For each slot it looks for a GSD module with identical ConfigBytes and extended
		/// user parameters. That module's parameter bytes are taken from m_extParameterData at a
		/// running offset, which starts after the station's own LenUserParams and grows by each
		/// matched module's length.
		/// </summary>
		private List<TreeNodeInfo> ParseInstalledModules()
		{
			List<TreeNodeInfo> aNodeList = new List<TreeNodeInfo>();
			int aGlobParamsOffset, aCfgOffset, aModSlotNo, aModIdentLength;
			bool aParamsFound;
			IModule aModule;
			byte[] aCfgExtract;
			bool aMatching;
			int aMatchingCounter;
			IModule2 aModule2;
			TreeNodeInfo aModuleNode;

			// Without valid configuration data, modules cannot be identified, so only a notice and
			// the raw configuration bytes are shown.
			if (!this.m_isValidCfgData)
			{
				aNodeList.Add(new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_NO_CONFIG));
				aNodeList.Add(this.ParseExtParametersData(this.m_cfgData, this.m_cfgLength));
			}
			else
			{
				aGlobParamsOffset = m_slave.LenUserParams;
				aCfgOffset = 0;
				aModSlotNo = 0;
				// The loop body runs at least once. It stops when the configuration bytes are used
				// up or m_slotCount slots have been visited, whichever comes first.
				do
				{
					aModIdentLength = this.GetLengthOfIdentifier(aCfgOffset);
					aParamsFound = false;
					foreach (object anObject in m_slave3.ModuleCollection)
					{
						aModule = (IModule)anObject;
						aCfgExtract = (byte[])aModule.ConfigBytes;
						aMatching = true;

						//Identifier comparison
						if (aCfgExtract.Length == aModIdentLength)
						{
							// Only bytes inside m_cfgLength are compared, so a module can still
							// match when the identifier runs past the end of the data.
							for (aMatchingCounter = 0; aMatchingCounter < aModIdentLength && (aCfgOffset + aMatchingCounter) < this.m_cfgLength; aMatchingCounter++)
							{
								aMatching = aMatching && (this.m_cfgData[aCfgOffset + aMatchingCounter] == aCfgExtract[aMatchingCounter]);
							}
							if (aMatching)
							{
								// aParamsFound keeps a second matching module in the same slot
								// from consuming parameter bytes again.
								if ((aModule.HasExtUserParam > 0) && !aParamsFound)
								{
									int aCurrentParammatersLength;

									//Call CollectionParser for each module
									aCurrentParammatersLength = aModule.LenUserParams;
									aModule2 = (IModule2)aModule;
									// Slots are shown 1-based with two digits, for example "01"
									// for the first identifier. The slot number advances even when
									// no module matched.
									aModuleNode = new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_SLOT, (aModSlotNo + 1).ToString("D2"), aModule.ModName);
									aNodeList.Add(aModuleNode);
									aModuleNode.Nodes.Add(this.ParseExtParametersData(this.m_extParameterData, aGlobParamsOffset, aCurrentParammatersLength));
									aModuleNode.Nodes.AddRange(this.ParseParamCollection(aModule2.ExtUserParamCollection, aCurrentParammatersLength));
									aParamsFound = true;
									aGlobParamsOffset += aCurrentParammatersLength;
								}
							}
						}
					}

					// The next identifier starts right after the current one, whether or not a
					// module matched.
					aCfgOffset += aModIdentLength;
					aModSlotNo++;
				}
				while (aCfgOffset < this.m_cfgLength && aModSlotNo < m_slotCount);

			}
			return aNodeList;
		}
		/// <summary>
		/// Returns how many configuration bytes the identifier at startIndex takes up. Any bit in
		/// 0x30 means a single-byte identifier. Otherwise the length is the low nibble plus 1, plus
		/// one byte each for bits 0x80 and 0x40; for example, 0x13 gives 1 and 0x83 gives 3 + 1 + 1
		/// = 5.
		/// </summary>
		private int GetLengthOfIdentifier(int startIndex)
		{
			int anLength;
			byte anIdentifier = this.m_cfgData[startIndex];

			if ((anIdentifier & 0x30) > 0)
			{
				anLength = 1;
			}
			else
			{
				anLength = ((anIdentifier & 0x0F) + 1);
				if ((anIdentifier & 0x80) > 0)
				{// Identifier format
					anLength++;
				}
				if ((anIdentifier & 0x40) > 0)
				{// Length of Extra Length
					anLength++;
				}
			}
			return anLength;
		}
		#endregion

		#region parse DPV1
		/// <summary>
		/// Decodes user parameter bytes 0 to 2 into three child nodes. It returns null when the
		/// DPV1_Enable bit of byte 0 is clear, so DissectCustom then adds no node and keeps those
		/// bytes in the remaining count.
		/// </summary>
		private TreeNodeInfo ParseDPV1()
		{
			TreeNodeInfo anNode = new TreeNodeInfo(PARAMETERS_NODE_NAMES.GSDK_DPV1_STATUS);
			PARAMETERS_PRM1_NODE_NAMES anPar1NodeName;
			prm1 aPrm1;
			prm2 aPrm2;
			PARAMETERS_PRM2_NODE_NAMES anPrm2NodeName;
			int aSlotTime;
			int aMaxSlots;
			PARAMETERS_ALARM_MODE_NODE alarmMoadeNode;

			aPrm1 = (prm1)this.GetExtParameterData(0);
			if ((aPrm1 & prm1.WD_Base_1ms) != 0)
			{
				anPar1NodeName = PARAMETERS_PRM1_NODE_NAMES.GSDK_WD_BASE_1MS;
			}
			else
			{
				anPar1NodeName = PARAMETERS_PRM1_NODE_NAMES.GSDK_WD_BASE_10MS;
			}
			if ((aPrm1 & prm1.Pub_Enable) != 0)
			{
				anPar1NodeName |= PARAMETERS_PRM1_NODE_NAMES.GSDK_PUBLISHER_ENABLE;
			}
			if ((aPrm1 & prm1.Fail_Safe) != 0)
			{
				anPar1NodeName |= PARAMETERS_PRM1_NODE_NAMES.GSDK_FAIL_SAFE;
			}
			if ((aPrm1 & prm1.DPV1_Enable) != 0)
			{
				anPar1NodeName |= PARAMETERS_PRM1_NODE_NAMES.GSDK_DPV1_ENABLE;
			}
			else
			{// Slave not in DPV1 mode --> no further dpv1 parameter
				return null;
			}

			anNode.Nodes.Add(new TreeNodeInfo(anPar1NodeName));
			aPrm2 = (prm2)this.GetExtParameterData(1);
			if ((aPrm2 & prm2.Check_Cgf_Mode) != 0)
			{
				anPrm2NodeName = PARAMETERS_PRM2_NODE_NAMES.GSDK_USER_CHECK;
			}
			else
			{
				anPrm2NodeName = PARAMETERS_PRM2_NODE_NAMES.GSDK_NORMAL_CHECK;
			}
			if ((aPrm2 & prm2.En_Update_Alarm) != 0)
			{
				anPrm2NodeName |= PARAMETERS_PRM2_NODE_NAMES.GSDK_ENABLE_ALARM_UPDATE;
			}
			if ((aPrm2 & prm2.En_Status_Alarm) != 0)
			{
				anPrm2NodeName |= PARAMETERS_PRM2_NODE_NAMES.GSDK_ENABLE_ALARM_STATUS;
			}
			if ((aPrm2 & prm2.En_MS_Alarm) != 0)
			{
				anPrm2NodeName |= PARAMETERS_PRM2_NODE_NAMES.GSDK_ENABLE_ALARM_MS;
			}
			if ((aPrm2 & prm2.En_Diag_Alarm) != 0)
			{
				anPrm2NodeName |= PARAMETERS_PRM2_NODE_NAMES.GSDK_ENABLE_ALARM_DIAG;
			}
			if ((aPrm2 & prm2.En_Proc_Alarm) != 0)
			{
				anPrm2NodeName |= PARAMETERS_PRM2_NODE_NAMES.GSDK_ENABLE_ALARM_PROCESS;
			}
			if ((aPrm2 & prm2.En_PP_Alarm) != 0)
			{
				anPrm2NodeName |= PARAMETERS_PRM2_NODE_NAMES.GSDK_ENABLE_ALARM_PP;
			}
			anNode.Nodes.Add(new TreeNodeInfo(anPrm2NodeName));

			// The low three bits of byte 2 select a maximum slot count from the table below; for
			// example, 0x05 gives 16. Each 3-bit value has a case.
			aSlotTime = this.GetExtParameterData(2) & 0x07;
			aMaxSlots = -1;
			switch (aSlotTime)
			{
				case 0x00:
					aMaxSlots = 1;
					break;
				case 0x01:
					aMaxSlots = 2;
					break;
				case 0x02:
					aMaxSlots = 4;
					break;
				case 0x03:
					aMaxSlots = 8;
					break;
				case 0x04:
					aMaxSlots = 12;
					break;
				case 0x05:
					aMaxSlots = 16;
					break;
				case 0x06:
					aMaxSlots = 24;
					break;
				case 0x07:
					aMaxSlots = 32;
					break;
			}
			// Bits 0x08, 0x10 and 0x80 of byte 2 are combined onto the base alarm-mode value.
			alarmMoadeNode = PARAMETERS_ALARM_MODE_NODE.GSDK_TOTAL_ALARMS;
			if ((this.GetExtParameterData(2) & 0x08) != 0)
			{
				alarmMoadeNode |= PARAMETERS_ALARM_MODE_NODE.GSDK_PARAMS_STRUCTURED;
			}
			if ((this.GetExtParameterData(2) & 0x10) != 0)
			{
				alarmMoadeNode |= PARAMETERS_ALARM_MODE_NODE.GSDK_ISOCHRON;
			}
			if ((this.GetExtParameterData(2) & 0x80) != 0)
			{
				alarmMoadeNode |= PARAMETERS_ALARM_MODE_NODE.GSDK_PARAMS_CMD;
			}
			anNode.Nodes.Add(new TreeNodeInfo(aMaxSlots,alarmMoadeNode));

			return anNode;
		}
		#endregion

		/// <summary>
		/// InitializeFromFrame must run first, because DissectCustom reads only the fields it
		/// fills. The result is wrapped in a single DP service node.
		/// </summary>
		protected override TreeNodeInfo InternalDissect()
		{
			this.InitializeFromFrame();
			TreeNodeInfo anNode = new TreeNodeInfo(FRAME_NODE_KEYS.FNK_DP_SERVICE);
			anNode.Nodes.AddRange(this.DissectCustom());
			return anNode;
		}
	}
}
