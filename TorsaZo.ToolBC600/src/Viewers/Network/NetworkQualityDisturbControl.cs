using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows.Forms;
using TorsaZo.Core.Recorder;


namespace TorsaZo.ToolBC600.Viewers.Network
{
    /// <summary>
    /// Derived class for displaying network quality and disturbances from network view base control in armin 
    /// application and stand alone view application        
    /// </summary>
    public class NetworkQualityDisturbControl : NetworkViewBaseControl
    {
        #region members
        private DecoratorAddress m_decoratorAddress;
        private DecoratorDisturbance m_decoratorDisturbance;
        private DecoratorQuality m_decoratorQuality;
        private List<StationInformation> m_stationInfoList;
        private ushort? m_lastUpdatedStation;
        private Calrito.Controls.CursorMarker cursorUpdatingStation;
        private System.ComponentModel.IContainer components = null;
        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public NetworkQualityDisturbControl()
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT avoids flicker. ResizeRedraw repaints
            // the whole control on every resize.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            // Starts with an empty list so the detach loop in SetNetworkData has nothing to do on
            // the first call.
            m_stationInfoList = new List<StationInformation>();
        }

        /// <summary>
        /// Returns the decorator which contains the Quality changes
        /// </summary>
        public DecoratorQuality DecoratorQuality
        {
            get { return m_decoratorQuality; }
        }

        /// <summary>
        /// Returns the decorator which contains the Disturbance changes
        /// </summary>
        public DecoratorDisturbance DecoratorDisturbance
        {
            get { return m_decoratorDisturbance; }
        }

        /// <summary>
        /// Gets or sets the property last updated station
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
                // Calls this even when the value has not changed, so setting the same station
                // again replays the marker animation. Setting null stops and hides the marker.
                PlayStationCursor();
            }
        }

        /// <summary>
        /// Creates DecoratorQuality class for the Quality changes
        /// </summary>
        public void AddDecoratorQuality()
        {
            // display type bars
            m_decoratorQuality = new DecoratorQuality(m_imageRenderer, QualityDisplayType.Bars);

            m_imageRenderer.AddDecorator(m_decoratorQuality);
            m_decoratorQuality.Changed += new EventHandler(decorator_Changed);
        }

        /// <summary>
        /// Function called whenever DecoratorQuality and Decorator Disturbances class call
        /// changed event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Not used</param>
        void decorator_Changed(object sender, EventArgs e)
        {
            //show the arrow according to the decorator disturbance chnage the value m_decoratorAddress.DrwaXAxisArrow
            if(m_decoratorQuality != null && m_decoratorDisturbance != null)
            {
                // This dereferences the address decorator whenever quality and disturbance
                // decorators both exist. AddDecoratorAddress must therefore run before either
                // decorator raises Changed. The arrow is drawn only while disturbances are hidden.
                m_decoratorAddress.DrawXAxisArrow = !m_decoratorDisturbance.IsVisible;

                // The right ruler area is reserved only while disturbances are visible.
                m_imageRenderer.UseRightRullerRectangle = m_decoratorDisturbance.IsVisible;
            }      

            // During a bulk update only the axis flags are set. Rendering and repainting are
            // skipped.
            if (m_isUpdating)
                return;
            m_image = m_imageRenderer.RenderImage();
            Invalidate();
        }
        /// <summary>
        /// Creates DecoratorDisturbance class for the Disturbance changes
        /// </summary>
        public void AddDecoratorDisturbance()
        {
            m_decoratorDisturbance = new DecoratorDisturbance(m_imageRenderer, DisturbanceDisplayType.Rhombs);
            m_imageRenderer.AddDecorator(m_decoratorDisturbance);
            // The right ruler is enabled as soon as disturbances are added. decorator_Changed
            // later keeps it in step with IsVisible.
            m_imageRenderer.UseRightRullerRectangle = true;
            m_decoratorDisturbance.Changed += new EventHandler(decorator_Changed);
        }
        /// <summary>
        /// Creates DecoratorAddress class to show the station ids and select a station on mouse selection
        /// </summary>
        public void AddDecoratorAddress()
        {
            m_decoratorAddress = new DecoratorAddress(m_imageRenderer);
            m_imageRenderer.AddDecoratorXAxis(m_decoratorAddress);
        }

        /// <summary>
        /// Calls when network information from armin and view application call
        /// Hide and Unhide the Station IDS's
        /// </summary>
        /// <param name="stationInfoList">List of Station Information</param>
        /// <param name="measuringPointInfoList">List of Measuring Point Information</param>
        public void SetNetworkData(List<StationInformation> stationInfoList, List<MeasuringPointInformation> measuringPointInfoList)
        {
            //Deregister the events.
            foreach (StationInformation stationInfo in m_stationInfoList)
            {
                // Detaches the handlers from the previous list before it is replaced, so stations
                // from an old network no longer trigger re-rendering here.
                stationInfo.IsVisibleChanged -=
                    new EventHandler(stationInfo_IsVisibleChanged);
            }
            m_stationInfoList = stationInfoList;
            m_imageRenderer.SetNetworkData(stationInfoList);
            SetMeasurementPointInfo(measuringPointInfoList);

            //Register the station info inotify events.
            foreach (StationInformation stationInfo in m_stationInfoList)
            {
                stationInfo.IsVisibleChanged +=
                    new EventHandler(stationInfo_IsVisibleChanged);
            }
            this.m_imageRenderer.ArrangeGraphicElements();
            m_image = m_imageRenderer.RenderImage();
            RefreshScrollBar();
            Invalidate();
        }
        /// <summary>
        /// Calls when is visible is changed for the particular station
        /// </summary>
        /// <param name="sender">Station Information</param>
        /// <param name="e">Not used</param>
        void stationInfo_IsVisibleChanged(object sender, EventArgs e)
        {
            StationInformation stnInfo = sender as StationInformation;
            if (stnInfo != null)
            {
                if (stnInfo.Address.HasValue)
                {
                    // Stations without an address, or without a bar, are ignored. Only a known
                    // bar's visibility causes a re-layout and repaint.
                    if (m_imageRenderer.Bars.ContainsKey(stnInfo.Address.Value))
                    {
                        m_imageRenderer.Bars[stnInfo.Address.Value].Visible = stnInfo.IsVisible;
                        m_imageRenderer.ArrangeGraphicElements();
                        m_image = m_imageRenderer.RenderImage();
                        RefreshScrollBar();
                        Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Play Station blue cursor animation.
        /// </summary>
        private void PlayStationCursor()
        {
            //Find the bar with its address=lastUpdatedStation
            Bar bar;
            int cursorPosition;
            // Checks BarsDisplayOrder before indexing Bars, so a station that is not in the
            // display order gets no marker and falls through to the stop.
            if ((m_lastUpdatedStation != null) && m_imageRenderer.BarsDisplayOrder.Contains(m_lastUpdatedStation.Value))
            {
                bar = m_imageRenderer.Bars[m_lastUpdatedStation.Value];
                if (!bar.Visible)
                    return;
                // Centres the marker under the bar and shifts it by the scrolled offset. For
                // example, Left 100, Width 20, marker width 15, ScrollPosition 10 and ScrollRatio
                // 2 give 100 + 2.5 - 20 = 82.5, which truncates to 82.
                cursorPosition = (int)(bar.Left + (bar.Width - cursorUpdatingStation.Width) / 2f - scrollBarControl.ScrollPosition * scrollBarControl.ScrollRatio);
                //Check whether the cursor is within visible area
                if (cursorPosition >= scrollBarControl.Left &&
                    cursorPosition + cursorUpdatingStation.Width <= scrollBarControl.Right)
                {
                    // Vertically, the marker is centred on the bar's bottom edge.
                    cursorUpdatingStation.Location = new System.Drawing.Point(cursorPosition, (int)bar.Bottom - (cursorUpdatingStation.Height / 2));
                    cursorUpdatingStation.Visible = true;
                    cursorUpdatingStation.BringToFront();
                    cursorUpdatingStation.Play();
                    return;
                }
            }
            // Reached when there is no station, the station has no bar in the display order, or
            // the marker would lie outside the visible area.
            StopStationCursor();
        }

        /// <summary>
        /// Stop station cursor if not required.
        /// </summary>
        private void StopStationCursor()
        {
            cursorUpdatingStation.Stop();
            if (cursorUpdatingStation.Visible)
            {
                cursorUpdatingStation.Visible = false;
            }
        }
        /// <summary>
        /// For not updating the measurement point information when no decorator address created
        /// since for 2se only decorator quality is there and other condition will be true (using or condition in if)
        /// the m_measurementPointInformationList is null so creating check then if address decorator null no call
        /// </summary>
        /// <param name="measuringPointInfoList">List of measurement point information</param>
        public void SetMeasurementPointInfo(List<MeasuringPointInformation> measuringPointInfoList)
        {
            // Only the quality decorator may exist, so measuring point information is passed on
            // only when an address decorator was added. Layout and rendering run in either case.
            if (m_decoratorAddress != null)
            {
                m_decoratorAddress.SetMeasurementPointInfo(measuringPointInfoList);
            }
            this.m_imageRenderer.ArrangeGraphicElements();
            m_image = m_imageRenderer.RenderImage();
            RefreshScrollBar();
            Invalidate();
        }

        protected override void scrollBarControl_ScrollLocationChanged(object sender, EventArgs e)
        {
            base.scrollBarControl_ScrollLocationChanged(sender, e);
            // The marker position depends on the scroll offset, so it is recomputed after every
            // scroll, and stopped once its bar scrolls out of view.
            PlayStationCursor();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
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
            // NetworkQualityDisturbControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cursorUpdatingStation);
            this.Name = "NetworkQualityDisturbControl";
            this.Controls.SetChildIndex(this.cursorUpdatingStation, 0);
            this.Controls.SetChildIndex(this.scrollBarControl, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
