using System.Drawing;
using System.Drawing.Drawing2D;
using TorsaZo.Core.Recorder;
using TorsaZo.Core.Recorder.SignalLevelData;
using TorsaZo.ToolBC600.Viewers.Network;

namespace TorsaZo.ToolBC700.Viewers.Network
{
    /// <summary>
    /// This decorator draws the PA signal level of one device on the log scale of DecoratorSignal,
    /// coloured by its state against the lower and upper limits and the critical jitter.
    /// </summary>
    public class BarDecoratorLevel : BarDecorator
    {
        /// <summary>
        /// Bar decorator width in pixel.
        /// </summary>
        public const int WIDTH = 20;

        private SignalDataPerDevice m_signalData;
        private MeasuringPointInformation m_mesPointInfo;
        private StringFormat m_stringFormat;
        private ushort m_lowerLimit;
        private ushort m_upperLimit;
        private byte m_critJitter;

        public BarDecoratorLevel(Bar bar, IDecorator parentDecorator, ushort lowerLimit, ushort upperLimit, byte critJitter)
            : base(bar, parentDecorator)
        {
            m_lowerLimit = lowerLimit;
            m_upperLimit = upperLimit;
            m_critJitter = critJitter;
            m_minimumWidth = WIDTH;
            m_bar.AddDecorator(this);
            m_stringFormat = new StringFormat();
            m_stringFormat.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Set from outside; while null, nothing is drawn.
        /// </summary>
        public SignalDataPerDevice SignalData
        {
            get { return m_signalData; }
            set { m_signalData = value; }
        }

        public ushort LowerLimit
        {
            get { return m_lowerLimit; }
            set { m_lowerLimit = value; }
        }

        public ushort UpperLimit
        {
            get { return m_upperLimit; }
            set { m_upperLimit = value; }
        }

        public byte CritJitter
        {
            get { return m_critJitter; }
            set { m_critJitter = value; }
        }

        /// <summary>
        /// Null hides the measuring point label.
        /// </summary>
        public void SetMeasuringPoint(MeasuringPointInformation mesPointInfo)
        {
            m_mesPointInfo = mesPointInfo;
        }

        /// <summary>
        /// State of a device's PA signal: UNKNOWN when not measured (no data, 65535 or 65534),
        /// ERROR when the level lies outside lowerLimit..upperLimit, WARNING when the measured
        /// jitter (tenths of a percent, 255 not measured) exceeds critJitter, else OK.
        /// </summary>
        public static STATUSTYPES GetDeviceStatePhyPAInfo(SignalData signalData, byte critJitter, ushort lowerLimit, ushort upperLimit)
        {
            if (signalData == null || signalData.SignalLevel == 65535 || signalData.SignalLevel == 65534)
            {
                return STATUSTYPES.UNKNOWN;
            }
            if (signalData.SignalLevel < lowerLimit || signalData.SignalLevel > upperLimit)
            {
                return STATUSTYPES.ERROR;
            }
            if (signalData.Jitter != 255 && signalData.Jitter > critJitter)
            {
                return STATUSTYPES.WARNING;
            }
            return STATUSTYPES.OK;
        }

        public override void Draw(Graphics graphics)
        {
            switch (DrawText(graphics, Brushes.Black) ? STATUSTYPES.UNKNOWN :
                    GetDeviceStatePhyPAInfo(m_signalData.SignalData, m_critJitter, m_lowerLimit, m_upperLimit))
            {
                case STATUSTYPES.OK: DrawLevel(graphics, SymbolRenderer.COLOR1, SymbolRenderer.COLOR2); break;
                case STATUSTYPES.WARNING: DrawLevel(graphics, SymbolRenderer.COLOR_WARNING1, SymbolRenderer.COLOR_WARNING2); break;
                case STATUSTYPES.ERROR: DrawLevel(graphics, SymbolRenderer.COLOR_ERROR1, SymbolRenderer.COLOR_ERROR2); break;
            }
        }

        public override void DrawSelected(Graphics graphics)
        {
            if (!DrawText(graphics, Brushes.RoyalBlue))
            {
                DrawLevel(graphics, SymbolRenderer.COLOR_SELECTED1, SymbolRenderer.COLOR_SELECTED2);
            }
        }

        /// <summary>
        /// Draws the not measured / timeout text instead of a bar; true when there is no level to draw.
        /// </summary>
        private bool DrawText(Graphics graphics, Brush brush)
        {
            if (m_signalData == null || m_signalData.SignalData == null)
            {
                return true;
            }
            if (m_signalData.SignalData.SignalLevel == 65535)
            {
                DrawString(graphics, TorsaZo.ToolBC600.Resources.Translation.QualogNotMeasuredBarTxt, brush, 0);
                return true;
            }
            if (m_signalData.SignalData.SignalLevel == 65534)
            {
                DrawString(graphics, TorsaZo.ToolBC600.Resources.Translation.QualogTimeoutBarTxt, brush, 0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Draws the bar from the level down to the foot of the log ruler, and the measuring point.
        /// </summary>
        private void DrawLevel(Graphics graphics, Color color1, Color color2)
        {
            Rectangle ruler = m_parentDecorator.ImageRenderer.RulerLeftRectangle;
            int top = ruler.Top + m_parentDecorator.DecoratorOffsetY;
            int pixel = RulersRenderer.ValueToPixelPA(m_signalData.SignalData.SignalLevel, ruler.Height);
            // Levels above the ruler give a negative pixel, levels below its foot -1.
            if (pixel < 0)
            {
                pixel = m_signalData.SignalData.SignalLevel > 1000 ? 0 : ruler.Height;
            }
            RectangleF rect = new RectangleF(m_bar.Left + (m_bar.Width - WIDTH) / 2f, top + pixel, WIDTH, ruler.Height - pixel);
            if (rect.Height <= 0)
            {
                return;
            }
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            SymbolRenderer.DrawInternal(graphics, rect, color1, color2);

            if (m_mesPointInfo != null)
            {
                DrawString(graphics, string.Format("{0} {1}", m_mesPointInfo.Designation, m_mesPointInfo.Location),
                    Brushes.Black, rect.Left + m_bar.Width, m_bar.Top + m_parentDecorator.MaxDisplayedValueByScale, m_stringFormat);
            }
        }
    }
}
