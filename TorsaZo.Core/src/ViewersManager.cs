/*
 * Lazy singleton access plus a static factory that builds a Viewer from a ViewerControlDefinition.
 * CreateViewer looks up the viewer definition by name in TorsaZoConfiguration, creates its Type
 * through Activator, then copies each named property value onto the new object by reflection. Each
 * value is converted to the property's type first. A property that fails to convert or set is
 * logged and skipped, so later properties are still applied.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using TorsaZo.Logger;
using TorsaZo.Configuration.Definitions;
using TorsaZo.Configuration;

namespace TorsaZo.Core
{
    /// <summary>
    /// The viewer manager class.
    /// </summary>
	public class ViewersManager
	{
		#region Singleton

        private static ViewersManager m_instance;

		private ViewersManager() { }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static ViewersManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ViewersManager();
                }

                return m_instance;
            }
        }
		#endregion

		internal static Viewer CreateViewer(ViewerControlDefinition viewerControlDefinition)
		{
			Viewer viewer = null;
            ViewerDefinition viewerDefinition = TorsaZoConfiguration.Core.GetViewerDefinition(viewerControlDefinition.viewerName);

            if (viewerDefinition != null)
                {
				// The as cast yields null when the created type is not a Viewer, and the method
				// then returns null; Activator needs a public parameterless constructor, and this
				// call sits outside the try.
				viewer = Activator.CreateInstance(viewerDefinition.Type) as Viewer;
				
				if ((viewer != null) && (viewerControlDefinition.Properties != null))
				{
					foreach (PropertyDescriptor descriptor in viewerControlDefinition.Properties)
					{
						try
						{
							if (descriptor.Name != null)
							{
								System.Reflection.PropertyInfo property = viewer.GetType().GetProperty(descriptor.Name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.SetProperty);

								if (property != null)
                                {
    								// Convert.ChangeType turns the stored value into the property
    								// type, for example the string "12" into int 12 for an int
    								// property; a failed conversion throws into the catch below.
    								property.SetValue(viewer, Convert.ChangeType(descriptor.Value, property.PropertyType), null);
                                }
							}
						}
						catch (Exception ex)
						{
                            m_logger.Publish(ex, ExceptionTraceLevel.Fatal, TraceClass.BCTraceApplicationLevel);
						}
					}
                }
			}
			return viewer;
		}

		private static readonly ExceptionPublisher m_logger = new ExceptionPublisher(typeof(ViewersManager));    
	}
}
