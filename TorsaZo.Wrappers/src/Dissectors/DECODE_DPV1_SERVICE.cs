namespace TorsaZo.Wrappers
{
    /// <summary>
    /// Translation keys of the DP-V1 (C2) service nodes; each name is a key of TorsaZo.Resources.Translation.
    /// </summary>
    public enum DECODE_DPV1_SERVICE
    {
        FNK_DPV1_INITIATE_DS_READ_WRITE_SUPPORTED
    }
}
