/*
 * Event argument for a frame search, holding filter flags, a search mode and a position, plus a
 * ushort matrix and user-data arrays. Only the first three are set at construction. The matrix and
 * user-data fields stay null or zero until assigned through their properties. Every property is a
 * plain read/write accessor, so a handler can change any value on the shared instance.
 */
namespace TorsaZo.Core.CustomEventArgs
{
    using System;

    public class SearchFrameEventArgs : EventArgs
    {
        private int m_currentPos;
        private byte[] m_filters;
        /// <summary>
        /// Not set by the constructor, so it is null until a caller assigns it.
        /// </summary>
        private ushort[,] m_matrix;
        private SearchFrameMode m_searchMode;
        private byte m_UserDataNumberLines;
        private byte[] m_UserDataActPos;
        private byte[] m_UserDataLength;
        private byte[] m_UserDataType;  

        /// <summary>
        /// lastFramePos becomes CurrentPos, and filterFlags is stored as the same array reference,
        /// not a copy.
        /// </summary>
        public SearchFrameEventArgs(byte[] filterFlags, SearchFrameMode searchMode, int lastFramePos)
        {
            m_filters = filterFlags;
            m_searchMode = searchMode;
            m_currentPos = lastFramePos;
        }

        public byte[] Filters
        {
            get { return m_filters; }
            set { m_filters = value; }
        }

        public ushort[,] Matrix
        {
            get { return m_matrix; }
            set { m_matrix = value; }
        }

        public SearchFrameMode SearchMode
        {
            get { return m_searchMode; }
            set { m_searchMode = value; }
        }

        public int CurrentPos
        {
            get { return m_currentPos; }
            set { m_currentPos = value; }
        }

        public byte UserDataNumberLines
        {
            get { return m_UserDataNumberLines; }
            set { m_UserDataNumberLines = value; }
        }

        public byte[] UserDataActPos
        {
            get { return m_UserDataActPos; }
            set { m_UserDataActPos = value; }
        }

        public byte[] UserDataLength
        {
            get { return m_UserDataLength; }
            set { m_UserDataLength = value; }
        }

        public byte[] UserDataType
        {
            get { return m_UserDataType; }
            set { m_UserDataType = value; }
        }
    }
}
