/*
 * A WinForms user control that shows one diagnostic tool as a command-link panel with an icon, a
 * title, a description and a remark, plus DP/PA channel check boxes for one device type. The
 * device constructor stores the Tool on the check boxes and on the panel, and stores the
 * DeviceDescriptor in Tag. The Tag setter subscribes to the descriptor's count and mode events, so
 * any change reruns Translate. Translate rebuilds all text and enabled state from the descriptor's
 * current values. The shared check-box handler makes sure at least one channel stays checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using TorsaZo.Configuration;
using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;

namespace TorsaZo.Controls
{
	public partial class ToolDeviceArea : UserControl, IMultiLanguage
	{
		/// <summary>
		/// Set only by the device constructor; it stays null after the parameterless constructor,
		/// and ToolName then returns an empty string.
		/// </summary>
		private Tool m_tool;
		/// <summary>
		/// Applied once in the constructor. Once a descriptor is present, Translate overwrites the
		/// label colour with DarkGray or the panel's default text colour.
		/// </summary>
		private Color m_txtColor = Color.FromArgb(0, 0, 128);

		public ToolDeviceArea()
		{
			InitializeComponent();

		}

		public ToolDeviceArea(Tool tool, DeviceDescriptor deviceDescriptor): this()
		{
			cbDP.Checked = true;
			// A chained assignment: m_tool receives tool first, then both check-box Tags receive
			// the same reference.
			cbDP.Tag = cbPA.Tag = m_tool = tool;
			// Resolves to the new Tag property below, not Control.Tag, so the descriptor's events
			// are hooked here.
			this.Tag = deviceDescriptor;
			clpTool.Tag = tool;
			lblSelectChannel.ForeColor = m_txtColor;
			cbDP.ForeColor = m_txtColor;
			cbPA.ForeColor = m_txtColor;

			// The switch reads only tool, not the loop variable, so every pass sets the same
			// values. If the configured tool list is empty, the icon keeps the null the designer
			// set.
			foreach (TorsaZo.Configuration.Definitions.ToolDefinition device in TorsaZoConfiguration.Core.Tools)
			{
				switch (tool.ToolDefinition.DeviceId)
				{
					case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_400_PB:
						clpTool.Icon = TorsaZo.Resources.Images.BC_400_PB;
						break;
					case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_450_PB:
						clpTool.Icon = TorsaZo.Resources.Images.BC_450_PB;
						// Only this device shows the channel controls, so DP and PA return false
						// for every other device. The controls are enabled only when the firmware
						// state is Ok.
						lblSelectChannel.Visible = true;
						cbDP.Visible = true;
						cbPA.Visible = true;
						bool isFirmwareSupported = deviceDescriptor.FirmwareState == FirmwareState.Ok;
						lblSelectChannel.Enabled = isFirmwareSupported;
						cbDP.Enabled = isFirmwareSupported;
						cbPA.Enabled = isFirmwareSupported;
						break;
					case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_502_PB:
						clpTool.Icon = TorsaZo.Resources.Images.BC_502_PB;
						break;
					case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB:
						clpTool.Icon = TorsaZo.Resources.Images.BC_600_PB;
						break;
					case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB:
						clpTool.Icon = TorsaZo.Resources.Images.BC_700_PB;
						break;
					case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_PBT3:
						clpTool.Icon = TorsaZo.Resources.Images.BC_PBT3_PB;
						break;
					case DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_INSPEKTOR_PB:
						clpTool.Icon = TorsaZo.Resources.Images.PB_INSPEKTOR;
						break;
					// Device ids not listed above get the BC_400 icon.
					default:
						clpTool.Icon = TorsaZo.Resources.Images.BC_400_PB;
						break;
				}
			}
			Translate();
		}

		/// <summary>
		/// Hides Control.Tag, so only assignments made through a ToolDeviceArea reference run this
		/// setter. Code that sets Tag through a Control reference bypasses the event wiring.
		/// </summary>
		public new object Tag
		{
			get
			{
				return base.Tag;
			}
			set 
			{
				DeviceDescriptor dd = null;
				// Unhooks the previous descriptor before it is replaced. A removed delegate
				// matches by target and method, so the old descriptor stops calling Translate on
				// this control.
				if (base.Tag != null)
				{
					dd = base.Tag as DeviceDescriptor;
					if (dd != null)
					{
						dd.MeasAvailableCountChanged -= new EventHandler(dd_MeasAvailableCountChanged);
						dd.DeviceModeInfoChanged -= new EventHandler(dd_DeviceModeInfoChanged);
					}
				}
				dd = value as DeviceDescriptor;
				if (dd != null)
				{
					dd.MeasAvailableCountChanged += new EventHandler(dd_MeasAvailableCountChanged);
					dd.DeviceModeInfoChanged += new EventHandler(dd_DeviceModeInfoChanged);
				}
				// Stored last, after the handlers have been moved to the new value.
				base.Tag = value;
			}
		}

		/// <summary>
		/// If this event is raised on a worker thread, Translate marshals itself to the UI thread.
		/// </summary>
		void dd_MeasAvailableCountChanged(object sender, EventArgs e)
		{
			Translate();
		}

		void dd_DeviceModeInfoChanged(object sender, EventArgs e)
		{
			Translate();
		}

		public string ToolName
		{
			get
			{
				return m_tool != null ? m_tool.Name : string.Empty;
			}
		}

		/// <summary>
		/// Returns false whenever the box is hidden, whatever its Checked value.
		/// </summary>
		public bool DP
		{
			get
			{
				return cbDP.Visible ? cbDP.Checked : false;
			}
		}

		public bool PA
		{ 
			get
			{
				return cbPA.Visible ? cbPA.Checked : false;
			}
		}

		#region IMultiLanguage Members
		/// <summary>
		/// Invoke is synchronous: the re-entrant call runs the else branch on the UI thread, and
		/// only then does this call return.
		/// </summary>
		public void Translate()
		{
			if (this.InvokeRequired)
			{
				MethodInvoker Del = new MethodInvoker(Translate);
				Invoke(Del);
			}
			else
			{
				#region DisplayLayout
				// Paired with ResumeLayout at the end, so text changes cause a single layout pass.
				tblTool.SuspendLayout();
				lblSelectChannel.Text = Translation.StgPgToolDeviceSelectChannelTxt;
				cbDP.Text = TorsaZo.Common.Resources.Translation.StgDPTxt;
				cbPA.Text = TorsaZo.Common.Resources.Translation.StgPATxt;
				#endregion

				#region Context
				DeviceDescriptor dd = this.Tag as DeviceDescriptor;
				Tool tool = clpTool.Tag as Tool;
				if (dd != null)
				{
					clpTool.Title = TorsaZoConfiguration.GetDeviceIdTypeName(dd.DeviceId);
					// The normal icon is restored on every call, so leaving PA mode also undoes
					// the PA icon and the title suffix.
					if (dd.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
					{
						clpTool.Icon = TorsaZo.Resources.Images.BC_700_PB;
						if (dd.DeviceModeInfo == (uint)DeviceMode.PA)
						{
							clpTool.Icon = TorsaZo.Resources.Images.BC_700_PB_PAMode;
							clpTool.Title = string.Format("{0} ({1})", TorsaZoConfiguration.GetDeviceIdTypeName(dd.DeviceId), Translation.StgPgToolPAMode);
						}
					}
				}
				if (tool != null && dd != null)
				{
					// For non-Normal licences the text shows the licence type's enum name and adds
					// a count line only when the count is non-zero, for example 25 gives "(25
					// <available text>)".
					if (dd.LicenseInformation.Type != LicenseInformation.ELicenseType.Normal)
					{
						if (dd.MeasAvailCount != 0)
						{
							clpTool.Description = string.Format("{0}  {1}\r\n{2} {3}\r\n({4} {5})",
																TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																dd.LicenseInformation.Type.ToString(),
																Translation.LICENSE_INFORMATION_STRING,
																dd.MeasAvailCount.ToString(),
																Translation.StgPgToolDeviceMeasurementAvailableTxt);
						}
						else
						{
							clpTool.Description = string.Format("{0}  {1}\r\n{2} {3}",
																TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																dd.LicenseInformation.Type.ToString(),
																Translation.LICENSE_INFORMATION_STRING);
						}
					}
					else
					{
						if (dd.MeasAvailCount != 0)
						{
							// While MeasAvailCountReady is zero or below, the count is shown with
							// dots, for example 12 becomes "12...".
							string measAvailCount = dd.MeasAvailCountReady > 0 ? dd.MeasAvailCount.ToString() : string.Format("{0}...", dd.MeasAvailCount);
							if (dd.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
							{
								switch ((DeviceMode)dd.DeviceModeInfo)
								{
									// For BC_700 the mode picks a third line: Invalid adds the
									// switching text and PA_NO_LIC adds the not-licensed text. DP,
									// PA and any other value add nothing.
									case DeviceMode.Invalid: clpTool.Description = string.Format("{0}  {1}\r\n({2} {3})\r\n{4}",
																	TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																	TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																	measAvailCount,
																	Translation.StgPgToolDeviceMeasurementAvailableTxt,
																	Translation.StgPgToolSwitchingToPA); break;
									case DeviceMode.PA_NO_LIC: clpTool.Description = string.Format("{0}  {1}\r\n({2} {3})\r\n{4}",
																	TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																	TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																	measAvailCount,
																	Translation.StgPgToolDeviceMeasurementAvailableTxt,
																	Translation.StgPgToolPAModeNotLic); break;
									case DeviceMode.DP:
									case DeviceMode.PA:
									default: clpTool.Description = string.Format("{0}  {1}\r\n({2} {3})",
																	TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																	TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																	measAvailCount,
																	Translation.StgPgToolDeviceMeasurementAvailableTxt); break;
								}
							}
							else
							{
								clpTool.Description = string.Format("{0}  {1}\r\n({2} {3})",
																	TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																	TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																	measAvailCount,
																	Translation.StgPgToolDeviceMeasurementAvailableTxt);
							}
						}
						else
						{
							// An equality test, so it matches only when Connected is the sole flag
							// set. This branch separates its lines with "\n" rather than "\r\n".
							if ((dd.DeviceState == DeviceState.ToolStateConnected) &&
									(!dd.IsDeviceTypeSupported()))
							{
								clpTool.Description = string.Format("{0}  {1}\n{2}",
																	TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																	TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																	Translation.StgPgToolDeviceNotSupported);
							}
							else
							{
								if (dd.DeviceId == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB)
								{
									switch ((DeviceMode)dd.DeviceModeInfo)
									{
										case DeviceMode.Invalid: clpTool.Description = string.Format("{0}  {1}\r\n{2}",
																		TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																		TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																		Translation.StgPgToolSwitchingToPA); break;
										case DeviceMode.PA_NO_LIC: clpTool.Description = string.Format("{0}  {1}\r\n{2}",
																		TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																		TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey),
																		Translation.StgPgToolPAModeNotLic); break;
										case DeviceMode.DP:
										case DeviceMode.PA:
										default: clpTool.Description = string.Format("{0}  {1}",
																		TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																		TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey)); break;
									}
								}
								else
								{
									clpTool.Description = string.Format("{0}  {1}",
																		TorsaZo.Common.Resources.Translation.ToolTabSerialNoTxtFormat(dd.SerialDeviceNumber),
																		TranslationHelper.GetResourceString(Translation.ResourceManager, tool.ToolDefinition.DescriptionTranslationKey)); 
								}
							}
						}
					}
					// Sets the remark when firmware is not Ok. The text colour set here is always
					// overwritten by one branch of the connection check below.
					if (dd.FirmwareState != FirmwareState.Ok)
					{
						clpTool.TextColor = Color.DarkGray;
						clpTool.Remark = Translation.StartPgFirmwareNotSupportedMsg;
					}
					// A flag test, unlike the equality test above, so it also matches when other
					// state bits are set. While the device is connected, both channel boxes are
					// disabled.
					if ((dd.DeviceState & DeviceState.ToolStateConnected) == DeviceState.ToolStateConnected)
					{
						clpTool.TextColor = Color.DarkGray;
						lblSelectChannel.ForeColor = Color.DarkGray;
						cbDP.Enabled = false;
						cbPA.Enabled = false;
					}
					else
					{
						clpTool.TextColor = clpTool.DefaultTextColor;
						lblSelectChannel.ForeColor = clpTool.DefaultTextColor;
						// When not connected, the boxes are enabled on the same firmware rule the
						// constructor uses.
						cbDP.Enabled = dd.FirmwareState == FirmwareState.Ok;
						cbPA.Enabled = dd.FirmwareState == FirmwareState.Ok;
					}
				}
				#endregion

				#region ResumeDisplayLayout
				tblTool.ResumeLayout();
				// Forces an immediate repaint after the layout resumes.
				tblTool.Refresh();
				#endregion
			}
		}
		#endregion

		/// <summary>
		/// The designer wires both check boxes to this handler, and it tells them apart by Name.
		/// Unchecking one box checks the other, so both can be checked but never both unchecked.
		/// Setting the other box's Checked to true raises this handler again, and it returns at
		/// once because that box is checked.
		/// </summary>
		private void cbDP_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox cb = sender as CheckBox;
			if (!cb.Checked)
			{
				if (cb.Name == "cbDP")
				{
					cbPA.Checked = true;
				}
				else
				{
					cbDP.Checked = true;
				}
			}
		}
	}
}
