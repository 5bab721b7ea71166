namespace TorsaZo.Wrappers.Recorder
{
    /// <summary>
    /// Marker values in the recorder's bus information.
    /// </summary>
    public enum ConstantsBC
    {
        /// <summary>The value was measured but is not valid.</summary>
        INVALID_VALUE = 0xFFFF,

        /// <summary>The device does not provide the value.</summary>
        PARAMETER_NOT_DEFINED = 0xFFFE,

        /// <summary>No master address is known.</summary>
        MASTER_ADR_NONE = 0xFF
    }
}
