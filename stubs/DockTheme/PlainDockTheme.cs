// Stand-in for a DockPanelSuite theme package: DockPanelSuite 3.1.1 shows no DockContent until its
// DockPanel has a theme, and no theme package is served. This plain theme hands on the library's own
// default factories (those of a new DockPanel's theme). Their auto-hide strip spans the whole panel
// and, under Mono, paints over the docked panes, so it is kept hidden. Their pane strip draws no
// tabs, so the theme gives each pane a plain strip: one tab per content, a click activates it.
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
        /// One tab per content, of equal widths, the active one drawn raised.
        /// </summary>
        private class PlainDockPaneStrip : DockPaneStripBase
        {
            public PlainDockPaneStrip(DockPane pane) : base(pane)
            {
            }

            protected override int MeasureHeight()
            {
                return Tabs.Count > 0 ? Font.Height + 6 : 0;
            }

            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override void OnRefreshChanges()
            {
                Invalidate();
            }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                {
                    if (GetTabBounds(Tabs[i]).Contains(point))
                        return i;
                }
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int width = ClientSize.Width / Tabs.Count;
                return new Rectangle(Tabs.IndexOf(tab) * width, 0, width, ClientSize.Height);
            }

            public override GraphicsPath GetOutline(int index)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
                return path;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                foreach (Tab tab in Tabs)
                {
                    Rectangle bounds = GetTabBounds(tab);
                    bool active = tab.Content == DockPane.ActiveContent;
                    ControlPaint.DrawButton(e.Graphics, bounds, active ? ButtonState.Checked : ButtonState.Normal);
                    TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, bounds, ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }
}
