namespace Calrito.Controls
{
    /// <summary>
    /// Raised after an item has been selected.
    /// </summary>
    public delegate void AfterSelectEventHandler();
}
