/*
 * Maps a float value between zero and Max onto a scroll track of Size pixels and back.
 * ValueAtScrollPosition stores a value derived from a track position, while ScrollPositionAtValue
 * converts the stored value into a track position and reports it through ScrollPositionChanged
 * instead of returning it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calrito.Controls.CustomEventArgs;

namespace Calrito.Controls
{
    public class ScrollDataRange
    {
        #region Events
        public event EventHandler<ScrollPositionEventArgs> ScrollPositionChanged;
        #endregion

        #region Private Fields
        private float m_min;
        private float m_max;
        private float m_value;
        private float m_size;

        #endregion

        #region Constructor
        public ScrollDataRange(float max)
        {
            m_min = 0;
            m_max = max;
        }
        #endregion

        #region Properties
        public float Min
        {
            get { return m_min; }
        }

        public float Max
        {
            get { return m_max; }
        }

        public float Value
        {
            get { return m_value; }
        }

        public float Size
        {
            get { return m_size; }
            set { m_size = value; }
        }

        #endregion

        #region Methods
        public void ValueAtScrollPosition(float scrollPosition)
        {
            // Linear within the track, so Size 200, Max 1000 and position 50 give 250; past the
            // track it saturates at Max and below zero at 0. Size is the divisor and has to be set
            // first.
            if(scrollPosition >= 0 && scrollPosition <= Size)
            {
                m_value = (scrollPosition * m_max / Size );
            }
            else if (scrollPosition > Size)
            {
                m_value = m_max;
            }
            else if(scrollPosition < Size)
            {
                m_value = 0;
            }
        }

        public void ScrollPositionAtValue()
        {
            float scrollPos = 0;
            // A non-positive Max or a value above Max reports position 0.
            if ((m_max > 0) && (m_value <= m_max))
            {
                scrollPos = Size * (m_value / m_max);
            }

            OnScrollPositionChanged(scrollPos);
        }

        public void ScrollPositionAtValue(float value)
        {
            // Stored without clamping; the event fires on every call, even when the position is
            // unchanged.
            m_value = value;
            ScrollPositionAtValue();
        }
        #endregion

        #region Overrides
        protected void OnScrollPositionChanged(float scrollPosition)
        {
            if (ScrollPositionChanged != null)
            {
                ScrollPositionChanged(this, new ScrollPositionEventArgs(scrollPosition));
            }
        }

        #endregion
    }
}
