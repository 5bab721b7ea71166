/*
 * Shows a network diagram in signal-level mode, in which the inherited image renderer draws each
 * station as a bar, with an optional address axis decorator and a signal decorator on top.
 * SetNetworkData replaces the station list and moves the IsVisibleChanged subscriptions from the
 * old entries to the new ones. It then passes the data to the renderer, rearranges the elements,
 * renders into m_image, refreshes the scroll bar and invalidates the control. Station visibility
 * changes and decorator Changed events redraw the control in the same way. Setting
 * LastUpdatedStation places an animated cursor marker under that station's bar, or hides the
 * marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calrito.Controls;
using TorsaZo.ToolBC600.Viewers.Network;
using TorsaZo.Core.Recorder;
using System.Drawing;


namespace TorsaZo.ToolBC700.Viewers.Network
{
    /// <summary>
    /// Zeichenelement zur Anzeige des Netzwerkes im Signalpegelmodus.
    /// </summary>
    public class NetworkSignalLevelControl : NetworkViewBaseControl
    {
        /// <summary>
        /// Stays null until AddDecoratorAddress is called, so SetMeasurementPointInfo and
        /// decorator_Changed check it before use.
        /// </summary>
        private DecoratorAddress m_decoratorAddress;
        /// <summary>
        /// Stays null until AddDecoratorSignal is called, and the DecoratorSignal property returns
        /// null until then.
        /// </summary>
        private DecoratorSignal m_decoratorSignal;
        private List<StationInformation> m_stationInfoList = null;
        /// <summary>
        /// Null means that no station is marked, and the cursor marker is then stopped and hidden.
        /// </summary>
        private ushort? m_lastUpdatedStation = null;
        private System.ComponentModel.IContainer components = null;
        private CursorMarker cursorUpdatingStation;

        /// <summary>
        /// Konstruktor des Netzwerkdiagramms
        /// </summary>
        public NetworkSignalLevelControl()
        {
            InitializeComponent();
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            // Replaces the null field value with an empty list, so the unsubscribe loop in the
            // first SetNetworkData call has a list to iterate.
            m_stationInfoList = new List<StationInformation>();
        }

        /// <summary>
        /// Liefert den DecoratorSignal
        /// </summary>
        public DecoratorSignal DecoratorSignal
        {
            get
            {
                return m_decoratorSignal;
            }
        }

        /// <summary>
        /// Anlegen und einfügen des DecoratorAddress.
        /// </summary>
        public void AddDecoratorAddress()
        {
            m_decoratorAddress = new DecoratorAddress(m_imageRenderer);
            m_imageRenderer.AddDecoratorXAxis(m_decoratorAddress);
        }

        /// <summary>
        /// letzte aktualisierte Station anzeigen
        /// </summary>
        public ushort? LastUpdatedStation
        {
            get
            {
                return m_lastUpdatedStation;
            }
            set
            {
                if (m_lastUpdatedStation != value)
                {
                    m_lastUpdatedStation = value;
                }
                // Runs even when the value is unchanged, so assigning the same station again
                // places the cursor anew, for example after scrolling.
                PlayStationCursor();
            }
        }

        /// <summary>
        /// Anlegen und einfügen des DecoratorSignal.
        /// </summary>
        public void AddDecoratorSignal()
        {
            m_decoratorSignal = new DecoratorSignal(m_imageRenderer, SignalDisplayType.Bars);
            m_imageRenderer.AddDecorator(m_decoratorSignal);
            // Any change reported by the signal decorator re-renders the image through
            // decorator_Changed.
            m_decoratorSignal.Changed += new EventHandler(decorator_Changed);

        }

        /// <summary>
        /// Netzwerk anhand einer Liste von Bitstreams(pro Station) und einer Liste von Messwertinformationen(pro MP) zeichnen
        /// </summary>
        /// <param name="stationInfoList">Informationen zu den Bitstreams jeder Station</param>
        /// <param name="measuringPointInfoList">Liste von Messwertinformationen pro Messwert</param>
        public void SetNetworkData(List<StationInformation> stationInfoList, List<MeasuringPointInformation> measuringPointInfoList)
        {
            // Detaches from the previous stations first, so that visibility changes on old entries
            // no longer redraw this control.
            foreach (StationInformation stationInfo in m_stationInfoList)
            {
                stationInfo.IsVisibleChanged -= new EventHandler(stationInfo_IsVisibleChanged);
            }

            m_stationInfoList = stationInfoList;
            m_imageRenderer.SetNetworkData(stationInfoList);

            // Address labels are updated only when the address decorator exists. This call also
            // rearranges and renders, before the new stations are subscribed.
            SetMeasurementPointInfo(measuringPointInfoList);

            foreach (StationInformation stationInfo in m_stationInfoList)
            {
                stationInfo.IsVisibleChanged += new EventHandler(stationInfo_IsVisibleChanged);
            }

            // Elements are rearranged before rendering because bar positions depend on the new
            // data. The scroll bar is refreshed after rendering, when the new image exists.
            m_imageRenderer.ArrangeGraphicElements();
            m_image = m_imageRenderer.RenderImage();
            RefreshScrollBar();
            Invalidate();
        }

        /// <summary>
        /// Anzeige des Netzwerkes anhand einer Liste von Messwertinformationen pro Messwert
        /// </summary>
        /// <param name="measuringPointInfoList">Liste von Messwertinformationen pro Messwert</param>
        public void SetMeasurementPointInfo(List<MeasuringPointInformation> measuringPointInfoList)
        {
            if (m_decoratorAddress != null)
            {
                m_decoratorAddress.SetMeasurementPointInfo(measuringPointInfoList);
            }

            m_imageRenderer.ArrangeGraphicElements();
            m_image = m_imageRenderer.RenderImage();
            RefreshScrollBar();
            Invalidate();
        }

        /// <summary>
        /// aktuelle Station auf letzte Position bewegen.
        /// </summary>
        private void PlayStationCursor()
        {
            // The cursor needs a marked station that appears in the renderer's bar display order.
            // In every other case, including a hidden bar or a bar outside the view, control falls
            // through to StopStationCursor.
            if (m_lastUpdatedStation != null && m_imageRenderer.BarsDisplayOrder.Contains(m_lastUpdatedStation.Value))
            {
                var bar = m_imageRenderer.Bars[m_lastUpdatedStation.Value];
                if (!bar.Visible)
                {
                    return;
                }
                // Centres the cursor under the bar and subtracts the scrolled offset. For example,
                // Left 100, Width 20, cursor width 15, ScrollPosition 10 and ScrollRatio 2 give
                // 100 + 2.5 - 20 = 82.5, which the cast truncates to 82.
                int left = (int)(bar.Left + (bar.Width - cursorUpdatingStation.Width) / 2f - scrollBarControl.ScrollPosition * scrollBarControl.ScrollRatio);
                // The marker is shown only when its full width lies between the scroll bar
                // control's left and right edges.
                if (left >= scrollBarControl.Left && (left + cursorUpdatingStation.Width) <= scrollBarControl.Right)
                {
                    // Vertically centres the marker on the bar's bottom edge; with height 13,
                    // integer division moves it up by 6.
                    cursorUpdatingStation.Location = new Point(left, (int)bar.Bottom - cursorUpdatingStation.Height / 2);
                    cursorUpdatingStation.Visible = true;
                    cursorUpdatingStation.BringToFront();
                    cursorUpdatingStation.Play();
                    return;
                }
            }
            StopStationCursor();
        }

        /// <summary>
        /// Cursor der aktualisierten Station anhalten und ausblenden
        /// </summary>
        private void StopStationCursor()
        {
            // Stops and hides the marker only while it is visible, so repeated calls do nothing.
            if (cursorUpdatingStation.Visible)
            {
                cursorUpdatingStation.Stop();
                cursorUpdatingStation.Visible = false;
            }
        }

        /// <summary>
        ///  Eigenschaft der sichtbaren Station wurde verändert
        /// </summary>
        /// <param name="sender">Information, wessen Eigenschaft verändert wurde</param>
        /// <param name="e">Event-Argumente</param>
        private void stationInfo_IsVisibleChanged(object sender, EventArgs e)
        {
            StationInformation stationInformation = sender as StationInformation;
            if (stationInformation != null)
            {
                // Stations without an address, or without a bar in the renderer, are ignored.
                if (stationInformation.Address.HasValue && m_imageRenderer.Bars.ContainsKey(stationInformation.Address.Value))
                {
                    m_imageRenderer.Bars[stationInformation.Address.Value].Visible = stationInformation.IsVisible;
                    m_imageRenderer.ArrangeGraphicElements();
                    m_image = m_imageRenderer.RenderImage();
                    RefreshScrollBar();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// um eine Änderung des Renderer zu aktualisieren, muss das Bild neu gerendert werden
        /// </summary>
        /// <param name="sender">Sender des Events, in diesem Fall der Renderer</param>
        /// <param name="e">Event-Argumente</param>
        private void decorator_Changed(object sender, EventArgs e)
        {
            // Once a signal decorator exists, every decorator change turns on the X-axis arrow of
            // the address decorator and turns off the renderer's right ruler rectangle.
            if (m_decoratorSignal != null)
            {
                if (m_decoratorAddress != null)
                {
                    m_decoratorAddress.DrawXAxisArrow = true;
                }
                m_imageRenderer.UseRightRullerRectangle = false;
            }

            // While the base class reports m_isUpdating, the image is not re-rendered. Unlike the
            // other handlers, this path renders without rearranging elements or refreshing the
            // scroll bar.
            if (!m_isUpdating)
            {
                m_image = m_imageRenderer.RenderImage();
                Invalidate();
            }
        }

        /// <summary>
        /// When disposing, releases the designer component container if one exists, then lets the
        /// base class dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>

        private void InitializeComponent()
        {
            this.cursorUpdatingStation = new Calrito.Controls.CursorMarker();
            this.SuspendLayout();
            // 
            // cursorUpdatingStation
            // 
            this.cursorUpdatingStation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cursorUpdatingStation.Location = new System.Drawing.Point(431, 147);
            this.cursorUpdatingStation.Name = "cursorUpdatingStation";
            this.cursorUpdatingStation.Size = new System.Drawing.Size(15, 13);
            this.cursorUpdatingStation.TabIndex = 4;
            // 
            // NetworkSignalLevelControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cursorUpdatingStation);
            this.Name = "NetworkSignalLevelControl";
            this.Controls.SetChildIndex(this.cursorUpdatingStation, 0);
            this.Controls.SetChildIndex(this.scrollBarControl, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
