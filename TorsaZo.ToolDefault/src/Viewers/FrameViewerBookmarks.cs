/*
 * Keeps the bookmarks of a frame viewer, keyed by frame position, each with a style that is either
 * Bookmark or BookmarkDisabled. A dictionary answers lookups by position, while a list keeps
 * creation order. A current index into that list is where stepping to the next or previous enabled
 * bookmark starts. DisableAll, EnableAll and DeleteBookmark adjust the disabled count as styles
 * change.
 */
using System;
using System.Collections.Generic;
using TorsaZo.ToolDefault.Controls;

namespace TorsaZo.ToolDefault.Viewers
{
    /// <summary>
    /// Location is fixed at creation; only the style can change, and it starts as Bookmark.
    /// </summary>
    public class FrameViewerBookmarkInfo
    {
        readonly int m_location;
        GraphicStyle m_graphicStyle;

        public FrameViewerBookmarkInfo(int location)
        {
            m_graphicStyle = GraphicStyle.Bookmark;
            m_location = location;
        }

        public int Location
        {
            get { return m_location; }
        }

        public GraphicStyle GraphicStyle
        {
            get { return m_graphicStyle; }
            set { m_graphicStyle = value; }
        }
    }
    public class FrameViewerBookmarks
    {
        readonly Dictionary<int, FrameViewerBookmarkInfo>
            m_dictPositionBookmarks;

        /// <summary>
        /// Positions in creation order, not sorted by frame; navigation walks this order.
        /// </summary>
        readonly List<int> m_bookmarkedOrder;

        /// <summary>
        /// Index into m_bookmarkedOrder, not a frame position.
        /// </summary>
        int m_currentBookmarkIndex;

        /// <summary>
        /// Number of stored bookmarks whose style is BookmarkDisabled.
        /// </summary>
        int m_disabledCount;

        #region Constructors
        public FrameViewerBookmarks()
        {
            m_disabledCount = 0;

            m_dictPositionBookmarks =
                new Dictionary<int, FrameViewerBookmarkInfo>();

            m_bookmarkedOrder = new List<int>();
        }
        #endregion

        #region Public properties

        public int Count
        {
            get { return m_bookmarkedOrder.Count; }
        }

        public int DisabledCount
        {
            get { return m_disabledCount; }
        }

        #endregion

        #region Public methods

        public void CreateBookmark(int framePosition)
        {
            // A position that is already bookmarked is ignored; a new one is appended and becomes
            // current.
            if (!m_dictPositionBookmarks.ContainsKey(framePosition))
            {
                FrameViewerBookmarkInfo info = 
                    new FrameViewerBookmarkInfo(framePosition);

                m_dictPositionBookmarks.Add(framePosition, info);

                m_bookmarkedOrder.Add(framePosition);

                m_currentBookmarkIndex = m_bookmarkedOrder.Count - 1;
            }
        }

        public void DeleteBookmark(int position)
        {
            if (m_dictPositionBookmarks.ContainsKey(position))
            {
                // Lower the disabled count before removing, so it still matches the remaining
                // entries.
                if (m_dictPositionBookmarks[position].GraphicStyle ==
                    GraphicStyle.BookmarkDisabled)
                    m_disabledCount--;
                m_dictPositionBookmarks.Remove(position);

                // The current index is only pulled back inside the list, so after a delete it may
                // point at a different bookmark.
                m_bookmarkedOrder.Remove(position);
                if (m_currentBookmarkIndex >= m_bookmarkedOrder.Count)
                    m_currentBookmarkIndex = m_bookmarkedOrder.Count - 1;
            }
        }
        public void Clear()
        {
            m_disabledCount = 0;

            m_dictPositionBookmarks.Clear();

            m_bookmarkedOrder.Clear();
        }
        /// <param name="position">Represents the start frame</param>
        public void UpdateCurrentBookmark(int position)
        {
            // An unknown position leaves the current index unchanged.
            if (m_dictPositionBookmarks.ContainsKey(position))
                m_currentBookmarkIndex = m_bookmarkedOrder.IndexOf(position);
        }

        public GraphicStyle GetBookmarkGraphicStyle(int position)
        {
            if (m_dictPositionBookmarks.ContainsKey(position))
                return m_dictPositionBookmarks[position].GraphicStyle;

            return GraphicStyle.None;
        }

        /// <summary>
        /// Steps through the creation order from the current index and wraps around. Adding Count
        /// before the modulo keeps the index non-negative: with Count 3, current 0 and step -1, (0
        /// - 1 + 3) % 3 = 2. Disabled bookmarks are skipped, and the current index is not moved
        /// when one is found.
        /// </summary>
        public int? GetNextBookmarkFramePosition(int step)
        {
            if (m_bookmarkedOrder.Count > 1)
            {
                int searchedIndex = m_currentBookmarkIndex;

                do
                {
                    searchedIndex += step + m_bookmarkedOrder.Count;
                    searchedIndex %= m_bookmarkedOrder.Count;
                }
                // Stops on an enabled bookmark or after coming back to the starting index.
                while ((searchedIndex != m_currentBookmarkIndex) && 
                    (m_dictPositionBookmarks[m_bookmarkedOrder[searchedIndex]]
                    .GraphicStyle == GraphicStyle.BookmarkDisabled));

                if (searchedIndex != m_currentBookmarkIndex)
                    return m_dictPositionBookmarks
                        [m_bookmarkedOrder[searchedIndex]].Location;
            }

            // Reached with a single bookmark or when no other enabled one was found; the first
            // bookmark is made current and returned, whatever its style.
            if (m_bookmarkedOrder.Count > 0)
            {
                m_currentBookmarkIndex = 0;

                return m_dictPositionBookmarks
                    [m_bookmarkedOrder[m_currentBookmarkIndex]].Location;
            }
            // No bookmarks at all.
            return null;
        }

        /// <summary>
        /// Bookmark is defined or not
        /// </summary>
        /// <param name="position">Represents the start frame</param>
        /// <returns></returns>
        public bool IsBookmarkDefined(int position)
        {
            return m_dictPositionBookmarks.ContainsKey(position);
        }

        public void DisableAll()
        {
            foreach (FrameViewerBookmarkInfo item in 
                    m_dictPositionBookmarks.Values)
            {
                // Only enabled entries are counted, so calling this twice does not count a
                // bookmark twice.
                if (item.GraphicStyle == GraphicStyle.Bookmark)
                {
                    item.GraphicStyle = GraphicStyle.BookmarkDisabled;

                    m_disabledCount++;
                }
            }
        }

        public void EnableAll()
        {
            foreach (FrameViewerBookmarkInfo item in
                    m_dictPositionBookmarks.Values)
            {
                if (item.GraphicStyle == GraphicStyle.BookmarkDisabled)
                {
                    item.GraphicStyle = GraphicStyle.Bookmark;

                    m_disabledCount--;
                }
            }
        }

        #endregion
    }
}
