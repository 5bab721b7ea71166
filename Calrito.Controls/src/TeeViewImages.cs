using System.Drawing;

namespace Calrito.Controls
{
    /// <summary>
    /// The plus and minus boxes an <see cref="ExecuteActionTreeView"/> draws in front of nodes
    /// that have children.
    /// </summary>
    public static class TeeViewImages
    {
        public static readonly Bitmap plus = CreateBox(true);
        public static readonly Bitmap minus = CreateBox(false);

        private static Bitmap CreateBox(bool withVerticalBar)
        {
            Bitmap bitmap = new Bitmap(9, 9);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(SystemColors.Window);
                graphics.DrawRectangle(SystemPens.GrayText, 0, 0, 8, 8);
                graphics.DrawLine(SystemPens.WindowText, 2, 4, 6, 4);
                if (withVerticalBar)
                    graphics.DrawLine(SystemPens.WindowText, 4, 2, 4, 6);
            }
            return bitmap;
        }
    }
}
