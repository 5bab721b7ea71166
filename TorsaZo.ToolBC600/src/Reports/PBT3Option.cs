/*
 * Holds one report option as a description text, a value text and a master address; all three are
 * set once in the constructor and only read afterwards through get-only properties.
 */
namespace TorsaZo.ToolBC600.Reports {
  using TorsaZo.Core.Recorder;

  public class PBT3Option {
    #region [Fields]

    private string m_description;
    private string m_value;
    private ushort m_masterAddr;

    #endregion

    #region [Init/Cleanup]

    public PBT3Option(string description, string value, params ushort[] masterAddrList ) {
      m_description = description;
      m_value = value;

      // Only the first address of the list is kept; a null or empty list leaves m_masterAddr at 0.
      if ( masterAddrList != null ) {
        if (masterAddrList.Length > 0) {
          m_masterAddr = masterAddrList[0];
        }
      }
    }

    #endregion

    #region [Properties]

    /// <summary>
    /// Description
    /// </summary>
    public string Description {
      get {
        return m_description;
      }
    }

    /// <summary>
    /// Value
    /// </summary>
    public string Value {
      get {
        return m_value;
      }
    }

    /// <summary>
    /// MasterAddr
    /// </summary>
    public ushort MasterAddr {
      get {
        return m_masterAddr;
      }
    }

    #endregion
  }
}
