namespace Calrito.Controls
{
    /// <summary>
    /// Raised after the item at selectedIndex has been selected.
    /// </summary>
    public delegate void AfterItemSelectEventHandler(object sender, int selectedIndex);
}
