/*
 * Combo box whose native list is shrunk to one pixel and replaced, on each drop-down, by a
 * MultiColumnsComboPopup placed just under the control and filled from ItemsList, a list of string
 * arrays. When the popup reports a chosen index, the SelectedIndex setter writes the first two
 * strings of that item into Text with padding between them, and AfterSelectEvent is then raised.
 * SelectedIndex here is the control's own field, separate from the base combo box's list index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace Calrito.Controls
{
    public class MultiColumnsComboboxControl : ComboBox
    {
        const Int32 WIDTH = 200;

        public event AfterSelectEventHandler AfterSelectEvent;

        private List<String[]> m_itemsList = null;
        private MultiColumnsComboPopup popup = null;
        private Int32 m_selectedIndex = 0;
        private Int32 m_maxSize = 100;

        public MultiColumnsComboboxControl()
        {
            this.DoubleBuffered = false;
            this.Width = WIDTH;
            this.DrawMode = DrawMode.OwnerDrawVariable;
            // A one-pixel drop-down height keeps the base list from covering the popup that
            // OnDropDown shows.
            this.DropDownHeight = 1;
            this.DropDownStyle = ComboBoxStyle.DropDown;
        }

        protected override void OnDropDown(EventArgs e)
        {
            Form topForm = FindForm();

            Rectangle screen = RectangleToScreen(ClientRectangle);
            // A new popup is built on every drop-down, with the current width, items and MaxSize.
            popup = new MultiColumnsComboPopup(this.Width, m_itemsList, this, m_maxSize);
            // The screen rectangle of the client area places the popup right below the control's
            // bottom edge.
            popup.Location = new Point(screen.X, screen.Y + this.Size.Height);
            popup.Show();
            popup.AfterItemSelect += new AfterItemSelectEventHandler(Popup_AfterItemSelect);

            base.OnDropDown(e);
        }

        public List<String[]> ItemsList
        {
            get { return m_itemsList; }
            set { m_itemsList = value; }
        }

        public Int32 SelectedIndex
        {
            get { return m_selectedIndex; }
            // With no ItemsList the index becomes -1; with a list, -1 and indexes at or past Count
            // leave everything unchanged. Each item must hold at least two strings.
            set
            {
                if (m_itemsList != null)
                {
                    if(value < m_itemsList.Count)
                    {
                        if (value == -1)
                            return;

                        m_selectedIndex = value;
                        String[] selectedStrings = m_itemsList[value];
                        Size textSize = TextRenderer.MeasureText(selectedStrings[0], this.Font);
                        Size secondTextSize = TextRenderer.MeasureText(selectedStrings[1] + "| ", this.Font);
                        // Integer arithmetic: with Width 200, first text 60 px and second 40 px,
                        // (200 - 60 - 40 - 18) / 3 gives 27, and that pixel figure is used as a
                        // count of padding spaces.
                        float spaceBetweenText = (this.Width - textSize.Width - secondTextSize.Width - 18)/3;
                        // A negative gap is clamped to 0 so PadLeft gets no negative width.
                        float textPos = (spaceBetweenText > 0) ? spaceBetweenText : 0;
                        this.Text = string.Format("{0} {1} {2}", selectedStrings[0], string.Empty.PadLeft((Int32)(textPos), ' '), "| " + selectedStrings[1]);
                    }
                }
                else
                    m_selectedIndex = -1;
            }
        }

        public Int32 MaxSize
        {
            get { return m_maxSize; }
            set { m_maxSize = value; }
        }

        void Popup_AfterItemSelect(object sender, Int32 selectedIndex)
        {
            // The index is applied and the event raised only once a popup has been created by
            // OnDropDown.
            if (popup != null)
            {
                // Set text size
                this.SelectedIndex = selectedIndex;

                if (AfterSelectEvent != null)
                    AfterSelectEvent();
            }
        }

        #region [Visual basic Microsoft snippet]
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
