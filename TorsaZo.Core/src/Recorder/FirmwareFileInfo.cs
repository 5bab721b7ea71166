/*
 * Holds the tool types, the hardware and software versions and the firmware type of a firmware
 * file. The public constructor sets them once and they are read-only afterwards, while the private
 * constructor blocks creation without them.
 */
using System;
using TorsaZo.Configuration;

namespace TorsaZo.Core.Recorder
{
	public class FirmwareFileInfo
	{
		RecorderToolType m_toolTypes;
		UInt32 m_softwareVersion;
		UInt32 m_hardwareVersion;
		DEVICE_ID_TYPE m_firmwareType;

		private FirmwareFileInfo()
		{
		}

		public FirmwareFileInfo(RecorderToolType toolTypes, UInt32 hwVersion, UInt32 swVersion, UInt32 fwType)
		{
			ToolTypes = toolTypes;
			HwVersion = hwVersion;
			SwVersion = swVersion;
			// The cast keeps any number, including one that names no DEVICE_ID_TYPE member.
			FwType = (DEVICE_ID_TYPE)fwType;
		}

		public RecorderToolType ToolTypes
		{
			get { return m_toolTypes; }
			private set { m_toolTypes = value; }
		}

		public UInt32 SwVersion
		{
			get { return m_softwareVersion; }
			private set { m_softwareVersion = value; }
		}

		public UInt32 HwVersion
		{
			get { return m_hardwareVersion; }
			private set { m_hardwareVersion = value; }
		}

		public DEVICE_ID_TYPE FwType
		{
			get { return m_firmwareType; }
			private set { m_firmwareType = value; }
		}
	}
}
