namespace TorsaZo.Configuration
{
	//filter.h; line 139;
	public struct T_FILTER_SETTINGS_DATA
	{
		//[0] = dwMask; [1] = dwPattern; [2] = dwRangeFrom; [3] = dwRangeTo;
		public ushort[,] Data;
	}
}
