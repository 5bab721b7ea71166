/*
 * Wraps a TraceRegistry in an edit cycle for tracing settings and re-raises the registry's
 * PropertyChanged events from this module. BeginEdit clones the registry into a backup, and
 * IsChanged and the string indexer compare live values against that backup. CancelEdit restores
 * from the backup, while EndEdit writes the registry and refreshes the backup only when
 * IsValidated is set and a value differs. WriteRegistry sets IsValidated itself to force that
 * commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace TorsaZo.Core.Tracer
{
	public class RegistryModule : Module
	{
		private TraceRegistry m_traceRegistry;
		/// <summary>
		/// Snapshot taken by BeginEdit; while it is null, IsChanged and the indexer report no
		/// changes.
		/// </summary>
		private TraceRegistry m_bkpTraceRegistry;
    private bool m_isValidated;

		public RegistryModule(string moduleName, TraceRegistry traceRegistry)
            : base(moduleName)
		{
            if (traceRegistry != null)
            {
                m_traceRegistry = traceRegistry;
                m_traceRegistry.PropertyChanged += new PropertyChangedEventHandler(TraceRegistryChangedEventHandler);
            }
		}

		public List<Category> Categories
		{
			get { return m_traceRegistry.Categories; }
		}

        public override bool IsValidated
        {
            get { return m_isValidated; }
            set { m_isValidated = value; }
        }

		public bool Enabled
		{
			// Enabled is stored as a string, so "1" gives true, any other integer gives false, and
			// a non-numeric string makes Convert.ToInt32 throw.
			get { return Convert.ToInt32(m_traceRegistry.Enabled) == 1; }
			set
			{
				m_traceRegistry.Enabled = (value ? "1" : "0");
				OnPropertyChanged("Enabled");
			}
		}

		public string CategoryMask
		{
            get 
            {
                return m_traceRegistry.CategoryMask;
            }
            set
            {
                // Every lowercase x is removed, so "0x1F" is stored as "01F", while an uppercase X
                // is kept. Listeners are notified only when the stripped value differs.
                string newCategoryMask = value.Replace("x", String.Empty);

                if (m_traceRegistry.CategoryMask != newCategoryMask)
                {
                    m_traceRegistry.CategoryMask = newCategoryMask;
                    OnPropertyChanged("CategoryMask");
                }
            }
		}

		public string MaxFileSize
		{
			get { return m_traceRegistry.MaxFileSize; }
			set
			{
				if (m_traceRegistry.MaxFileSize != value)
				{
					m_traceRegistry.MaxFileSize = value;
					OnPropertyChanged("MaxFileSize");
				}
			}
		}

        public override bool IsChanged
        {
            get
            {
                // Enabled and MaxFileSize are compared as integers, so "05" and "5" count as
                // equal, while CategoryMask is compared as text.
                if (m_bkpTraceRegistry != null && m_traceRegistry != null &&
                    (m_traceRegistry.CategoryMask  != m_bkpTraceRegistry.CategoryMask ||
                    Convert.ToInt32(m_traceRegistry.Enabled) != Convert.ToInt32(m_bkpTraceRegistry.Enabled) ||
                    Convert.ToInt32(m_traceRegistry.MaxFileSize)  != Convert.ToInt32(m_bkpTraceRegistry.MaxFileSize)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

		public bool this[string propName]
		{
			get
			{
				if (m_bkpTraceRegistry != null && m_traceRegistry != null)
				{
					switch (propName)
					{
						case "Enabled":
							return !(Convert.ToInt32(m_traceRegistry.Enabled) == Convert.ToInt32(m_bkpTraceRegistry.Enabled));
						case "CategoryMask":
							return !(m_traceRegistry.CategoryMask == m_bkpTraceRegistry.CategoryMask);
						case "MaxFileSize":
							return !(Convert.ToInt32(m_traceRegistry.MaxFileSize) == Convert.ToInt32(m_bkpTraceRegistry.MaxFileSize));
					}
				}

				return false;
			}
		}

		public override void BeginEdit()
		{
			// The backup is taken only once, so repeated BeginEdit calls keep the first snapshot
			// until EndEdit refreshes it.
			if (m_traceRegistry != null && m_bkpTraceRegistry == null)
			{
				m_bkpTraceRegistry = (TraceRegistry)m_traceRegistry.Clone();
			}
			if (m_traceRegistry != null && m_bkpTraceRegistry != null)
			{
				OnPropertyChanged("SelectedModule");
			}
		}

		public override void CancelEdit()
		{
			if (m_traceRegistry != null && m_bkpTraceRegistry != null)
			{
				m_traceRegistry = (TraceRegistry)m_bkpTraceRegistry.Clone();
			}
		}

		public override void EndEdit()
        {
            if (IsValidated && IsChanged)
            {
                if (m_traceRegistry != null && m_bkpTraceRegistry != null)
                {
                    m_traceRegistry.Write();
                    // Refreshing the backup after writing makes IsChanged false until the next
                    // edit.
                    m_bkpTraceRegistry = (TraceRegistry)m_traceRegistry.Clone();

                    //call intialize tracing in driver on OK
                    if (ToolsManager.Instance.DefaultTool.RecorderManager != null)
                    {
                        ToolsManager.Instance.DefaultTool.RecorderManager.InitTracing();
                    }
                }
                IsValidated = false;
            }
		}

		public void ReadRegistry()
		{
			//read from registry
			if (m_traceRegistry != null)
			{
				m_traceRegistry.Read();
			}
		}

		public void WriteRegistry()
		{
			//write changes to registry
            IsValidated = true;
			EndEdit();
			IsValidated = false;
			OnPropertyChanged("SelectedModule");
		}

		public void TraceRegistryChangedEventHandler (object sender, PropertyChangedEventArgs e)
        {
            // Forwards the registry's property name so bindings on the module see registry
            // changes.
            OnPropertyChanged(e.PropertyName);
        }

	}
}
