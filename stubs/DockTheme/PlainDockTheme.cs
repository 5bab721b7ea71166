// Stand-in for a DockPanelSuite theme package: DockPanelSuite 3.1.1 shows no DockContent until its
// DockPanel has a theme, and no theme package is served. This plain theme hands on the library's own
// default factories (those of a new DockPanel's theme). Their auto-hide strip spans the whole panel
// and, under Mono, paints over the docked panes, so it is kept hidden. Their pane strip is empty (no
// height, no tabs), so panes get a plain tab strip here: one tab per content, a click shows it and
// makes it the active document.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
    /// <summary>
    /// Plain theme with DockPanelSuite's default factories.
    /// </summary>
    public class PlainDockTheme : ThemeBase
    {
        public PlainDockTheme()
        {
            DockPanelExtender defaults;
            using (DockPanel panel = new DockPanel())
            {
                defaults = panel.Theme.Extender;
            }
            Extender.AutoHideStripFactory = new HiddenAutoHideStripFactory(defaults.AutoHideStripFactory);
            Extender.AutoHideWindowFactory = defaults.AutoHideWindowFactory;
            Extender.WindowSplitterControlFactory = defaults.WindowSplitterControlFactory;
            Extender.DockWindowFactory = defaults.DockWindowFactory;
            Extender.DockPaneSplitterControlFactory = defaults.DockPaneSplitterControlFactory;
            Extender.DockPaneCaptionFactory = defaults.DockPaneCaptionFactory;
            Extender.DockPaneStripFactory = new PlainDockPaneStripFactory();
            Extender.DockIndicatorFactory = defaults.DockIndicatorFactory;
            Extender.DockOutlineFactory = defaults.DockOutlineFactory;
            Extender.PaneIndicatorFactory = defaults.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = defaults.PanelIndicatorFactory;
        }

        private class HiddenAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
        {
            private readonly DockPanelExtender.IAutoHideStripFactory m_factory;

            public HiddenAutoHideStripFactory(DockPanelExtender.IAutoHideStripFactory factory)
            {
                m_factory = factory;
            }

            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
            {
                AutoHideStripBase strip = m_factory.CreateAutoHideStrip(panel);
                strip.Visible = false;
                strip.VisibleChanged += delegate { if (strip.Visible) strip.Visible = false; };
                return strip;
            }
        }

        private class PlainDockPaneStripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
            {
                return new PlainDockPaneStrip(pane);
            }
        }

        /// <summary>
        /// One row of tabs, each as wide as its text; the active content's tab is drawn raised.
        /// </summary>
        private class PlainDockPaneStrip : DockPaneStripBase
        {
            private const int TabPadding = 12;

            public PlainDockPaneStrip(DockPane pane)
                : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            }

            protected override int MeasureHeight()
            {
                return Font.Height + 8;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
                // Under Mono the library follows no focus: its active document is taken from the
                // pane's active content only when focus tracking resumes, so resume it here.
                DockPane.DockPanel.SuspendLayout(false);
                DockPane.DockPanel.ResumeLayout(false, false);
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int index = Tabs.IndexOf(tab);
                return index < 0 ? Rectangle.Empty : AllTabBounds()[index];
            }

            /// <summary>
            /// The bounds of all tabs in one pass; tabs that don't fit side by side share the width equally.
            /// </summary>
            private Rectangle[] AllTabBounds()
            {
                Rectangle[] bounds = new Rectangle[Tabs.Count];
                int total = 0;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    bounds[i].Width = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? string.Empty, Font).Width + TabPadding;
                    total += bounds[i].Width;
                }
                int x = 0;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    int width = total > Width ? Width / Tabs.Count : bounds[i].Width;
                    bounds[i] = new Rectangle(x, 0, width, Height);
                    x += width;
                }
                return bounds;
            }

            protected override int HitTest(Point point)
            {
                return System.Array.FindIndex(AllTabBounds(), bounds => bounds.Contains(point));
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.Clear(SystemColors.Control);
                Rectangle[] allBounds = AllTabBounds();
                for (int i = 0; i < Tabs.Count; i++)
                {
                    Tab tab = Tabs[i];
                    Rectangle bounds = allBounds[i];
                    bool active = tab.Content == DockPane.ActiveContent;
                    if (active)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
                    }
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    bounds.Inflate(-TabPadding / 2, 0);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, SystemColors.ControlText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
