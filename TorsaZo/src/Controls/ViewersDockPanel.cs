using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using TorsaZo.Core;
using TorsaZo.Core.MultiLanguage;

namespace TorsaZo.Controls
{
    /// <summary>
    /// Adapted dock panel class to contain <see cref="IDockContent"/> items.
    /// </summary>
    public class ViewersDockPanel : DockPanel, IMultiLanguage
    {
        #region IMultiLanguage MEMBERS

        /// <summary>
        /// Translate all floating dockable windows.
        /// </summary>
        public void Translate()
        {
            // Only floating windows are translated; contents docked inside the panel are skipped.
            // Every content must derive from DockContent, or the cast throws InvalidCastException.
            foreach (IDockContent baseContent in this.Contents)
            {
                DockContent content = (DockContent)baseContent;
                if (content.DockState == DockState.Float)
                {
                    MultiLanguageManager.Translate(content);
                }
            }
        }

        #endregion IMultiLanguage MEMBERS

    }
}
