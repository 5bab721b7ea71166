/*
 * Station-setting modes; All is zero, followed by Order, Topo and TopoLoc.
 */
namespace TorsaZo.Core.Recorder
{
    public enum ESetStationMode
	{
        All,
        Order,
        Topo,
        TopoLoc
	}
}
