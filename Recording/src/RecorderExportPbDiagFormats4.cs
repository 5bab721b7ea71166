using System.Runtime.Serialization.Formatters.Binary;

namespace Recording
{
	// Plugvoltage
	public enum EPlugVoltageState
	{
		/// <summary>
		/// Plugvoltage is switched on
		/// </summary>
		ePLVS_On = 1,
		/// <summary>
		/// Plugvoltage is switched off
		/// </summary>
		ePLVS_Off = 0,
		/// <summary>
		/// unknown state, used if no valid response from recorder is received
		/// </summary>
		ePLVS_Unknown = -1
	}

	/// <summary>
	/// Unknown is -1, so the enum stays signed int.
	/// </summary>
	public enum EPlugVoltageMode
	{		
		/// <summary>
		/// Switching of plugvoltage is sent to the recorder, recorder manages plugvoltage by itself
		/// </summary>
		ePLVM_Normal = 0,
		/// <summary>
		/// Switching of plugvoltage is controlled by PBT3, so that it is switched off before the physical param are measured, and
		/// switched on afterwards, so that the recorder can listen to frames on the network.
		/// </summary>
		ePLVM_Auto = 1,
		/// <summary>
		/// unknown state, used if no valid response from recorder is received
		/// </summary>
		ePLVM_Unknown = -1	
	}

	/// <summary>
	/// The numbers here do not line up with EPlugVoltageState or EPlugVoltageMode: Auto is 2 here
	/// but 1 in the mode enum.
	/// </summary>
	public enum EPlugVoltageCommand
	{
		ePLVC_Switch_Off = 0,
		ePLVC_Switch_On = 1,
		ePLVC_Switch_Auto = 2
	}
}
