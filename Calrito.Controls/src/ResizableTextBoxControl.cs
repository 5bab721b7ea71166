using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Calrito.Controls
{
    /// <summary>
    /// ResizableTextBoxControl is a modified TextBox. It uses native Visual Styles to get a custom look for our text boxes.
    /// </summary>
    public class ResizableTextBoxControl : System.Windows.Forms.UserControl
    {
        private VisualStyleRenderer renderer;
        private IContainer components = null;
        public ResizableTextBoxControl()
        {
            InitializeComponent();
            //sets the control style as Optimized double buffer and user paint, so it will draw itself
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// OnPaint method draws the ResizableTextBoxControl's styles first and then the text string
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            // Paint subscribers run first; the box and text are then drawn on top of whatever they
            // painted.
            base.OnPaint(pe);
            DrawVisualStyleElement(pe.Graphics);
        }
        private void DrawVisualStyleElement(Graphics graphics)
        {
            //Create the rectangle for the enclosing box for the text and color it.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            //Calculate the center point for the text in the control
            SizeF textSize = graphics.MeasureString(this.Text,this.Font);
            // Centring example: a control 100 wide with text 40 wide gives x = 30. Text wider than
            // the control gives a negative x, and both ends are clipped.
            float x = (this.Size.Width-textSize.Width)/2;
            float y = (this.Size.Height -textSize.Height)/2;
            //Check if we have the Visual Styles capaibilities, else draw a button border.
            if (VisualStyleRenderer.IsSupported)
            {
                // A new renderer is built on every paint, for the read-only text box element.
                renderer = new VisualStyleRenderer(VisualStyleElement.TextBox.TextEdit.ReadOnly);
                renderer.DrawBackground(graphics, rect);
                // Text is always drawn black, whatever ForeColor is set.
                graphics.DrawString(this.Text, this.Font, Brushes.Black, x, y);
            }
            else
            {
                // Without visual styles, a pushed button border stands in for the sunken text box
                // look.
                System.Windows.Forms.ControlPaint.DrawButton(graphics, rect, System.Windows.Forms.ButtonState.Pushed);
                graphics.DrawString(this.Text, this.Font, Brushes.Black, x, y);
            }
        }

        /// <summary>
        /// Repaints the text each time we change the text..
        /// </summary>
        public override string Text 
        { 
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // The text is painted by hand, so a change is shown only once the control is
                // invalidated.
                this.Invalidate();
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

}
