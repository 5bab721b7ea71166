/*
 * Turns a device descriptor into display strings and keeps them for a device summary. Initialize
 * must run first: it fills every field from the descriptor, formatting numeric versions as
 * fixed-width hex and decoding byte buffers to text through GetFirmwareBootBlock. Until it runs,
 * the read-only properties return null. The two license properties can also be set directly
 * afterwards. ToString lays the stored values out as one label-value line each, with labels from
 * Translation.
 */
using System;
using System.Text;
using TorsaZo.Logger;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Resources;
namespace TorsaZo.Core
{
	public class HardwareInfo
	{
		/// <summary>
		/// Receives exceptions caught while decoding version text, so a bad buffer yields an empty
		/// string and Initialize carries on.
		/// </summary>
		private readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof (HardwareInfo));

		private string m_bootblockVersion;
		private string m_bootblockVersionString;
		private string m_DeviceId;
		private string m_firmwareId;
		private string m_firmwareVersion;
		private string m_firmwareVersionString;
		private string m_hardwareRevision;
		private string m_hardwareVersion;
		private string m_serialDeviceNumber;

		private string m_licenseInformation;
		private string m_licensedFeatures;

		#region Properties

		public string DeviceId
		{
			get
			{
				return m_DeviceId;
			}
		}

		public string SerialDeviceNumber
		{
			get
			{
				return m_serialDeviceNumber;
			}
		}
		public string HardwareVersion
		{
			get
			{
				return m_hardwareVersion;
			}
		}
		public string HardwareRevision
		{
			get
			{
				return m_hardwareRevision;
			}
		}
		public string BootblockVersion
		{
			get
			{
				return m_bootblockVersion;
			}
		}
		public string FirmwareId
		{
			get
			{
				return m_firmwareId;
			}
		}
		public string FirmwareVersion
		{
			get
			{
				return m_firmwareVersion;
			}
		}
		public string BootblockVersionString
		{
			get
			{
				return m_bootblockVersionString;
			}
		}
		public string FirmwareVersionString
		{
			get
			{
				return m_firmwareVersionString;
			}
		}
		public string LicenseInformation
		{
			get { return m_licenseInformation; }
			set { m_licenseInformation = value; }
		}
		public string LicensedFeatures
		{
			get { return m_licensedFeatures; }
			set { m_licensedFeatures = value; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Overwrites every field from deviceDescriptor, so calling it again refreshes the whole
		/// object.
		/// </summary>
		public void Initialize(DeviceDescriptor deviceDescriptor)
		{

			m_DeviceId = TorsaZoConfiguration.GetDeviceIdTypeName(deviceDescriptor.DeviceId);

			// The serial number gets a leading zero, e.g. 12345 becomes "012345".
			m_serialDeviceNumber = "0" + deviceDescriptor.SerialDeviceNumber;

			// Pads to at least six hex digits, then keeps the four after the first two. For
			// example 0x012345 gives "012345" and then "2345", and 0x0345 gives "000345" and then
			// "0345".
			m_hardwareVersion = string.Format("{0:X6}", deviceDescriptor.HardwareVersion).Substring(2, 4);
			// At least three hex digits, e.g. 0x1A gives "01A".
			m_hardwareRevision = string.Format("{0:X3}", deviceDescriptor.HardwareRevision);

			// Both versions are padded to eight hex digits, e.g. 0x10203 gives "00010203".
			m_bootblockVersion = string.Format("{0:X8}", deviceDescriptor.BootblockVersion);
			m_firmwareId = deviceDescriptor.FirmwareId.ToString();
			m_firmwareVersion = string.Format("{0:X8}", deviceDescriptor.FirmwareVersion);

			byte[] VersionStringText = deviceDescriptor.BootblockVersionString;
			byte[] VersionString = deviceDescriptor.FirmwareVersionString;

			m_firmwareVersionString = GetFirmwareBootBlock(VersionString);

			// For this device type the boot block buffer is not decoded: passing false makes
			// GetFirmwareBootBlock return an empty string.
			if (deviceDescriptor.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3)
			{
				m_bootblockVersionString = GetFirmwareBootBlock(VersionStringText, false);
			}
			else
			{
				m_bootblockVersionString = GetFirmwareBootBlock(VersionStringText);
			}
			m_licensedFeatures = deviceDescriptor.LicenseInformation.Features;
			m_licenseInformation = deviceDescriptor.LicenseInformation.Info;
		}

		/// <summary>
		/// Decodes the buffer with the system default encoding and keeps the characters before the
		/// first NUL, e.g. bytes 'V','1',0,'x' give "V1". If the optional first flag is false, it
		/// skips decoding and returns an empty string; leaving the flag out means decode. Any
		/// exception is logged, and the text gathered so far is returned.
		/// </summary>
		private string GetFirmwareBootBlock(byte[] VersionStringText, params bool[] noReadList)
		{
			string result = "";
			try
			{
				bool readStringAsIs = true;
				if (noReadList.Length > 0)
					readStringAsIs = noReadList[0];

				if (readStringAsIs)
				{
					char[] versionTextSeq = System.Text.Encoding.Default.GetChars(VersionStringText);
					foreach (char c in versionTextSeq)
					{
						// The first NUL ends the text, and every byte after it is dropped.
						if (c == Convert.ToChar(0))
							break;

						result += c;
					}
				}
			}
			catch (Exception ex)
			{
				m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
			}
			return result;
		}

		/// <summary>
		/// Writes each byte as a two-digit hex pair plus a space, 16 pairs per row. Every row after
		/// the first starts on a new line with a space and a label padded to 30 characters,
		/// matching ToString's layout. For 20 bytes that gives 16 pairs, a break, the label, then 4
		/// pairs. An empty array gives an empty string.
		/// </summary>
		private string GetDataFormattedOnRows(byte[] licenseText)
		{
			if (licenseText.Length > 0)
			{
				StringBuilder result = new StringBuilder();
				int maxByteCount = 16;

				for (int i = 0; i < licenseText.Length; i++)
				{

					if ((i % maxByteCount) == 0)
					{
						if (i > 0)
						{
							result.Append(Environment.NewLine);
							result.Append(" ").Append(Translation.LICENSE_INFORMATION_STRING1.PadRight(30));
						}
					}
					result.Append(licenseText[i].ToString("X2"));
					result.Append(" ");
				}
				return result.ToString();
			}
			else
				return "";
		}

		#region ToString

		/// <summary>
		/// Each line is a space, a label padded to 30 characters, the value and CRLF, so every
		/// value starts in the same column.
		/// </summary>
		public override string ToString()
		{
			StringBuilder infoSummary = new StringBuilder();
			infoSummary.Append(" ").Append(Translation.DEVICE_ID.PadRight(30)).Append(DeviceId);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.SERIAL_DEVICE_NUMBER.PadRight(30)).Append(SerialDeviceNumber);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.HARDWARE_VERSION.PadRight(30)).Append(HardwareVersion);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.HARDWARE_REVISION.PadRight(30)).Append(HardwareRevision);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.BOOT_BLOCK_VERSION.PadRight(30)).Append(BootblockVersion);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.FIRMWARE_ID.PadRight(30)).Append(FirmwareId);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.FIRMWARE_VERSION.PadRight(30)).Append(FirmwareVersion);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.FIRMWARE_VERSION_STRING.PadRight(30)).Append(FirmwareVersionString);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.BOOT_BLOCK_VERSION_STRING.PadRight(30)).Append(BootblockVersionString);
			infoSummary.Append("\r\n");
			infoSummary.Append(" ").Append(Translation.LicensedFeatures.PadRight(30)).Append(LicensedFeatures);
			infoSummary.Append("\r\n");
			// The line is left out only when the value is exactly empty. A null value still prints
			// the label with nothing after it.
			if (this.LicenseInformation != "")
			{
				infoSummary.Append(" ").Append(Translation.LICENSE_INFORMATION_STRING.PadRight(30)).Append(this.LicenseInformation);
				infoSummary.Append("\r\n");
			}

			return infoSummary.ToString();
		}

		#endregion

		#endregion
	}
}
