namespace TorsaZo.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Translation

    {
        public partial class ResourceNames
        {
        }
    }
}
