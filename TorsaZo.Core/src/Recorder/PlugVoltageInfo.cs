/*
 * Tracks the mode and on/off state of the plug voltage. SetFromBusInfo decodes a bus value into
 * them and ToString turns them into display text; both start as Unknown.
 */
using TorsaZo.Resources;
using System;

namespace TorsaZo.Core.Recorder
{
	public class PlugVoltageInfo
	{
		PlugVoltageMode m_eMode;
		PlugVoltageState m_eState;
		public PlugVoltageInfo()
		{
			m_eMode = PlugVoltageMode.Unknown;
			m_eState = PlugVoltageState.Unknown;
		}
		/// <summary>
		/// Recognises only 0, 1, 16 and 17, where bit 0 means on and bit 4 (0x10) means auto. Any
		/// other value, such as 2, leaves mode and state unchanged.
		/// </summary>
		public void SetFromBusInfo(UInt16 PlugVoltageVal)
		{
			switch (PlugVoltageVal)
			{
				default:
					break;
				case 0:
					m_eMode = PlugVoltageMode.Normal;
					m_eState = PlugVoltageState.Off;
					break;
				case 1:
					m_eMode = PlugVoltageMode.Normal;
					m_eState = PlugVoltageState.On;
					break;
				case 16:
					m_eMode = PlugVoltageMode.Auto;
					m_eState = PlugVoltageState.Off;
					break;
				case 17:
					m_eMode = PlugVoltageMode.Auto;
					m_eState = PlugVoltageState.On;
					break;
			}
		}

		public PlugVoltageMode Mode
		{
			get { return m_eMode; }
			set { m_eMode = value; }
		}

		public PlugVoltageState State
		{
			get { return m_eState; }
			set { m_eState = value; }
		}

		/// <summary>
		/// An Unknown state gives "-". For On or Off, only Auto mode picks the auto text, so Normal
		/// and Unknown modes share the plain text.
		/// </summary>
		public override string ToString()
		{
			switch (m_eState)
			{
				case PlugVoltageState.Unknown:
					return "-";
				case PlugVoltageState.On:
					if (m_eMode == PlugVoltageMode.Auto)
					{
						return Translation.PlugVoltOnAutoTxt;
					}
					else
						return Translation.PlugVoltOnTxt;
				case PlugVoltageState.Off:
					if (m_eMode == PlugVoltageMode.Auto)
					{
						return Translation.PlugVoltOffAutoTxt;
					}
					else
						return Translation.PlugVoltOffTxt;
			}
			return "-";
		}
	}
}
