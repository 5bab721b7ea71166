using System;

namespace Calrito.Controls.CustomEventArgs
{
    /// <summary>
    /// Carries the scroll position, in pixels, that a value maps to.
    /// </summary>
    public class ScrollPositionEventArgs : EventArgs
    {
        private readonly float m_scrollPosition;

        public ScrollPositionEventArgs(float scrollPosition)
        {
            m_scrollPosition = scrollPosition;
        }

        public float ScrollPosition
        {
            get { return m_scrollPosition; }
        }
    }
}
