/*
 * Declares what a bar decorator must expose: visibility, a label, a ruler with a displayed value
 * range and unit length, an optional critical value line, vertical space and offset, and two
 * drawing passes on a Graphics. Implementers raise Changed and report derived values such as
 * segment count and scale factor. IDecoratorXAxis adds an x-axis arrow switch and a horizontal bar
 * offset.
 */
using System.Drawing;

namespace TorsaZo.ToolBC600.Viewers.Network
{
    public interface IDecorator
    {
        event System.EventHandler Changed;

        //Properties
        bool IsVisible { get; set; }
        string Label { get; set; }

        //Ruler Settings
        float MinDisplayedValue { get; set; }
        float MaxDisplayedValue { get; set; }
        float MaxDisplayedValueByScale { get; }
        float UnitLength { get; set; }
        //Critical Line
        bool IsCriticalValueVisible { get; set; }
        float CriticalValue { get; set; }
        int AvailableHeight { get; set; }
        int DecoratorOffsetY { get; set; }

        int RulerSegmentsCount { get; }
        float ScaleFactor { get; }
        NetworkDataImageRenderer ImageRenderer { get; }

        //Methods
        void InitializeBarDecorators();
        void DrawLayer0(Graphics graphics);
        void DrawLayer1(Graphics graphics);
        string FormatRulerLabel(float value);
        string FloatFormatRulerLabel(float value);
        float GetOffsetFromBarTop(float value);
        void RemoveBar(int key);
    }

    public interface IDecoratorXAxis : IDecorator
    {
        bool DrawXAxisArrow { get; set; }
        float BarsOffsetX { get; set; }
    }
}
