/*
 * Dialog that shows the connected hardware when it loads. It asks ToolsManager for device
 * descriptors and keeps only those whose DeviceId is a defined DEVICE_ID_TYPE value. For each kept
 * descriptor it builds a HardwareInfo, stores it in the public list and appends its text to a
 * shared builder. The builder's text then fills a read-only monospaced text box. When no
 * descriptors come back at all, a padded "not detected" line is shown instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using TorsaZo.Utils.Helpers;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Configuration;
using TorsaZo.Logger;
using TorsaZo.Core;
using TorsaZo.Resources;
using TorsaZo.Core.Forms;

namespace TorsaZo
{
  /// <summary>
  /// Hardware Info class
  /// </summary>
  public class HardwareInfoForm : BaseOkForm
  {
    /// <summary>
    /// Empty until the Load event runs ShowHardwareInfo. The reference is readonly, but the list
    /// grows during loading.
    /// </summary>
    private readonly List<HardwareInfo> m_devicesHardwareInfo;
    /// <summary>
    /// Shared by ShowHardwareInfo and NoHardwareFound. Both append to it, and its whole content
    /// becomes the text box text.
    /// </summary>
    private readonly StringBuilder m_sb = new StringBuilder();
    private TorsaZo.Logger.ExceptionPublisher m_logger = new TorsaZo.Logger.ExceptionPublisher(typeof(HardwareInfoForm));
    #region Properties

    /// <summary>
    /// Gets the devices hardware info.
    /// </summary>
    /// <value>The devices hardware info.</value>
    public List<HardwareInfo> DevicesHardwareInfo
    {
      get { return m_devicesHardwareInfo; }
    }

    private System.Windows.Forms.TextBox txtHardwareInfo;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="HardwareInfoForm"/> class.
    /// </summary>
    public HardwareInfoForm()
    {
      this.InitializeComponent();
      m_devicesHardwareInfo = new List<HardwareInfo>();
    }
    #endregion

    #region Private Methods

    private void HardwareInfo_Load(object sender, EventArgs e)
    {
      this.ShowHardwareInfo();
    }

    /// <summary>
    /// Attaches the languagedependparts
    /// </summary>
    public override void Translate()
    {
      Text = Translation.PrjHITxt;
      base.Translate();

      // The window icon comes from the branding language settings rather than from the designer.
      this.Icon = BrandingSettings.Instance.GetBrandingLanguage().Icon;
    }

    private void ShowHardwareInfo()
    {
      List<DeviceDescriptor> deviceDescriptors = ToolsManager.Instance.GetDeviceDescriptors();
      if (deviceDescriptors.Count > 0)
      {
        foreach (DeviceDescriptor deviceDescriptor in deviceDescriptors)
        {
          // Descriptors with an undefined id are skipped silently. If every descriptor is skipped,
          // the box stays blank, since the not-found message appears only when the count is zero.
          if (Enum.IsDefined(typeof(DEVICE_ID_TYPE), deviceDescriptor.DeviceId))
          {
            HardwareInfo hardwareInfo = new HardwareInfo();
            hardwareInfo.Initialize(deviceDescriptor);
            m_devicesHardwareInfo.Add(hardwareInfo);
            // A newline comes before each entry, so the text starts with an empty line.
            m_sb.Append(Environment.NewLine);
            m_sb.Append(hardwareInfo.ToString());
          }
        }
      }
      else
      {
        // No hardware found
        NoHardwareFound();
      }
      txtHardwareInfo.Text = m_sb.ToString();
    }

    private void NoHardwareFound()
    {
      m_sb.Append("\r\n");
      // PadLeft(60) right-aligns the message in a 60-character field, which indents it in the
      // Courier New box. A message of 60 or more characters is left unchanged.
      m_sb.Append(Translation.DIAGDEV_HW_TYPE_NOT_DETECTED.PadLeft(60));
    }
    #endregion

    #region Components

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private void InitializeComponent()
    {
      this.txtHardwareInfo = new System.Windows.Forms.TextBox();
      this.pnlContent.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlContent
      // 
      this.pnlContent.Controls.Add(this.txtHardwareInfo);
      this.pnlContent.Margin = new System.Windows.Forms.Padding(8);
      this.pnlContent.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
      this.pnlContent.Size = new System.Drawing.Size(814, 233);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 233);
      this.pnlButtons.Size = new System.Drawing.Size(814, 39);
      // 
      // txtHardwareInfo
      // 
      this.txtHardwareInfo.BackColor = System.Drawing.Color.White;
      this.txtHardwareInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtHardwareInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtHardwareInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.txtHardwareInfo.Location = new System.Drawing.Point(8, 8);
      this.txtHardwareInfo.Margin = new System.Windows.Forms.Padding(8);
      this.txtHardwareInfo.Multiline = true;
      this.txtHardwareInfo.Name = "txtHardwareInfo";
      this.txtHardwareInfo.ReadOnly = true;
      this.txtHardwareInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txtHardwareInfo.Size = new System.Drawing.Size(798, 225);
      this.txtHardwareInfo.TabIndex = 2;
      // 
      // HardwareInfoForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(814, 272);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximumSize = new System.Drawing.Size(820, 350);
      this.MinimumSize = new System.Drawing.Size(720, 250);
      this.Name = "HardwareInfoForm";
      this.Opacity = 0.99;
      this.Text = "<HardwareInfo>";
      this.Load += new System.EventHandler(this.HardwareInfo_Load);
      this.pnlContent.ResumeLayout(false);
      this.pnlContent.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
