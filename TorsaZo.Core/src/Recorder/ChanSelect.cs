/*
 * Channel choice: CS_any as 0, CS_A as 1 and CS_B as 2.
 */
namespace TorsaZo.Core.Recorder
{
    public enum ChanSelect
	{
		CS_any = 0,
		CS_A = 1,
		CS_B  =2 
	}
}
