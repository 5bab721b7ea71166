using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Calrito.Controls
{
    /// <summary>
    /// A node of an <see cref="ExecuteActionTreeView"/>: its text is a row of
    /// <see cref="TextItem"/>s, it can be disabled, it can draw its image on a coloured
    /// background, and it keeps its expanded state in the definition object of its Tag.
    /// </summary>
    public class ExecuteActionTreeNode : TreeNode
    {
        private readonly List<TextItem> m_textItems = new List<TextItem>();
        private bool m_isEnabled = true;

        /// <summary>
        /// The text is the first text item, and also its translation key.
        /// </summary>
        public ExecuteActionTreeNode(string text)
            : base(text)
        {
            m_textItems.Add(new TextItem(text, FontStyle.Regular));
        }

        public TextItem[] TextItems
        {
            get { return m_textItems.ToArray(); }
        }

        /// <summary>
        /// Whether a double click executes the node's action instead of expanding or collapsing it.
        /// </summary>
        public bool IsExecuteAction { get; set; }

        /// <summary>
        /// A disabled node is drawn grey.
        /// </summary>
        public bool IsEnabled
        {
            get { return m_isEnabled; }
            set
            {
                m_isEnabled = value;
                ForeColor = value ? Color.Empty : SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Whether the image of the node's ImageIndex/ImageKey is drawn.
        /// </summary>
        public bool DisplayImage { get; set; }

        /// <summary>
        /// The colour filled behind the node's image.
        /// </summary>
        public Color ImageBackColor { get; set; }

        public void AddTextItem(TextItem textItem)
        {
            m_textItems.Add(textItem);
            UpdateText();
        }

        public void RemoveTextItemAt(int index)
        {
            m_textItems.RemoveAt(index);
            UpdateText();
        }

        /// <summary>
        /// Sets the node's Text from its text items, which redraws it.
        /// </summary>
        public void UpdateText()
        {
            List<string> texts = new List<string>();
            foreach (TextItem item in m_textItems)
            {
                if (!string.IsNullOrEmpty(item.Text))
                    texts.Add(item.Text);
            }
            Text = string.Join(" ", texts.ToArray());
        }

        /// <summary>
        /// Expands or collapses the node as its Tag's definition says. A Tag without one leaves the
        /// node as it is.
        /// </summary>
        public void LoadExpandFlags()
        {
            object definition;
            PropertyInfo expanded = FindExpandedFlag(out definition);
            if (expanded == null)
                return;

            if ((bool)expanded.GetValue(definition, null))
                Expand();
            else
                Collapse();
        }

        /// <summary>
        /// Stores whether the node is expanded in its Tag's definition.
        /// </summary>
        public void PersistExpandFlag()
        {
            object definition;
            PropertyInfo expanded = FindExpandedFlag(out definition);
            if (expanded != null)
                expanded.SetValue(definition, IsExpanded, null);
        }

        /// <summary>
        /// The writable bool "Expanded" of the object held by one of the Tag's "…Definition"
        /// properties (a project's, network's or folder's definition in the recent data).
        /// </summary>
        private PropertyInfo FindExpandedFlag(out object definition)
        {
            definition = null;
            if (Tag == null)
                return null;

            foreach (PropertyInfo property in Tag.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.Name.EndsWith("Definition") || property.GetIndexParameters().Length > 0)
                    continue;

                object value = property.GetValue(Tag, null);
                PropertyInfo expanded = (value == null) ? null : value.GetType().GetProperty("Expanded", typeof(bool));
                if (expanded != null && expanded.CanWrite)
                {
                    definition = value;
                    return expanded;
                }
            }
            return null;
        }
    }
}
