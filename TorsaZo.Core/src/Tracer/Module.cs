using System;
using System.ComponentModel;

namespace TorsaZo.Core.Tracer
{
    /// <summary>
    /// A named tracer settings module edited in the tracer settings (main logger, recorder logger,
    /// driver trace registries). Derived modules keep a backup at BeginEdit, report IsChanged
    /// against it and save in EndEdit once IsValidated is set.
    /// </summary>
    public abstract class Module : NotifyPropertyChanged, IEditableObject
    {
        private readonly string m_name;
        private bool m_isValidated;

        protected Module(string name)
        {
            m_name = name;
        }

        public string Name
        {
            get { return m_name; }
        }

        public abstract bool IsChanged { get; }

        public virtual bool IsValidated
        {
            get { return m_isValidated; }
            set { m_isValidated = value; }
        }

        public abstract void BeginEdit();
        public abstract void CancelEdit();
        public abstract void EndEdit();

        public override string ToString()
        {
            return m_name;
        }
    }
}
