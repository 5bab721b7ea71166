// Stand-in for a DockPanelSuite theme package: DockPanelSuite 3.1.1 shows no DockContent until its
// DockPanel has a theme, and no theme package is served. This plain theme hands on the library's own
// default factories (those of a new DockPanel's theme). Their auto-hide strip spans the whole panel
// and, under Mono, paints over the docked panes, so it is kept hidden.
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
            Extender.DockPaneStripFactory = defaults.DockPaneStripFactory;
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
    }
}
