/*
 * Turns Tab key releases in the main window, while Ctrl or Ctrl and Shift are held, into the
 * CtrlTabKeyPressed event. Messages are examined only while the parent form is the active form;
 * otherwise everything passes through unchanged. Key-down messages are never consumed, but every
 * Tab key-up in the active parent form is swallowed, whether or not a modifier is held.
 */
using System;
using System.Windows.Forms;
using TorsaZo.DockContents;

namespace TorsaZo
{
    /// <summary>
    /// Message filter class to process keyboard messages.
    /// </summary>
    /// <remarks>
    /// This class does provide support for TorsaZo MDK main window and child windows. It
    /// implements the <code>PreFilterMessage</code> method for filtering messages.
    /// </remarks>
    internal class KeyboardMessageFilter : IMessageFilter
    {
        #region Fields
        /// <summary>
        /// Compared with Form.ActiveForm on each message, so nothing is filtered while another
        /// form, such as a dialog, is active.
        /// </summary>
        private Form m_parentForm;
        #endregion
       
        #region Events
        public event System.EventHandler<Core.CustomEventArgs.EventArgs<Keys>> CtrlTabKeyPressed;
        #endregion

        #region Constructor

        public KeyboardMessageFilter(Form parentForm)
            : base()
        {
            m_parentForm = parentForm;
        }
        #endregion

        #region IMessageFilter Members
        public bool PreFilterMessage(ref Message m)
        {
           if (m_parentForm != Form.ActiveForm)
           {
               return false;
           }

           // pre-filter message queue
            switch (m.Msg)
            {

                case 0x100: //WM_KEYDOWN
                    // These key-downs return false just as all others do, so they still reach
                    // their controls.
                    if ((Control.ModifierKeys == (Keys.Shift | Keys.Control))
                        || (Control.ModifierKeys == (Keys.Control)))
                    {
                        return false;
                    }
                    break;
                case 0x101: // WM_KEYUP
                    int iWparam = (int)m.WParam;
                    const int VK_TAB = 9;
                    switch (iWparam)
                    {
                        case VK_TAB: 
                            // ModifierKeys gives the modifier state at filtering time; exact
                            // equality means that adding Alt to either combination raises nothing.
                            if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
                            {
                                OnCtrlTabKeyPressed(new Core.CustomEventArgs.EventArgs<Keys>(Keys.Shift | Keys.Control | Keys.Tab));
                            }
                            else if(Control.ModifierKeys == (Keys.Control))
                            {
                                OnCtrlTabKeyPressed(new Core.CustomEventArgs.EventArgs<Keys>(Keys.Control | Keys.Tab));
                            }
                            // Returning true drops the message, so controls in the active parent
                            // form never see a Tab key-up.
                            return true;
                    }                    
                    break;
            }
            return false;
        }
        #endregion
        
        #region Event helper methods
        /// <summary>
        /// Raises the event only when it has subscribers; derived classes can override this to
        /// change how it is raised.
        /// </summary>
        protected virtual void OnCtrlTabKeyPressed(Core.CustomEventArgs.EventArgs<Keys> e)
        {
            if (CtrlTabKeyPressed != null)
            {
                CtrlTabKeyPressed(this, e);
            }
        }
        #endregion

    }
}
