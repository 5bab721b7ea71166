using System;
using System.Drawing;

namespace Calrito.Controls.PropertyPage
{
    /// <summary>
    /// One row of a <see cref="PropertyGridExt"/>: a property of a category, a category header, a
    /// list-valued property, or one element of such a list. Names and descriptions are resource
    /// keys, translated through <see cref="LocalizablePropertyDescriptor"/>. A change of value or
    /// colour raises ItemChanged, so that the grid redraws the row.
    /// </summary>
    public class LocalizableProperty
    {
        private readonly Color m_initialBackColor;
        private readonly Color m_initialForeColor;
        private string m_categoryKey;
        private object m_value;
        private Color m_backColor;
        private Color m_foreColor;
        private LocalizableProperty m_parentCollection;

        public event EventHandler ItemChanged;

        /// <summary>
        /// A property named by the visibility's NameKey, in the category, with no value yet.
        /// </summary>
        public LocalizableProperty(PropertyVisibility propertyVisibility, string categoryKey, string descriptionKey)
            : this(propertyVisibility, propertyVisibility.NameKey, categoryKey, descriptionKey, null, Color.Empty, Color.Empty)
        {
        }

        /// <summary>
        /// A row named and categorised by key, with a value and colours: a category header (key =
        /// the category's key) or a list element (key = its label; the category is its parent
        /// collection's).
        /// </summary>
        public LocalizableProperty(PropertyVisibility propertyVisibility, string key, string descriptionKey, string valueKey, Color backColor, Color foreColor)
            : this(propertyVisibility, key, key, descriptionKey, valueKey, backColor, foreColor)
        {
        }

        private LocalizableProperty(PropertyVisibility propertyVisibility, string propertyKey, string categoryKey, string descriptionKey, string valueKey, Color backColor, Color foreColor)
        {
            PropertyVisibility = propertyVisibility;
            PropertyKey = propertyKey;
            m_categoryKey = categoryKey;
            DescriptionKey = descriptionKey;
            ValueKey = valueKey;
            m_value = valueKey;
            m_backColor = m_initialBackColor = backColor;
            m_foreColor = m_initialForeColor = foreColor;
            IsExpanded = true;
            IsCollectionExpanded = true;
        }

        public PropertyVisibility PropertyVisibility { get; private set; }

        public string PropertyKey { get; private set; }

        /// <summary>
        /// The category's key; an element of a list takes its collection's.
        /// </summary>
        public string CategoryKey
        {
            get { return m_parentCollection != null ? m_parentCollection.CategoryKey : m_categoryKey; }
        }

        public string DescriptionKey { get; private set; }

        /// <summary>
        /// The value text given at construction.
        /// </summary>
        public string ValueKey { get; private set; }

        /// <summary>
        /// The translated name: the category's for a header, else the property's. A key without
        /// a translation shows as it is.
        /// </summary>
        public string Property
        {
            get
            {
                string key = IsCategory ? CategoryKey : PropertyKey;
                return LocalizablePropertyDescriptor.Translate(key) ?? key;
            }
        }

        public string Category
        {
            get { return LocalizablePropertyDescriptor.Translate(CategoryKey) ?? CategoryKey; }
        }

        /// <summary>
        /// The translated description, or null when the key has none.
        /// </summary>
        public string Description
        {
            get { return LocalizablePropertyDescriptor.Translate(DescriptionKey); }
        }

        /// <summary>
        /// The value shown; a list is shown as one row per element.
        /// </summary>
        public object Value
        {
            get { return m_value; }
            set
            {
                if (!Equals(m_value, value))
                {
                    m_value = value;
                    OnItemChanged();
                }
            }
        }

        public object ObjectValue
        {
            get { return m_value; }
        }

        public Color BackColor
        {
            get { return m_backColor; }
            set
            {
                if (m_backColor != value)
                {
                    m_backColor = value;
                    OnItemChanged();
                }
            }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set
            {
                if (m_foreColor != value)
                {
                    m_foreColor = value;
                    OnItemChanged();
                }
            }
        }

        public bool IsCategory { get; set; }

        /// <summary>
        /// Whether the row is shown: false while its category (or its collection) is collapsed.
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Whether the value is a list shown as element rows.
        /// </summary>
        public bool IsCollection { get; set; }

        public bool IsCollectionExpanded { get; set; }

        public bool IsCollectionItem { get; set; }

        public LocalizableProperty ParentCollection
        {
            get { return m_parentCollection; }
            set { m_parentCollection = value; }
        }

        /// <summary>
        /// The element rows of a collection.
        /// </summary>
        public LocalizableProperty[] Children { get; set; }

        /// <summary>
        /// Shows the value in red, as one that is not what it should be.
        /// </summary>
        public void WrongValueColor()
        {
            ForeColor = Color.Red;
        }

        /// <summary>
        /// Gives the row back the colours it was made with.
        /// </summary>
        public void ResetColor()
        {
            BackColor = m_initialBackColor;
            ForeColor = m_initialForeColor;
        }

        private void OnItemChanged()
        {
            if (ItemChanged != null)
            {
                ItemChanged(this, EventArgs.Empty);
            }
        }
    }
}
