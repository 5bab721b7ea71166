/*
 * Describes where a report's data comes from: titles, export and snapshot folders, channel type,
 * recorder channel, device type and serial number. An abstract base exposes these through
 * read-only properties over protected fields. Two subclasses fill those fields in their
 * constructors by calling a private Update after the base constructor has stored the channel. The
 * offline variant derives the values from a file on disk and its directories, and picks device
 * data by the file extension's configured type. The online variant reads them from a connected
 * tool and its assigned network. After construction, only HeaderTitle can be changed.
 */
using System;
using System.IO;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using System.Windows.Forms;
using TorsaZo.Core.Recorder;
using TorsaZo.Configuration;

namespace TorsaZo.Core.Reports
{
  public abstract class ReportInfo
  {
    #region Members
    protected string m_screenTitle;
    protected string m_headerTitle;
    protected string m_sourceInfo;
    protected string m_exportPath;
    protected string m_snapshotPath;
    protected DEVICE_CHANNEL_TYPE m_channelType;
    protected IRecorderChannel m_recorderChannel;    
    protected string m_deviceType;
    protected string m_deviceSerialNumber;
    /// <summary>
    /// Passed through unchanged. ReportsManager passes true when the channel belongs to the file or
    /// tool, and false when it created the channel itself for a snapshot.
    /// </summary>
    protected bool m_isSharedRecorderChannel;
    #endregion

    /// <summary>
    /// Leaves every field at its default: strings null, channel null, ChannelType at the enum's
    /// default value.
    /// </summary>
    public ReportInfo()
    {
    }

    public ReportInfo(IRecorderChannel recorderChannel, bool isSharedRecorderChannel)
    {
      m_recorderChannel = recorderChannel;
      // A null channel is accepted; ChannelType then keeps its default value instead of coming
      // from the channel definition.
      if (recorderChannel != null)
      {
        m_channelType = recorderChannel.ChannelDefinition.ChannelType;
      }
      m_isSharedRecorderChannel = isSharedRecorderChannel;
    }

    public bool IsSharedRecorderChannel
    {
      get
      {
        return m_isSharedRecorderChannel;
      }
    }

    public string ScreenTitle
    {
      get
      {
        return m_screenTitle;
      }
    }

    /// <summary>
    /// Nothing in these classes assigns this property, so it stays null until a caller sets it.
    /// </summary>
    public string HeaderTitle
    {
      get
      {
        return m_headerTitle;
      }
      set
      {
        m_headerTitle = value;
      }
    }

    public string SourceInfo
    {
      get
      {
        return m_sourceInfo;
      }
    }

    public string ExportPath
    {
      get
      {
        return m_exportPath;
      }
    }

    public string SnapshotPath
    {
      get
      {
        return m_snapshotPath;
      }
    }

    public DEVICE_CHANNEL_TYPE ChannelType
    {
      get
      {
        return m_channelType;
      }
    }

    public IRecorderChannel RecorderChannel
    {
      get
      {
        return m_recorderChannel;
      }
    }

    public string DeviceType
    {
      get
      {
        return m_deviceType;
      }
    }

    public string DeviceSerialNumber
    {
      get
      {
        return m_deviceSerialNumber;
      }
    }
  }


  public class ReportInfoOffline: ReportInfo
  {
    #region Members
    private TorsaZoFile m_torsaZoFile;
    #endregion

    public ReportInfoOffline(IRecorderChannel recorderChannel, bool isSharedRecorderChannel, TorsaZoFile torsaZoFile):
           base(recorderChannel, isSharedRecorderChannel)
    {
      m_torsaZoFile = torsaZoFile;
      // Update relies on m_recorderChannel, which the base constructor has already stored by this
      // point.
      Update();
    }

    public string FileExtension
    {
      get
      {
        return m_torsaZoFile.FileInfo.Extension;
      }
    }

    private void Update()
    {
      m_screenTitle = m_torsaZoFile.FileInfo.Name;
      m_sourceInfo = m_torsaZoFile.FileInfo.FullName;
      // The network directory is the one above the file's own directory. For a file N/d/f.ext,
      // exports go to N/reports and snapshots to N/snapshots. Without that directory, both paths
      // stay null.
      TorsaZoDirectory networkDirectory = m_torsaZoFile.ParentDirectory.Parent;
      if (networkDirectory != null)
      {
        m_exportPath = Path.Combine(networkDirectory.DirectoryInfo.FullName, "reports");
        m_snapshotPath = Path.Combine(networkDirectory.DirectoryInfo.FullName, "snapshots");
      }  
      // An extension with no configuration entry, or a file type other than the two handled here,
      // leaves DeviceType and DeviceSerialNumber null.
      Extension extension = TorsaZoConfiguration.Core.GetFileExtension(m_torsaZoFile.FileInfo.Extension);
      if (extension != null)
      {
        switch (extension.FileType)
        {
          case FileType.RecordsFile:
            // Record files take the device type and probe id from the file header read through the
            // channel.
            RecordingFileHeader recordingFileHeader = m_recorderChannel.GetFileHeader();
            m_deviceType = recordingFileHeader.HardwareType;
            m_deviceSerialNumber = recordingFileHeader.HardwareIdOfProbe;
            break;

          case FileType.SnapshotFile:
            RecorderToolType recorderTool = m_recorderChannel.GetLastConnectedTool();
            // Snapshot files get device data only when the last connected tool is a real tool
            // type. Not-detected and file-type values leave both fields null.
            if (recorderTool != RecorderToolType.Tool_NOT_DETECTED && recorderTool != RecorderToolType.Tool_FILE_TYPE)
            {
              DEVICE_ID_TYPE deviceId = recorderTool.GetDeviceIdTypeFromToolType();
              m_deviceType = TorsaZoConfiguration.GetDeviceIdTypeName(deviceId);
              m_deviceSerialNumber = m_recorderChannel.LastConnectedToolSerialDeviceNumber;
            }
            break;
        }
      }
    }
  }


  public class ReportInfoOnline : ReportInfo
  {
    #region Members
    private Tool m_tool;
    #endregion

    public ReportInfoOnline(IRecorderChannel recorderChannel, bool isSharedRecorderChannel, Tool tool) : base(recorderChannel, isSharedRecorderChannel)
    {
      m_tool = tool;
      Update();
    }

    public Tool Tool
    {
      get
      {
        return m_tool;
      }
    }

    private void Update()
    {
      // Without an assigned network, the title, source info and both paths stay null. The source
      // info is the Text of the tree node stored in the network directory's Tag.
      if (m_tool.AssignedNetwork != null)
      {
        m_screenTitle = m_tool.AssignedNetwork.Name;
        m_sourceInfo = ((TreeNode)m_tool.AssignedNetwork.NetworkDirectory.Tag).Text;
        m_exportPath = m_tool.AssignedNetwork.ReportsDirectory.DirectoryInfo.FullName;
        m_snapshotPath = m_tool.AssignedNetwork.SnapshotsDirectory.DirectoryInfo.FullName;
      }
      if (m_tool != null && m_tool.DeviceDescriptor != null)
      {
        // Only ids defined in DEVICE_ID_TYPE are turned into a name; any other id leaves
        // DeviceType null.
        if (Enum.IsDefined(typeof(DEVICE_ID_TYPE), m_tool.DeviceDescriptor.DeviceId))
        {
          m_deviceType = TorsaZoConfiguration.GetDeviceIdTypeName(m_tool.DeviceDescriptor.DeviceId);
        }
        // uint.MaxValue means there is no serial number. Otherwise a leading zero is added: a
        // serial of 1234 is shown as "01234".
        if (m_tool.DeviceDescriptor.SerialDeviceNumber != uint.MaxValue)
        {
          m_deviceSerialNumber = "0" + m_tool.DeviceDescriptor.SerialDeviceNumber.ToString();
        }
      }
    }
  }

}
