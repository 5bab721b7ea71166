#region Namespaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Core.Recorder;
using TorsaZo.Logger;
using TorsaZo.ToolBC600.Resources;
using TorsaZo.Utils;
using TorsaZo.Wrappers;
using Calrito.Controls;
#endregion

namespace TorsaZo.ToolBC600.Viewers.Topology
{
    public class TopologyRenderer : GraphicElement
    {

        #region Events

        public event EventHandler ImageChanged;

        #endregion

        #region Constants

        private const float InvalidDistance = 65535f;

        #endregion

        #region Fields

        private List<TopologyInformation> m_stationInformationList;
        private CustomBindingList<MeasuringPointInformation> m_measurementsInfoList;
        private List<GraphicElement> m_graphicElements;
        private List<Station> m_stations;
        private List<MeasuringPoint> m_measurements;
        private List<Wire> m_wires;

        private GraphicElement m_lastSelection;

        private GraphicElement m_tester;
        private GraphicElement m_testerCable;
        private GraphicElement m_wireConnector;

        private float m_distanceScaleFactor = 10;
        private float m_networkWireLength = 0;

        private int m_imageMinHeight;

        private bool m_isInitialized;
        private bool m_isUpdating;

        protected ExceptionPublisher m_logger = new ExceptionPublisher(typeof(TopologyRenderer));

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TopologyRenderer"/> class.
        /// </summary>
        public TopologyRenderer()
        {
            m_stations = new List<Station>();
            m_wires = new List<Wire>();
            m_measurements = new List<MeasuringPoint>();
            m_graphicElements = new List<GraphicElement>();
        }
        #endregion

        #region Public Properties

        public int ImageMinHeight
        {
            get
            {
                return m_imageMinHeight;
            }
        }

        /// <summary>
        /// Gets the selected element.
        /// </summary>
        public GraphicElement SelectedElement
        {
            get
            {
                return m_lastSelection;
            }
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        /// <value>The type of the device.</value>
        protected DEVICE_ID_TYPE DeviceType
        {
            get;
            private set;
        }

        #endregion

        #region Init

        internal void Initialize(DEVICE_ID_TYPE deviceType)
        {
            DeviceType = deviceType;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a throwaway renderer and returns its image. More than 20 stations double the
        /// width so the wire runs do not need so many lines. BC700 tools get the BC700 tester
        /// image; every other tool type gets the BC600 one.
        /// </summary>
        public static Image RenderImage(Size size, List<StationInformation> stationInfoList, List<MeasuringPointInformation> measuringPointInfoList, RecorderToolType toolType)
        {
            CustomBindingList<StationInformation> stationInfoBindList = new CustomBindingList<StationInformation>(stationInfoList);
            CustomBindingList<MeasuringPointInformation> measurementInfoBindList = new CustomBindingList<MeasuringPointInformation>(measuringPointInfoList);

            if (stationInfoList.Count > 20)
            {
                size.Width = size.Width * 2;
            }

            TopologyRenderer renderer = new TopologyRenderer();
            renderer.Initialize((toolType == RecorderToolType.Tool_BC_700_PB_DP) ? DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB : DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_600_PB);
            renderer.Size = size;
            renderer.SetNetworkData(stationInfoBindList, measurementInfoBindList);

            return renderer.Image;
        }

        /// <summary>
        /// Render the topology.
        /// </summary>
        /// <param name="size">Size of the image.</param>
        /// <param name="stationsInfo">Information about the stations in the network.</param>
        /// <param name="measurementInfoBindList">Information about the measuring points in the network.</param>
        public static Image RenderImage(Size size, CustomBindingList<StationInformation> stationsInfo, CustomBindingList<MeasuringPointInformation> measurementInfoBindList)
        {
            // Create a TopologyRenderer for drawing the image

            TopologyRenderer tempTopologyRenderer = new TopologyRenderer();
            tempTopologyRenderer.Size = size;
            tempTopologyRenderer.SetNetworkData(stationsInfo, measurementInfoBindList);

            return new Bitmap(tempTopologyRenderer.Image);
        }

        /// <summary>
        /// Sets the network data of the topology.
        /// </summary>
        /// <param name="stationsInfo">Information about the stations in the network.</param>
        /// <param name="measurementInfoBindList">Information about the measuring points in the network.</param>
        public void SetNetworkData(CustomBindingList<StationInformation> stationsInfo, CustomBindingList<MeasuringPointInformation> measurementInfoBindList)
        {
            // Save station list

            m_stationInformationList = new List<TopologyInformation>();

            foreach (StationInformation stationInformation in stationsInfo.ItemList)
            {
                m_stationInformationList.Add(new TopologyInformation(stationInformation));
            }

            // Save measurement list

            if (m_measurementsInfoList != null)
            {
                m_measurementsInfoList.ListChanged -= m_measurementsInfoBindList_ListChanged;
            }
            m_measurementsInfoList = measurementInfoBindList;
            m_measurementsInfoList.ListChanged += new System.ComponentModel.ListChangedEventHandler(m_measurementsInfoBindList_ListChanged);

            // Register events
            foreach (StationInformation tempStationInfo in stationsInfo)
            {
                tempStationInfo.DistanceChanged -= stationInfo_DistanceChanged;
                tempStationInfo.IsVisibleChanged -= stationInfo_IsVisibleChanged;
                tempStationInfo.Changed -= stationInfo_Changed;
                tempStationInfo.DistanceChanged += new EventHandler(stationInfo_DistanceChanged);
                tempStationInfo.IsVisibleChanged += new EventHandler(stationInfo_IsVisibleChanged);
                tempStationInfo.Changed += new EventHandler(stationInfo_Changed);
            }

            // Render the topology.
            m_isInitialized = true;

            // Order matters: elements must exist before sorting, sorting decides the left-to-right
            // chain, and arranging must finish before drawing.
            CreateGraphicElements();
            SortStationsInfo();
            ArrangeGraphicElements();
            Render();
        }

        /// <summary>
        /// Sets the network data of the topology.
        /// </summary>
        /// <param name="topologiesInfo">Information about the stations in the network.</param>
        /// <param name="measurementInfoBindList">Information about the measuring points in the network.</param>
        public void SetNetworkData(CustomBindingList<TopologyInformation> topologiesInfo, CustomBindingList<MeasuringPointInformation> measurementInfoBindList)
        {
            // Save node list

            m_stationInformationList = topologiesInfo.ItemList;

            // Save measurement list

            if (m_measurementsInfoList != null)
            {
                m_measurementsInfoList.ListChanged -= m_measurementsInfoBindList_ListChanged;
            }
            m_measurementsInfoList = measurementInfoBindList;
            m_measurementsInfoList.ListChanged += m_measurementsInfoBindList_ListChanged;

            // Register events
            foreach (TopologyInformation tempTopologyInfo in topologiesInfo)
            {
                tempTopologyInfo.DistanceChanged -= stationInfo_DistanceChanged;
                tempTopologyInfo.IsVisibleChanged -= stationInfo_IsVisibleChanged;
                tempTopologyInfo.Changed -= stationInfo_Changed;
                tempTopologyInfo.DistanceChanged += new EventHandler(stationInfo_DistanceChanged);
                tempTopologyInfo.IsVisibleChanged += new EventHandler(stationInfo_IsVisibleChanged);
                tempTopologyInfo.Changed += new EventHandler(stationInfo_Changed);
            }

            // Render the topology.
            m_isInitialized = true;

            CreateGraphicElements();
            SortStationsInfo();
            ArrangeGraphicElements();
            Render();
        }

        /// <summary>
        /// Returns the element at the specified point.
        /// </summary>
        /// <param name="point">Point position.</param>
        public GraphicElement GetElementAtPoint(Point point)
        {
            // The first hit in the list wins. Measuring points are inserted at the front, so they
            // win over the stations and wires drawn above them.
            foreach (GraphicElement element in m_graphicElements)
            {
                if (element.HitTest(point))
                {
                    return element;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the focus at the specified point.
        /// </summary>
        /// <param name="point">Point position.</param>
        public void SetFocusAt(Point point)
        {
            m_lastSelection = GetElementAtPoint(point);
            Render();
        }

        /// <summary>
        /// Selects the station with the same address; if none matches, or the argument is null, the
        /// selection is cleared.
        /// </summary>
        internal void SetFocusAt(StationInformation stationInformation)
        {
            m_lastSelection = m_stations.Find(
                s =>
                {
                    if ((stationInformation == null) || s == null || s.StationInformation == null)
                    {
                        return false;
                    }
                    if (s.StationInformation.Address == stationInformation.Address)
                    {
                        return true;
                    }

                    return false;
                }
            );
            Render();
        }

        /// <summary>
        /// Begins the update of the topology, stopping all subsequent renderings.
        /// </summary>
        public void BeginUpdate()
        {
            m_isUpdating = true;
        }

        /// <summary>
        /// Ends the update of the topology, and automatically render all the data.
        /// </summary>
        public void EndUpdate()
        {
            SortStationsInfo();
            ArrangeGraphicElements();
            m_isUpdating = false;
            Render();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Nothing is drawn before network data is set or while an update is in progress; each
        /// successful render replaces the image and raises ImageChanged.
        /// </summary>
        private void Render()
        {
            if (!m_isInitialized) return;
            if (m_isUpdating) return;

            // Discard the old image

            if (m_image != null)
            {
                m_image.Dispose();
            }

            // Create a new image

            m_image = new Bitmap(Width, Math.Max(Height, m_imageMinHeight));
            Graphics gResult = Graphics.FromImage(m_image);
            gResult.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, m_image.Width, m_image.Height));

            // Draw all elements

            foreach (GraphicElement element in m_graphicElements)
            {
                if (element == m_lastSelection)
                {
                    m_lastSelection.DrawFocused(gResult);
                }
                else
                {
                    element.Draw(gResult);
                }
            }

            // Draw the wire length till last station

            string networkWireLength = m_networkWireLength == 0 ? Translation.TopvwrTotalWireLengthTxtFormat(Translation.TopvwrTotalWireLengthUnknownTxt) : Translation.TopvwrTotalWireLengthTxtFormat(m_networkWireLength.ToString("0.##")) + " m";
            gResult.DrawString(networkWireLength, Font, Brushes.Black, 0, 0);

            gResult.Dispose();
            OnImageChanged(new EventArgs());
        }

        /// <summary>
        /// Creates all the graphic elements to be rendered.
        /// </summary>
        private void CreateGraphicElements()
        {
            // Everything is rebuilt from the current lists, so any selection of a previous element
            // no longer matches and draws unfocused.
            m_graphicElements.Clear();
            m_stations.Clear();
            m_wires.Clear();
            m_measurements.Clear();

            // Create all elements first

            for(var i = 0; i < m_stationInformationList.Count; i++)
            {
                Station station = new Station();
                station.StationInformation = m_stationInformationList[i];
                m_stations.Add(station);

                Wire wire = new Wire();
                m_wires.Add(wire);
            }

            // Measuring points are added before the wires, so they end up at the front of the
            // list, drawn first and beneath the other elements.
            for (var i = 0; i < m_measurementsInfoList.Count; i++)
            {
                AddMeasurementPoint(m_measurementsInfoList[i]);
            }

            m_tester = new GraphicElement((DeviceType == DEVICE_ID_TYPE.DIAGDEV_HW_TYPE_BC_700_PB) ? Images.TesteBC700 : Images.TesteBC600);
            m_tester.ToolTipText = Translation.TopvwrTesterTlt;
            m_testerCable = new GraphicElement(Images.TesterCableBlack);
            m_wireConnector = new GraphicElement(Images.WireConnector);

            // Store them into a list, in the Z order required

            m_graphicElements.AddRange(m_wires.ToArray());
            m_graphicElements.AddRange(m_stations.ToArray());
            m_graphicElements.Add(m_wireConnector);
            m_graphicElements.Add(m_testerCable);
            m_graphicElements.Add(m_tester);
        }

        /// <summary>
        /// Sorts the stations by distance. The closest goes first.
        /// </summary>
        private void SortStationsInfo()
        {
            if (m_stations != null)
            {
                m_stations.Sort(
                    delegate(Station s1, Station s2)
                    {
                        if (s1 == null || s2 == null)
                        {
                            return 0;
                        }
                        if (s1.StationInformation == null || s2.StationInformation == null)
                        {
                            return 0;
                        }
                        // first compare distance
                        if (s1.StationInformation.Distance != s2.StationInformation.Distance)
                        { // this means distance are not the same -> sort by distance
                            // empty entry: put it to the end of the list, even
                            // when it is from the first entry
                            if (s1.StationInformation.Distance == InvalidDistance)
                            {
                                return 1;
                            }
                            if (s2.StationInformation.Distance == InvalidDistance)
                            {
                                return -1;
                            }

                            return (Comparer<float>.Default.Compare(s1.StationInformation.Distance, s2.StationInformation.Distance));
                        }

                        // if the distances for both station are the same, use their address (this
                        // is done for stations with the same distance information that are replacing
                        // each other)
                        return Comparer<UInt16?>.Default.Compare(s1.StationInformation.Address, s2.StationInformation.Address);
                    }
                );
            }
        }

        /// <summary>
        /// Arranges the position and dimension size of all graphic elements of the topology.
        /// </summary>
        private void ArrangeGraphicElements()
        {
            try
            {
                // reset the network wire length prior recalculate the values
                m_networkWireLength = 0;

                // Arrange main elements
                if (m_tester != null)
                {
                    int x = 0;
                    int y = 0;
                    int currentTabIndex = 0;

                    // Tester
                    m_tester.TabIndex = currentTabIndex++;
                    m_tester.Location = new Point(x, y);
                    Point testerPointOut = GetTesterPointOut(m_tester);
                    m_testerCable.Location = new Point(testerPointOut.X, testerPointOut.Y - m_testerCable.Height);
                    m_wireConnector.Visible = false;
                    // The 8-pixel overlap joins the cable end to the first wire or station.
                    x += m_tester.Width + m_testerCable.Width - 8;

                    // Loop on the stations
                    if (m_stations.Count > 0)
                    {
                        UpdateDistanceScaleFactor();

                        bool isLeftToRight = true;
                        int? previousStationIndex = null;

                        for (int i = 0; i < m_stations.Count; i++)
                        {
                            Wire connectionWire = null;
                            Station previousStation = null;
                            // Distance is measured from the last visible station, not the previous
                            // list entry, so hidden stations never shorten the wire shown.
                            // InvalidDistance passes through unchanged.
                            float distance = GetStationDistance(previousStationIndex, i);
                            // An unknown distance draws no gap; the wire text shows "? m" and the
                            // value is left out of the total length.
                            float pixelsBetweenWire = (distance == InvalidDistance) ? (0) : (distance * m_distanceScaleFactor);

                            // Hidden stations keep their place in the sort order but neither move
                            // the layout nor advance previousStationIndex.
                            if (m_stations[i].StationInformation.IsVisible)
                            {
                                m_stations[i].Visible = true;
                                if (previousStationIndex.HasValue)
                                {
                                    // Update the location of the station

                                    connectionWire = m_wires[i];
                                    connectionWire.Visible = true;
                                    connectionWire.TabIndex = currentTabIndex++;

                                    previousStation = m_stations[previousStationIndex.Value];
                                    previousStationIndex = i;

                                    m_stations[i].TabIndex = currentTabIndex++;

                                    // Calculate the horizontal wire length and add it to the network length

                                    if (distance == InvalidDistance)
                                        connectionWire.Text = "? m";
                                    else
                                    {
                                        m_networkWireLength += distance;
                                        connectionWire.Text = distance.ToString("0.##") + " m";
                                    }

                                    // Next x sits one station width plus the scaled wire gap
                                    // beyond the previous station's left edge, rightward or
                                    // leftward by line direction. Example: previous Left 300,
                                    // Width 80, 2.5 m at scale 10 gives 300 + 80 + 25 = 405 going
                                    // right, or 300 - 105 = 195 going left.
                                    x = previousStation.Left + (isLeftToRight ? 1 : -1) * (previousStation.Width + (int)pixelsBetweenWire);

                                    // Check whether the station fits in the current line, otherwise go to next line

                                    if ((x + m_stations[i].Width < Width) && (x - 40 > 0))
                                    {
                                        // Move the station to the normal place (maybe also changed in case width is smaller and station before line-crossing-width/height overhead)

                                        m_stations[i].IsLeftToRight = isLeftToRight;
                                        m_stations[i].Location = new Point(x, y);

                                        connectionWire.CreateDrawData(previousStation.PointOut, m_stations[i].PointIn);
                                    }
                                    else
                                    {
                                        // The next line starts 40 pixels below the bottom of the
                                        // previous station, so line spacing follows the previous
                                        // station's height.
                                        y += 40 + previousStation.Height;
                                        isLeftToRight = !isLeftToRight;

                                        Point lastPoint = previousStation.PointOut;

                                        // Arrange the wire

                                        connectionWire.BeginUpdate(lastPoint);

                                        if (!isLeftToRight)
                                        {
                                            // Horizontal wire

                                            connectionWire.AddCorner(WireCorner.BottomLeft);

                                            int x2 = this.Width;
                                            int horizontalHop = x2 - 40 - lastPoint.X;
                                            connectionWire.AddLine(WireLine.Horizontal, horizontalHop, true);

                                            // Vertical wire

                                            connectionWire.AddCorner(WireCorner.TopRight);
                                            connectionWire.AddLine(WireLine.Vertical, m_stations[i].Height);

                                            // Horizontal wire

                                            connectionWire.Direction = DrawDirection.Left;
                                            connectionWire.AddCorner(WireCorner.BottomRight);

                                            // Calculate the station position

                                            pixelsBetweenWire = pixelsBetweenWire - horizontalHop - 80 - m_stations[i].Height;
                                            if (pixelsBetweenWire < 0)
                                            {
                                                pixelsBetweenWire = 0;
                                            }

                                            // On a right-to-left line the station is placed from
                                            // the right edge: 20 pixels margin, then the leftover
                                            // gap, then its own width.
                                            x = x2 - 20 - (int)pixelsBetweenWire - m_stations[i].Width;

                                            m_stations[i].IsLeftToRight = isLeftToRight;
                                            m_stations[i].Location = new Point(x, y);

                                            // Draw last side

                                            lastPoint = m_stations[i].PointIn;
                                            // Closes the wire on the new line from the turn column
                                            // (40 from the right edge, less 5) back to the
                                            // station's input point.
                                            connectionWire.AddLine(WireLine.Horizontal, x2 - 40 - 5 - lastPoint.X);
                                            connectionWire.AddCorner(WireCorner.BottomLeft);
                                        }
                                        else
                                        {
                                            connectionWire.Direction = DrawDirection.Left;
                                            connectionWire.AddCorner(WireCorner.BottomRight);

                                            // Going back to left-to-right, the wire runs from the
                                            // previous output to the column 40 pixels from the
                                            // left edge, then drops and turns right.
                                            int horizontalHop = lastPoint.X - 40;
                                            connectionWire.AddLine(WireLine.Horizontal, horizontalHop, true);

                                            // Vertical wire

                                            connectionWire.AddCorner(WireCorner.TopLeft);
                                            connectionWire.AddLine(WireLine.Vertical, m_stations[i].Height);

                                            // Horizontal wire

                                            connectionWire.Direction = DrawDirection.Right;
                                            connectionWire.AddCorner(WireCorner.BottomLeft);

                                            // Calculate the station position

                                            pixelsBetweenWire = pixelsBetweenWire - horizontalHop - 80 - m_stations[i].Height;
                                            if (pixelsBetweenWire < 0)
                                            {
                                                pixelsBetweenWire = 0;
                                            }

                                            x = 40 + (int)pixelsBetweenWire;

                                            m_stations[i].IsLeftToRight = isLeftToRight;
                                            m_stations[i].Location = new Point(x, y);

                                            // Draw last side

                                            lastPoint = m_stations[i].PointIn;
                                            connectionWire.AddLine(WireLine.Horizontal, lastPoint.X - 40 - 5);
                                            connectionWire.AddCorner(WireCorner.BottomRight);
                                        }

                                        connectionWire.EndUpdate();
                                    }
                                }
                                else
                                {
                                    // First station
                                    m_stations[i].IsLeftToRight = true;

                                    // If has value, set it, else leave it as default
                                    if (pixelsBetweenWire > 0)
                                    {
                                        x += (int)pixelsBetweenWire + m_stations[i].Width;

                                        // The offset cannot be bigger than the width of the station
                                        if (x > this.Width - (m_stations[i].Width))
                                        {
                                            x = this.Width - (m_stations[i].Width);
                                        }

                                        m_stations[i].Location = new Point(x, y);
                                        // The connector is placed over the end of the tester
                                        // cable, and the first wire starts just left of its right
                                        // edge at the station's input height.
                                        m_wireConnector.Location = new Point(m_testerCable.Right - 7, m_testerCable.Top - 8);
                                        m_wireConnector.Visible = true;
                                        m_wires[i].Visible = true;

                                        // Calculate the horizontal wire length and add it to the network length

                                        if (distance == InvalidDistance)
                                            m_wires[i].Text = "? m";
                                        else
                                        {
                                            m_networkWireLength += distance;
                                            m_wires[i].Text = distance.ToString("0.##") + " m";
                                        }
                                        m_wires[i].CreateDrawData(new Point(m_wireConnector.Right - 3 - 5, m_stations[i].PointIn.Y), m_stations[i].PointIn);
                                        m_wires[i].Visible = true;
                                        m_wires[i].TabIndex = currentTabIndex++;
                                    }
                                    else
                                    {
                                        m_wires[i].Visible = false;
                                        m_stations[i].Location = new Point(x, y);
                                        m_wireConnector.Visible = false;
                                    }
                                    m_stations[i].TabIndex = currentTabIndex++;
                                }

                                previousStationIndex = i;
                            }
                            else
                            {
                                m_stations[i].Visible = false;
                                m_wires[i].Visible = false;
                            }

                            UpdateMeasurementPoint(i, ref currentTabIndex);
                        }

                        // 99 is the height reserved for one line; the same number divides Height
                        // into lines in UpdateDistanceScaleFactor, so both must change together.
                        y += 99;

                        // Calculate space for rendering the image
                        if (Height < y)
                        {
                            m_imageMinHeight = y;
                        }
                        else
                        {
                            m_imageMinHeight = Height;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_logger.Publish(ex, ExceptionTraceLevel.Error, TraceClass.BCTraceApplicationLevel);
            }
        }

        /// <summary>
        /// Removes the measurement point.
        /// </summary>
        /// <param name="measuringPointInformation">The measuring point information.</param>
        private void RemoveMeasurementPoint(MeasuringPointInformation measuringPointInformation)
        {
            MeasuringPoint measurement = GetMeasurementPoint(measuringPointInformation);
            if (measurement != null)
            {
                m_measurements.Remove(measurement);
                m_graphicElements.Remove(measurement);
            }
        }

        /// <summary>
        /// Adds the measurement point.
        /// </summary>
        /// <param name="measuringPointInformation">The measuring point information.</param>
        private void AddMeasurementPoint(MeasuringPointInformation measuringPointInformation)
        {
            MeasuringPoint measurement = new MeasuringPoint();
            measurement.MeasuringPointInformation = measuringPointInformation;
            measurement.MeasuringPointInformation.LocationChanged += MeasuringPointInformation_LocationChanged;
            m_measurements.Add(measurement);
            m_graphicElements.Insert(0, measurement); //Insert on the first position, to prevent the station from covering them up.
            measurement.Visible = false;
        }

        /// <summary>
        /// Updates the measurement point associated with the given station.
        /// </summary>
        /// <param name="stationIndex">The measurement index.</param>
        /// <param name="tabIndex">The tab index.</param>
        private void UpdateMeasurementPoint(int stationIndex, ref int tabIndex)
        {
            // Address.Value throws when a station has no address; the catch in
            // ArrangeGraphicElements then logs it and the layout stops there.
            MeasuringPoint measurement = GetMeasurementPoint((uint)m_stations[stationIndex].StationInformation.Address.Value);

            if (measurement != null)
            {
                if (m_stations[stationIndex].StationInformation.IsVisible)
                {
                    measurement.Location = m_stations[stationIndex].PointMeasurement;
                    measurement.Visible = true;
                }
                else
                {
                    measurement.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets the distance between the current station and the previous one.
        /// </summary>
        /// <param name="previousIndex">The previous index.</param>
        /// <param name="currentIndex">The current index.</param>
        /// <returns>The distance between the current and previous station.</returns>
        private float GetStationDistance(int? previousIndex, int currentIndex)
        {
            if (m_stations[currentIndex].StationInformation.Distance == InvalidDistance)
            {
                return InvalidDistance;
            }
            if (previousIndex.HasValue && (m_stations[previousIndex.Value].StationInformation.Distance != InvalidDistance))
            {
                return m_stations[currentIndex].StationInformation.Distance - m_stations[previousIndex.Value].StationInformation.Distance;
            }
            else
            {
                return m_stations[currentIndex].StationInformation.Distance;
            }
        }

        /// <summary>
        /// Gets the output point of tester.
        /// </summary>
        /// <param name="tester">The tester.</param>
        private Point GetTesterPointOut(GraphicElement tester)
        {
            return new Point(tester.Right, tester.Bottom - 13);
        }

        /// <summary>
        /// Gets the measurement point by address.
        /// </summary>
        /// <param name="address">The address.</param>
        private MeasuringPoint GetMeasurementPoint(uint address)
        {
            // A measuring point belongs to the station whose address equals its Location.
            return m_measurements.Find(mp => ((mp != null && mp.MeasuringPointInformation != null && mp.MeasuringPointInformation.Location == address)));
        }

        private MeasuringPoint GetMeasurementPoint(MeasuringPointInformation measuringinfo)
        {
            return m_measurements.Find(mp => ((mp != null && MeasuringPointInformation.AreEqual(mp.MeasuringPointInformation, measuringinfo))));
        }

        /// <summary>
        /// Updates the distance scale factor.
        /// </summary>
        private void UpdateDistanceScaleFactor()
        {
            if ((m_stations != null) && (m_stations.Count > 0) && m_stations[m_stations.Count - 1].StationInformation.Distance > 0)
            {
                // The scale first tries to spread the farthest station's distance over the width
                // of all lines, less the cable and 90 pixels per station plus one. Example: width
                // 800, 3 lines, cable 100, 4 stations, last at 100 m gives (2400 - 100 - 450) /
                // 100 = 18.5 pixels per metre.
                int lines = Height / 99;

                // "Height /" would be sufficient to allow 1-line space for test bench. As there must be enough
                // space in the x direction, do not use the whole page heigth for drawing lines
                float tempDFSF = ((Width * lines) - m_testerCable.Width - ((m_stations.Count + 1) * 90)) / m_stations[m_stations.Count - 1].StationInformation.Distance;

                // A negative start value means the stations alone overflow the area; it falls back
                // to 1 pixel per metre.
                if (tempDFSF < 0)
                {
                    tempDFSF = 1;
                }

                // Get the maximum distance between the stations
                float maximumDistance = 0;
                // Largest single gap between neighbours in sorted order; an unknown previous
                // distance counts the whole distance of the current one, and an unknown current
                // distance counts 0.
                for (int i = 1; i < m_stations.Count; i++)
                {
                    // skip invalid values
                    float dist = 0;
                    if ((m_stations[i].StationInformation.Distance != InvalidDistance) && (m_stations[i - 1].StationInformation.Distance != InvalidDistance))
                    {
                        dist = m_stations[i].StationInformation.Distance - m_stations[i - 1].StationInformation.Distance;
                    }
                    else if (m_stations[i].StationInformation.Distance != InvalidDistance)
                    {
                        dist = m_stations[i].StationInformation.Distance;
                    }

                    if (dist > maximumDistance)
                    {
                        maximumDistance = dist;
                    }
                }

                // 90 is always a bit bigger than the station size, to have some space between them
                int maximumWidth = this.Width - 90 - 40;

                // check if the scale factor is too big
                if ((tempDFSF * maximumDistance) > maximumWidth)
                {
                    tempDFSF = maximumWidth / maximumDistance;
                }
                // check for large bus length
                else if ((tempDFSF * m_stations[0].StationInformation.Distance) > maximumWidth)
                {
                    tempDFSF = maximumWidth / (m_stations[0].StationInformation.Distance);
                }
                // no distance information for first node
                else if (maximumDistance == 0)
                {
                    // Set a scale factor that fills all lines - not only the first and last one
                    tempDFSF = (Width - m_tester.Width - m_stations.Count * 90 - 40) / m_stations[0].StationInformation.Distance;
                }

                // Check the scale factor
                if (tempDFSF > 20)
                {
                    tempDFSF = 20;
                }
                else if (tempDFSF < 0)
                {
                    tempDFSF = 1;
                }

                // Check whether all stations fit into the available area
                int requiredWidth = m_tester.Width + m_wireConnector.Width + (90 * m_stations.Count) + (int)(tempDFSF * m_stations[m_stations.Count - 1].StationInformation.Distance);
                int lineHeight = 119;
                if (requiredWidth * lineHeight > Width * Height)
                {
                    m_imageMinHeight = requiredWidth * lineHeight / Width * 2;
                }
                else
                {
                    m_imageMinHeight = Height;
                }
                m_distanceScaleFactor = tempDFSF;
            }
            else
            {
                // With no positive distance on the last station in sort order, a fixed scale of 10
                // pixels per metre is used.
                m_distanceScaleFactor = 10;
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the DistanceChanged event of the stationInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stationInfo_DistanceChanged(object sender, EventArgs e)
        {
            SortStationsInfo();
            ArrangeGraphicElements();
            Render();
        }

        /// <summary>
        /// Handles the IsVisibleChanged event of the stationInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stationInfo_IsVisibleChanged(object sender, EventArgs e)
        {
            ArrangeGraphicElements();
            Render();
        }

        /// <summary>
        /// Handles the Changed event of the stationInfo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void stationInfo_Changed(object sender, EventArgs e)
        {
            Render();
        }

        /// <summary>
        /// Handles the ListChanged event of the m_measurementsInfoBindList control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
        private void m_measurementsInfoBindList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Only an added item triggers a new layout; a deleted item or a reset just removes
            // points and redraws.
            switch (e.ListChangedType)
            {
                case System.ComponentModel.ListChangedType.ItemAdded:
                    AddMeasurementPoint(m_measurementsInfoList[e.NewIndex]);
                    ArrangeGraphicElements();
                    break;
                case System.ComponentModel.ListChangedType.ItemDeleted:
                    RemoveMeasurementPoint(m_measurementsInfoList.DeletedItem);
                    break;
                case System.ComponentModel.ListChangedType.Reset:
                    foreach (MeasuringPoint mp in m_measurements)
                    {
                        m_graphicElements.Remove(mp);
                    }

                    m_measurements.Clear();
                    break;
            }

            Render();
        }

        /// <summary>
        /// Measurements the info_ location changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MeasuringPointInformation_LocationChanged(object sender, EventArgs e)
        {
            ArrangeGraphicElements();
            Render();
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.SizeChanged"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void  OnSizeChanged(EventArgs e)
        {
 	        // A new size changes line width, wrapping and scale, so the whole layout is recomputed
 	        // before drawing.
 	        base.OnSizeChanged(e);
            ArrangeGraphicElements();
            Render();
        }

        #endregion

        #region Event Trigger

        /// <summary>
        /// Called when image is changed.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnImageChanged(EventArgs e)
        {
            if (ImageChanged != null)
            {
                ImageChanged(this, e);
            }
        }
        #endregion
    }
}
