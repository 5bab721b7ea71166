/*
 * Shows a borderless popup under a combo box with a two-column list of string pairs, and reports
 * which row the user picked. The constructor fills the ListView and sets the height from the row
 * count, capped at maxSize. Only when there are items does it switch to owner draw and hook the
 * mouse handlers. Moving the mouse selects the row under the pointer and records its index. A
 * click, double click, key press in the list or mouse up raises AfterItemSelect with that index
 * and closes the form. Deactivation, leaving or Escape on the form closes it without raising the
 * event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Calrito.Controls
{
  public class MultiColumnsComboPopup : Form
  {
    /// <summary>
    /// Element 0 of each array fills the first column and element 1 the second. The field stays
    /// null when the constructor gets a null or empty list.
    /// </summary>
    List<string[]> m_itemsList = null;
    private ListView lvContent;
    private System.Windows.Forms.ColumnHeader designationColumnHeader;
    private System.Windows.Forms.ColumnHeader addressColumnHeader;

    /// <summary>
    /// Called with this popup and m_selectedIndex, which is still -1 if the pointer never moved
    /// over a row before the click.
    /// </summary>
    public AfterItemSelectEventHandler AfterItemSelect = null;

    /// <summary>
    /// Parent combo
    /// </summary>
    ComboBox m_parent = null;

    /// <summary>
    /// Maximum size of control
    /// </summary>
    int m_maxSize = 0;

    /// <summary>
    /// Selected index
    /// </summary>
    int m_selectedIndex = -1;

    /// <summary>
    /// Current height of form
    /// </summary>
    int m_currentHeight = 1;

    public MultiColumnsComboPopup(int width, List<string[]> itemsList, ComboBox parent, int maxSize)
    {
      InitializeComponent();

      SetStyle(
        ControlStyles.UserPaint |
        ControlStyles.ResizeRedraw |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.OptimizedDoubleBuffer,
        true);

      // Setting DoubleBuffered to false clears the OptimizedDoubleBuffer style that was just set.
      DoubleBuffered = false;

      MinimumSize = new Size(140, 18);
      this.ShowInTaskbar = false;

      this.Width = width;
      m_parent = parent;
      m_maxSize = maxSize;

      // Font.Size is in points, so an 8.25 pt font gives (int)24.75 = 24 px for the second column.
      // A 261 px popup then leaves 237 px for the first column.
      this.lvContent.Columns[1].Width = (int)(3 * Font.Size);
      this.lvContent.Columns[0].Width = this.Width - this.lvContent.Columns[1].Width;

      if (itemsList != null && itemsList.Count != 0)
      {
        m_itemsList = itemsList;
        LoadDataFromList();

        // All rows share one height. For example, 10 rows of 17 px want 170 px; with maxSize 120
        // the height is capped at 120, and the first column is narrowed by 18 px so both columns
        // fit beside the list's vertical scroll bar.
        int desiredHeight = lvContent.Items[0].Bounds.Height * lvContent.Items.Count;
        if (desiredHeight > maxSize)
        {
          m_currentHeight = maxSize;
          lvContent.Columns[0].Width -= 18;
        }
        else
        {
          m_currentHeight = desiredHeight;
        }

        // Owner draw is turned on only after the rows are measured with the normal drawing.
        lvContent.OwnerDraw = true;

        lvContent.DrawSubItem += new DrawListViewSubItemEventHandler(ListView_DrawSubItem);
        lvContent.DrawItem += new DrawListViewItemEventHandler(ListView_DrawItem);
        lvContent.MouseUp += new MouseEventHandler(ListView_MouseUp);
        lvContent.MouseMove += new MouseEventHandler(ListView_MouseMove);
      }
    }

    private void LoadDataFromList()
    {
      lvContent.Items.Clear();

      for (int i = 0; i < m_itemsList.Count; ++i)
      {
        string[] currentItem = m_itemsList[i];

        // Create list element and sub elements
        ListViewItem listElement = new ListViewItem(currentItem[0], i);
        // Each array needs at least two elements, or indexing element 1 throws.
        listElement.SubItems.Add(currentItem[1]);

        lvContent.Items.Add(listElement);
      }
    }

    void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      if ((e.State & ListViewItemStates.Selected) != 0)
      {
        e.Graphics.FillRectangle(Brushes.AliceBlue, e.Bounds);
        e.DrawFocusRectangle();
      }
      else
      {
        e.Graphics.FillRectangle(Brushes.White, e.Bounds);
      }
      // The form height is reapplied on every row draw, with 2 extra pixels for the top and bottom
      // border.
      Height = m_currentHeight + 2;
    }

    void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
      e.Graphics.DrawLine(Pens.LightGray, new Point(e.SubItem.Bounds.Left, e.SubItem.Bounds.Top), new Point(e.SubItem.Bounds.Left, e.SubItem.Bounds.Bottom));
      e.Graphics.DrawString(e.SubItem.Text, lvContent.Font, Brushes.Black, e.Bounds);

      Height = m_currentHeight + 2; // 1 for bottom & 1 for top
    }

    void ListView_MouseUp(object sender, MouseEventArgs e)
    {
      if (AfterItemSelect != null)
        AfterItemSelect(this, m_selectedIndex);

      Close();
    }

    void ListView_MouseMove(object sender, MouseEventArgs e)
    {
      ListViewItem item = lvContent.GetItemAt(e.X, e.Y);

      if (item != null)
      {
        item.Selected = true;
        item.Focused = true;
      }

      if (lvContent.SelectedIndices.Count != 0)
      {
        // When the pointer is not over a row, the index falls back to the first row still
        // selected.
        m_selectedIndex = item != null ? item.Index : lvContent.SelectedIndices[0];

        // Deselects every row but the hovered one. When the pointer is off the rows, this clears
        // all selections, but m_selectedIndex keeps the index already recorded.
        foreach (ListViewItem curItem in lvContent.Items)
        {
          if (curItem == null)
            return;

          if (curItem != item)
            curItem.Selected = false;
        }
      }
    }

    private void MultiColumnsComboPopup_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Escape)
      {
        this.Close();
      }
    }

    private void MultiColumnsComboPopup_Deactivate(object sender, EventArgs e)
    {
      this.Close();
    }

    private void MultiColumnsComboPopup_Leave(object sender, EventArgs e)
    {
      this.Close();
    }

    private void ListView_DoubleClick(object sender, EventArgs e)
    {
      if (AfterItemSelect != null)
        AfterItemSelect(this, m_selectedIndex);

      Close();
    }

    /// <summary>
    /// Any key, not only Enter, reports the current index and closes the popup.
    /// </summary>
    private void ListView_KeyDown(object sender, KeyEventArgs e)
    {
      if (AfterItemSelect != null)
        AfterItemSelect(this, m_selectedIndex);

      Close();
    }

    private void ListView_Click(object sender, EventArgs e)
    {
      if (AfterItemSelect != null)
        AfterItemSelect(this, m_selectedIndex);

      Close();
    }




    #region autocode

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposing the designer container also disposes the components registered in it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lvContent = new System.Windows.Forms.ListView();
      this.designationColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.addressColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // lvContent
      // 
      this.lvContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lvContent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.designationColumnHeader,
            this.addressColumnHeader});
      this.lvContent.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvContent.FullRowSelect = true;
      this.lvContent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvContent.Location = new System.Drawing.Point(0, 0);
      this.lvContent.Name = "lvContent";
      this.lvContent.Size = new System.Drawing.Size(261, 1);
      this.lvContent.TabIndex = 0;
      this.lvContent.UseCompatibleStateImageBehavior = false;
      this.lvContent.View = System.Windows.Forms.View.Details;
      this.lvContent.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
      this.lvContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
      this.lvContent.Click += new System.EventHandler(this.ListView_Click);
      // 
      // designationColumnHeader
      // 
      this.designationColumnHeader.Text = "Designation";
      // 
      // MultiColumnsComboPopup
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(261, 1);
      this.ControlBox = false;
      this.Controls.Add(this.lvContent);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MinimizeBox = false;
      this.Name = "MultiColumnsComboPopup";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Deactivate += new System.EventHandler(this.MultiColumnsComboPopup_Deactivate);
      this.Leave += new System.EventHandler(this.MultiColumnsComboPopup_Leave);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MultiColumnsComboPopup_KeyDown);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
