/*
 * Exercises Calrito controls through their public members, and through private fields by
 * reflection where needed. The tests cover the oscilloscope renderer's mapping of sample counts to
 * grid points, ScrollDataRange and VerticalScrollBarControl converting between scroll positions
 * and values, CustomBindingList's shared list and deleted item, ExecuteActionTreeNode's expand
 * flag and joined text, and PropertyGridExt's sort menu. Each test builds its own objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calrito.Controls;
using Calrito.Controls.CustomEventArgs;
using Calrito.Controls.PropertyPage;
using Xunit;

namespace TorsaZo.Tests
{
    public class CalritoControlsTests
    {
        [Fact]
        public void OsciRenderer_MapsSamplesOntoTheGrid()
        {
            // Set up as RenderImage does: 12.5 us at 500 ns per cell, -3.5..3.5 V at 500 mV per cell.
            OscilloscopeImageRenderer renderer = new OscilloscopeImageRenderer();
            renderer.GridRectangle = new RectangleF(0, 0, 500, 280);
            renderer.TimeAxisDataRange = new DataRange(0, 12.5f, false);
            renderer.TimeAxisZoomValues = new float[] { 500 };
            renderer.VoltageAxisDataRange = new DataRange(-3.5f, 3.5f, false);
            renderer.VoltageAxisZoomValue = 500;

            // Bytes 0..255 span -3000..+3000 counts; 128 lands just above zero.
            short[] counts = OscilloscopeImageRenderer.TransformOsziDataForDisplay(new byte[] { 0, 128, 255 });
            // Bytes 0..255 map linearly onto −3000..+3000: 128 gives 128 × 6000 / 255 − 3000 ≈
            // 11.8, kept as 11. The whole short range maps onto the same span, with zero staying
            // zero.
            Assert.Equal(new short[] { -3000, 11, 3000 }, counts);
            Assert.Equal(new short[] { -3000, 0, 3000 }, OscilloscopeImageRenderer.TransformOsziDataForDisplay(new short[] { short.MinValue, 0, short.MaxValue }));

            // 14 rows of 20 px; the samples spread over 25 cells, the higher voltage higher up.
            PointF[] points = renderer.CreateWavePath(new short[] { -3000, 3000 }).PathPoints;
            // Both axes give 20 px cells (500 px / 25 cells, 280 px / 14 cells), with zero volts
            // at y 140. At one count per millivolt, ±3000 counts sit six cells (120 px) from zero,
            // so −3000 lands at y 260 and +3000 at y 20. The second sample lands at x 250, half
            // the grid width.
            Assert.Equal(new PointF(0, 260), points[0]);
            Assert.Equal(new PointF(250, 20), points[1]);
        }

        [Fact]
        public void ScrollDataRange_MapsPositionsAndValuesBothWays()
        {
            ScrollDataRange range = new ScrollDataRange(30000);
            range.Size = 400;
            // Value is position / Size × 30000, so position 100 of 400 gives 7500; positions past
            // either end clip to 30000 or 0.
            range.ValueAtScrollPosition(100);
            Assert.Equal(7500, range.Value);
            range.ValueAtScrollPosition(500);
            Assert.Equal(30000, range.Value);
            range.ValueAtScrollPosition(-1);
            Assert.Equal(0, range.Value);

            List<float> positions = new List<float>();
            range.ScrollPositionChanged += (s, e) => positions.Add(e.ScrollPosition);
            // The reverse mapping reports through ScrollPositionChanged rather than a return
            // value: 15000 of 30000 is position 200 of 400.
            range.ScrollPositionAtValue(15000);
            range.ScrollPositionAtValue(40000);
            Assert.Equal(new float[] { 200, 0 }, positions);
        }

        [Fact]
        public void ScrollBar_CentresItsThumbOnTheMiddleValue_AndReportsTheValueBack()
        {
            // OscilloscopeControlNew puts the zero line at Max / 2 and reads Value for the wave offset.
            VerticalScrollBarControl bar = new VerticalScrollBarControl();
            bar.Height = 200;
            bar.ScrollRatio = 4;
            bar.ScrollDataRange = new ScrollDataRange(30000);
            bar.ScrollDataRange.ScrollPositionAtValue(15000);
            // The thumb is Height / ScrollRatio = 200 / 4 = 50 px, leaving a 150 px track. The
            // middle value 15000 therefore puts the thumb's top at 75 and ScrollPercent at 0.5.
            Assert.Equal(50, bar.ScrollHeight);
            Assert.Equal(75, bar.ScrollPosition);
            Assert.Equal(0.5f, bar.ScrollPercent);

            // A position past the track clamps to 150, its end, and sets the range's Value to the
            // maximum, 30000.
            bar.ScrollPosition = 1000;
            Assert.Equal(150, bar.ScrollPosition);
            Assert.Equal(30000, bar.ScrollDataRange.Value);
        }

        [Fact]
        public void CustomBindingList_SharesItsList_AndKeepsTheDeletedItem()
        {
            List<string> items = new List<string> { "a", "b" };
            CustomBindingList<string> list = new CustomBindingList<string>(items);
            // ItemList is the very list passed in, so the removal below shows in items too;
            // DeletedItem is readable inside the ItemDeleted handler.
            Assert.Same(items, list.ItemList);

            string deleted = null;
            list.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemDeleted) deleted = list.DeletedItem; };
            list.Remove("a");
            Assert.Equal("a", deleted);
            Assert.Equal(new[] { "b" }, items);
        }

        [Fact]
        public void TreeNode_KeepsItsExpandedStateInTheTagsDefinition()
        {
            Folder folder = new Folder();
            using (TreeView tree = new TreeView())
            {
                ExecuteActionTreeNode node = new ExecuteActionTreeNode("FolderKey") { Tag = folder };
                node.Nodes.Add("child");
                tree.Nodes.Add(node);
                tree.CreateControl();

                // LoadExpandFlags reads Expanded from the Tag's FolderDefinition;
                // PersistExpandFlag writes the node's current state back to it.
                folder.FolderDefinition.Expanded = true;
                node.LoadExpandFlags();
                Assert.True(node.IsExpanded);

                node.Collapse();
                node.PersistExpandFlag();
                Assert.False(folder.FolderDefinition.Expanded);
            }
        }

        [Fact]
        public void TreeNode_TextFollowsItsTextItems()
        {
            ExecuteActionTreeNode node = new ExecuteActionTreeNode("NetwrkDefaultName");
            // The constructor's key becomes the first text item's translation key; Text joins the
            // items' texts with a space and follows additions and removals.
            Assert.Equal("NetwrkDefaultName", node.TextItems[0].TranslationKey);
            node.TextItems[0].Text = "Network";
            node.AddTextItem(new TextItem("Busy", FontStyle.Italic));
            Assert.Equal("Network Busy", node.Text);
            node.RemoveTextItemAt(1);
            Assert.Equal("Network", node.Text);
        }

        [Fact]
        public void PropertyGrid_PropertiesWithoutACategory_StaySortedFromTheirMenu_AndGoBackToTheDefaultOrder()
        {
            // "NONE" properties, as in the diagnose viewer's master info, have no header row.
            PropertyGridExt grid = new PropertyGridExt();
            using (Form form = new Form { Controls = { grid } })
            {
                form.Show();
                List<LocalizableProperty> properties = new List<LocalizableProperty>();
                foreach (string[] keys in new[] { new[] { "SI_BAUD_RATE", "SI_BUS_DATA" }, new[] { "MI_VENDOR", "NONE" }, new[] { "MI_HSA", "NONE" } })
                {
                    properties.Add(new LocalizableProperty(new PropertyVisibility { NameKey = keys[0], IsVisible = true }, keys[1], null));
                }
                grid.SetData(properties);
                // The rows are read from the grid's inner DataGridView, found by its control name.
                DataGridView rows = (DataGridView)grid.Controls.Find("dataGridView", true)[0];

                // A right-click on a property remembers it for the menu: default order, -, ascending, descending.
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                typeof(PropertyGridExt).GetField("m_propertyGridRowHitContextMenu", flags).SetValue(grid, properties[1]);
                Menu.MenuItemCollection menu = ((ContextMenu)typeof(PropertyGridExt).GetField("m_propertiesContextMenu", flags).GetValue(grid)).MenuItems;
                menu[2].PerformClick();
                // The first two rows keep their order under both clicks. Ascending reorders only
                // the NONE rows, putting MI_HSA before MI_VENDOR, and the default order puts them
                // back as given.
                Assert.Equal(new[] { "SI_BUS_DATA", "SI_BAUD_RATE", "MI_HSA", "MI_VENDOR" }, rows.Rows.Cast<DataGridViewRow>().Select(r => ((LocalizableProperty)r.DataBoundItem).PropertyKey).ToArray());
                menu[0].PerformClick();
                Assert.Equal(new[] { "SI_BUS_DATA", "SI_BAUD_RATE", "MI_VENDOR", "MI_HSA" }, rows.Rows.Cast<DataGridViewRow>().Select(r => ((LocalizableProperty)r.DataBoundItem).PropertyKey).ToArray());
            }
        }

        /// <summary>
        /// Minimal Tag type giving the node the FolderDefinition.Expanded value that the test sets
        /// and checks.
        /// </summary>
        public class Folder
        {
            public Definition FolderDefinition { get; } = new Definition();
        }

        public class Definition
        {
            public bool Expanded { get; set; }
        }
    }
}
