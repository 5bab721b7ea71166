/*
 * Keeps a user-data selection flag and an ordered array of UserDataDefinition entries for either
 * the trigger or the search configuration. The two loading constructors build one definition per
 * configuration entry, and the two CopyTo methods write the flag and the entries back into the
 * matching configuration type. Add and RemoveAt always replace m_userDataArray with a new array,
 * while Clone gives a copy its own array and its own element objects.
 */
using System;
using Config = TorsaZo.Configuration.Definitions;


namespace TorsaZo.Configuration.UserData
{
    /// <summary>
    /// Stores definition of user defined data
    /// </summary>
    public class UserDataSettings: ICloneable
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public UserDataSettings()
        {
        }

        /// <summary>
        /// Constructor for app config loading
        /// </summary>
        public UserDataSettings(Config.TriggerSettingsUserData triggerUserData)
        {
            m_bUserDataChecked = triggerUserData.IsUserDataChecked;
            int count = triggerUserData.UserDataArray.Length;
            m_userDataArray = new UserDataDefinition[count];
            for(int n=0; n<count; n++)
            {
                // One wrapper is created per configuration entry, so the new array keeps the
                // source's count and order.
                m_userDataArray[n] = new UserDataDefinition(triggerUserData.UserDataArray[n]);
            }
        }

        /// <summary>
        /// Constructor for app config loading
        /// </summary>
        public UserDataSettings(Config.SearchSettingsUserData searchUserData)
        {
            m_bUserDataChecked = searchUserData.IsUserDataChecked;
            int count = searchUserData.UserDataArray.Length;
            m_userDataArray = new UserDataDefinition[count];
            for(int n=0; n<count; n++)
            {
                m_userDataArray[n] = new UserDataDefinition(searchUserData.UserDataArray[n]);
            }
        }
        
        #region Public properties.

        public bool IsUserDataChecked
        {
            get { return m_bUserDataChecked; }
            set { m_bUserDataChecked = value; }
        }

        /// <summary>
        /// Users Data array.
        /// </summary>
        public UserDataDefinition[] UserDataArray
        {
            // Both accessors pass the array reference itself, so edits to its elements through a
            // caller's reference change this object.
            get { return m_userDataArray; }
            set { m_userDataArray = value; }
        }

        #endregion

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Deep clone
        /// </summary>
        /// <returns>UserDataSettings cloned object.</returns>
        public object Clone()
        {
            // The clone gets a new array and new elements, each filled through the source
            // element's CopyTo rather than sharing the source's objects.
            UserDataSettings objClone = new UserDataSettings();
            objClone.IsUserDataChecked = m_bUserDataChecked;
            objClone.UserDataArray = new UserDataDefinition[m_userDataArray.Length];
            for(int n=0; n<m_userDataArray.Length; n++)
            {
                objClone.UserDataArray[n] = new UserDataDefinition();
                m_userDataArray[n].CopyTo(objClone.UserDataArray[n]);
            }
            return objClone;
        }

        #endregion

        #region Public methods

        public void CopyTo(Config.TriggerSettingsUserData triggerUserData)
        {
            triggerUserData.IsUserDataChecked = m_bUserDataChecked;
            // The existing target array must not be null, since Array.Clear throws on null; its
            // entries are reset to defaults, which any other holder of that old array will see,
            // before it is replaced by a new array sized to this object's count.
            Array.Clear(triggerUserData.UserDataArray, 0, triggerUserData.UserDataArray.Length);
            triggerUserData.UserDataArray = new Config.TriggerUserDataDefinition[m_userDataArray.Length];
            
            for(int n=0; n<m_userDataArray.Length; n++)
            {
                triggerUserData.UserDataArray[n] = new Config.TriggerUserDataDefinition();
                m_userDataArray[n].CopyTo(triggerUserData.UserDataArray[n]);
            }
        }

        public void CopyTo(Config.SearchSettingsUserData searchUserData)
        {
            searchUserData.IsUserDataChecked = m_bUserDataChecked;
            // Same order as the trigger overload: reset the old array, then replace it with a new
            // array of this object's length.
            Array.Clear(searchUserData.UserDataArray, 0, searchUserData.UserDataArray.Length);
            searchUserData.UserDataArray = new Config.SearchUserDataDefinition[m_userDataArray.Length];
            
            for(int n=0; n<m_userDataArray.Length; n++)
            {
                searchUserData.UserDataArray[n] = new Config.SearchUserDataDefinition();
                m_userDataArray[n].CopyTo(searchUserData.UserDataArray[n]);
            }
        }

        /// <summary>
        /// Adds new UserDataDefinition to UserDataArray.
        /// </summary>
        /// <param name="userDataDef">UserDataDefinition element.</param>
        public void Add(UserDataDefinition userDataDef)
        {
            // A null array counts as length 0, so the first Add creates a one-element array; with
            // 3 entries the array grows to 4 and the new item lands at index 3.
            Array.Resize<UserDataDefinition>(ref m_userDataArray, (m_userDataArray == null ? 0 : m_userDataArray.Length) + 1);
            m_userDataArray[m_userDataArray.Length-1] = userDataDef;
        }

        /// <summary>
        /// Removes UserDataDefinition from UserDataArray.
        /// </summary>
        /// <param name="position">Index of UserDataDefinition element.</param>
        public void RemoveAt(int position)
        {
            // The new array is one shorter than the current one; an empty array gives a size of -1
            // and throws, and a position outside the range skips nothing, so the last write runs
            // past the end.
            UserDataDefinition[] tmpArray = new UserDataDefinition[m_userDataArray.Length-1];
            // Cycle for saving previous data members.
            for(int n=0, i=0; n<m_userDataArray.Length; n++)
            {
                // For example, with 4 entries and position 1, entries 0, 2 and 3 are kept in that
                // order.
                if (n != position)
                {
                    tmpArray[i++] = m_userDataArray[n];
                }
            }
            // Array.Resize makes a new array from the first entries, which Array.Copy then
            // overwrites with the kept entries; earlier references to the old array keep its old
            // contents.
            Array.Resize<UserDataDefinition>(ref m_userDataArray, m_userDataArray.Length-1);
            Array.Copy(tmpArray, m_userDataArray, tmpArray.Length);
        }

        #endregion

        #region Private variables.

        private bool m_bUserDataChecked;	// is user trigger data transmit selected.
        /// <summary>
        /// Null after the parameterless constructor; Clone, both CopyTo methods and RemoveAt
        /// read its Length, so assign UserDataArray first.
        /// </summary>
        private UserDataDefinition[] m_userDataArray;	// UserDataDefinition objects array.

        #endregion
    }
}
