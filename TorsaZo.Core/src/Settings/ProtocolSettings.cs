/*
 * Holds settings as a flat byte table in which each slot is addressed by an enum value's number,
 * one byte per option. The ValueType indexer reads or writes one slot, while the Type indexer
 * treats all members of an enum as a group: it reports them as checked, unchecked or partial, or
 * sets them all at once. Clone copies the table and RollbackDataArray copies bytes back from
 * another instance, so edits can be undone from a copy.
 */
using System;

namespace TorsaZo.Core.Settings
{
    public class ProtocolSettings : ICloneable
    {
        #region Variables

        /// <summary>
        /// The array passed to the constructor is kept by reference, so the caller and this
        /// instance share the same bytes.
        /// </summary>
        private readonly byte[] m_dataArray;

        #endregion
        #region Constructor

        public ProtocolSettings(byte[] dataArray)
        {
            m_dataArray = dataArray;
        }

        #endregion

        #region Indexers

        /// <summary>
        /// Convert.ToByte turns the index into a slot number, so an index outside 0 to 255 throws
        /// OverflowException, and a slot past the array's end throws IndexOutOfRangeException.
        /// </summary>
        public byte this[ValueType index]
        {
            get
            {
                return m_dataArray[Convert.ToByte(index)];
            }
            set
            {
                m_dataArray[Convert.ToByte(index)] = value;
            }
        }

        public CheckOption this[Type type]
        {
            get
            {
                return GetCheckOption(type);
            }
            set
            {
                SetCheckOption(type, value);
            }
        }

        #endregion

        public object Clone()
        {
            return new ProtocolSettings((byte[])m_dataArray.Clone());
        }

        /// <summary>
        /// Walks this table's length and reads each slot through the other instance's indexer, so
        /// the source needs at least as many bytes.
        /// </summary>
        public void RollbackDataArray(ProtocolSettings protocolSettings)
        {
            for (int i = 0; i < m_dataArray.Length; i++)
            {
                m_dataArray[i] = protocolSettings[i];
            }
        }

        #region Utils

        private bool IsValidEnum(ValueType valueType)
        {
            if (Enum.IsDefined(valueType.GetType(), valueType))
            {
                return true;
            }
            return false;
        }

        #endregion
        #region CheckOptions

        private CheckOption GetCheckOption(Type type)
        {
            int checkedItems = 0;
            int uncheckedItems = 0;
            CheckOption result = CheckOption.Partial;

            // Each member's hash code is its slot, and only a byte of exactly 1 counts as checked.
            // For three members holding 1, 1, 0 the result is Partial, for 1, 1, 1 it is Checked,
            // and an enum with no members stays Partial.
            foreach (Enum enumValue in Enum.GetValues(type))
            {
                if (m_dataArray[enumValue.GetHashCode()] == 1)
                {
                    checkedItems ++;
                }
                else
                {
                    uncheckedItems ++;
                }
            }

            if (checkedItems > 0 && uncheckedItems == 0)
            {
                result = CheckOption.Checked;
            }
            else if (uncheckedItems > 0 && checkedItems == 0)
            {
                result = CheckOption.Unchecked;
            }

            return result;
        }

        private void SetCheckOption(Type type, CheckOption checkOption)
        {
            // Partial leaves the group unchanged; any other option writes its numeric value into
            // every member's slot.
            if (checkOption != CheckOption.Partial)
            {
                foreach (Enum enumValue in Enum.GetValues(type))
                {
                    m_dataArray[enumValue.GetHashCode()] = Convert.ToByte(checkOption);
                }
            }
        }

        #endregion
    }
}
