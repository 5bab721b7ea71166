using System.Collections;
using System.Collections.Generic;

namespace Calrito.Controls.PropertyPage
{
    /// <summary>
    /// The properties one property grid shows, in the order they were added, reachable by their
    /// property key.
    /// </summary>
    public class LocalizableTypeDescriptor
    {
        private readonly List<LocalizableProperty> m_properties = new List<LocalizableProperty>();

        public IList Properties
        {
            get { return m_properties; }
        }

        /// <summary>
        /// The property with this key, or null.
        /// </summary>
        public LocalizableProperty this[string propertyKey]
        {
            get { return m_properties.Find(property => property.PropertyKey == propertyKey); }
        }

        public void Add(LocalizableProperty property)
        {
            m_properties.Add(property);
        }
    }
}
