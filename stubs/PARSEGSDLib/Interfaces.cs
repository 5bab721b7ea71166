// Stand-in for the COM GSD parser's interfaces (PARSEGSDLib type library): only the members the
// project calls, implemented by GsdStation over a parsed GSD text file.
namespace PARSEGSDLib
{
    using System.Collections;

    /// <summary>Data type of an ExtUserPrmData entry.</summary>
    public enum tagGSDDatatype
    {
        Boolean,
        U1,
        U2,
        U4,
        I1,
        I2,
        I4,
        C2,
        N2,
        X2
    }

    /// <summary>Kind of a unit diagnosis entry.</summary>
    public enum tagDiagType
    {
        /// <summary>Unit_Diag_Bit: the text applies when the bit is set.</summary>
        DiagBitArea,
        /// <summary>Channel_Diag: error type numbers and their texts.</summary>
        DiagCheckBox,
        /// <summary>Unit_Diag_Area: the value of a bit range selects a text.</summary>
        DiagDropDown,
        /// <summary>Unit_Diag_Not_Bit: the text applies when the bit is clear.</summary>
        DiagInvertedCheckBox
    }

    /// <summary>General station keywords of a GSD file.</summary>
    public interface IDP_Station
    {
        int Ident_Number { get; }
        string Vendor_Name { get; }
        string Model_Name { get; }
        string Bitmap_Device { get; }
        string Bitmap_Diag { get; }
        string Bitmap_SF { get; }
    }

    /// <summary>DP slave keywords of a GSD file.</summary>
    public interface IDP_Slave
    {
        string SlaveFamily { get; }
        int MaxModule { get; }
        int ModularStation { get; }
        int LenUserParams { get; }
    }

    /// <summary>DP-V1 slave keywords and the collections of a GSD file.</summary>
    public interface IDP_Slave3
    {
        bool IsDPV1Slave { get; }
        IEnumerable ModuleCollection { get; }
        IExtUserParamCollection ExtUserParamCollection { get; }
        IDiagnosticInfoCollection DiagnosticCollection { get; }
    }

    /// <summary>A Module … EndModule block.</summary>
    public interface IModule
    {
        string ModName { get; }
        object ConfigBytes { get; }
        int HasExtUserParam { get; }
        int LenUserParams { get; }
    }

    /// <summary>The parameters a module references.</summary>
    public interface IModule2
    {
        IExtUserParamCollection ExtUserParamCollection { get; }
    }

    /// <summary>An ExtUserPrmData block placed at an offset by Ext_User_Prm_Data_Ref.</summary>
    public interface IExtUserParam
    {
        int Offset { get; }
        string Description { get; }
        int IsConstantParam { get; }
        int IsBitArea { get; }
        int BitAreaStart { get; }
        int BitAreaLength { get; }
        int IsVariableEnumParam { get; }
        int IsVariableMinMaxParam { get; }
        void NamedEnumValues(out object values, out object descriptions);
    }

    /// <summary>The data type of a parameter.</summary>
    public interface IExtUserParam2
    {
        tagGSDDatatype Datatype { get; }
    }

    /// <summary>Parameters in the order of their references.</summary>
    public interface IExtUserParamCollection : IEnumerable
    {
        int Count { get; }
    }

    /// <summary>A unit or channel diagnosis entry.</summary>
    public interface IDiagnosticInfo
    {
        tagDiagType DiagnosticType { get; }
        int BitAreaStart { get; }
        int BitAreaEnd { get; }
        object get_Values(out object values);
    }

    /// <summary>Diagnosis entries in file order.</summary>
    public interface IDiagnosticInfoCollection : IEnumerable
    {
        int Count { get; }
    }
}
