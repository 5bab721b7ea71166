namespace Recording
{
	//---------------------------------------
	// Common BC700 enums
	//---------------------------------------

	public enum E_SetStationMode
	{
		/// <summary>
		/// All is 0 and means order and topology together, not the sum of 1 and 2.
		/// </summary>
		eSSM_All = 0, // ALL => Order + Topo
		eSSM_Order = 1, // Order
		eSSM_Topo = 2 // Topo
	}
}
