/*
 * Holds one user-data line and converts it to and from the string-based trigger and search
 * definitions. The converting constructors turn strings into enum values and derive Active from
 * the X flag, while the CopyTo overloads write enum member names back. SetValue, reached through
 * the string indexer, parses a name into whichever enum field matches the type of the key passed
 * in.
 */
using System;
using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Configuration.UserData
{
    public class UserDataDefinition
    {
        #region fields

        private bool m_firstCol;
        private ColumnActive m_active;
        private ColumnDataType m_dataType;
        private ColumnOperator m_operator;
        private string m_offset;
        private ColumnType m_type;
        private string m_values;

        #endregion fields

        #region .ctor

        public UserDataDefinition()
        {
        }

        public UserDataDefinition(TriggerUserDataDefinition triggerUserData)
        {
            // alpha 8.5 ///
            m_firstCol = triggerUserData.FirstCol;
            // Active is derived from the flag only in the two converting constructors; setting X
            // later leaves Active unchanged.
            m_active = (ColumnActive)(m_firstCol ? 0 : 1);

             // do not set directly, may not be defined
            if (triggerUserData.DataType.Equals("Unsigned8(byte)"))
            {
                m_dataType = ColumnDataType.DATA_TYPE_UINT8;
            }
            else
            if (triggerUserData.DataType.Equals("Unsigned16") || triggerUserData.DataType.Equals("Unsigned32"))
            {
                m_dataType = ColumnDataType.DATA_TYPE_UINT16;
            }
            else if(IsDefined(m_dataType.GetType(), triggerUserData.DataType))
            {
                // The key m_dataType only selects the enum type, and SetValue parses the string
                // into it.
                this[m_dataType] = triggerUserData.DataType;
            }
            else
            {
                m_dataType = ColumnDataType.DATA_TYPE_UINT8;
            }

            // Same order as the data type: two display strings, then a member name, else IN_RANGE.
            if (triggerUserData.Operator.Equals("In range"))
            {
                m_operator = ColumnOperator.OPERATOR_IN_RANGE;
            }
            else if (triggerUserData.Operator.Equals("Out of range"))
            {
                m_operator = ColumnOperator.OPERATOR_OUT_OF_RANGE;
            }
            else if (IsDefined(m_operator.GetType(), triggerUserData.Operator))
            {
                this[m_operator] = triggerUserData.Operator;
            }
            else
            {
                m_operator = ColumnOperator.OPERATOR_IN_RANGE;
            }

            m_offset = triggerUserData.Offset;

            // A null type counts as input.
            if (triggerUserData.Type == null || (triggerUserData.Type == "TriggerInput" || triggerUserData.Type == "Input"))
            {
                m_type = ColumnType.TYPE_INPUT;
            }
            else if (triggerUserData.Type == "TriggerOutput" || triggerUserData.Type == "Output")
            {
                m_type = ColumnType.TYPE_OUTPUT;
            }
            else if (IsDefined(m_type.GetType(), triggerUserData.Type))
            {
                this[m_type] = triggerUserData.Type;
            }
            else
            {
                m_type = ColumnType.TYPE_INPUT;
            }

            m_values = triggerUserData.Values;
        }

        public UserDataDefinition(SearchUserDataDefinition searchUserData)
        {
            // alpha 8.5 ///
            m_firstCol = searchUserData.FirstCol;
            m_active = (ColumnActive)(m_firstCol ? 0 : 1);

            // do not set directly, may not be defined
            this[m_dataType] = searchUserData.DataType;
            // Search strings go to SetValue without the member-name check the trigger constructor
            // makes.
            this[m_operator] = searchUserData.Operator;
            m_offset = searchUserData.Offset;
            this[m_type] = searchUserData.Type;
            m_values = searchUserData.Values;
        }

        #endregion .ctor

        #region properties

        // use this too instead of properties
        public string this[ValueType valueType]
        {
            // Only the key's enum type, and whether its value is a defined member, matter; the
            // string becomes the new value.
            set { SetValue(valueType, value); }
        }

        // alpha 8.5 ///
        public bool X
        {
            get { return m_firstCol; }
            set { m_firstCol = value; }
        }

        public ColumnActive Active
        {
            get { return m_active; }
            set { m_active = value; }
        }
        
        public ColumnDataType DataType
        {
            get { return m_dataType; }
            set { m_dataType = value; }
        }

        public ColumnOperator Operator
        {
            get { return m_operator; }
            set { m_operator = value; }
        }

        public string Offset
        {
            get { return m_offset; }
            set { m_offset = value; }
        }

        public ColumnType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public string Values
        {
            get { return m_values; }
            set { m_values = value; }
        }

        #endregion properties

        #region public interface

        public void CopyTo(UserDataDefinition userDataDefinition)
        {
            // Copies all seven fields, Active included.
            userDataDefinition.X = m_firstCol;
            userDataDefinition.Active = m_active;
            userDataDefinition.DataType = m_dataType;
            userDataDefinition.Operator = m_operator;
            userDataDefinition.Offset = m_offset;
            userDataDefinition.Type = m_type;
            userDataDefinition.Values = m_values;
        }

        public void CopyTo(TriggerUserDataDefinition triggerUserData)
        {
            // Writes enum member names via ToString, which the trigger constructor's name checks
            // accept again. Active is not written, because that constructor derives it from
            // FirstCol.
            triggerUserData.FirstCol = m_firstCol;
            triggerUserData.DataType = m_dataType.ToString();
            triggerUserData.Operator = m_operator.ToString();
            triggerUserData.Offset = m_offset;
            triggerUserData.Type = m_type.ToString();
            triggerUserData.Values = m_values;
        }

        public void CopyTo(SearchUserDataDefinition searchUserData)
        {
            // Same conversion as the trigger overload; Active is again left out.
            searchUserData.FirstCol = m_firstCol;
            searchUserData.DataType = m_dataType.ToString();
            searchUserData.Operator = m_operator.ToString();
            searchUserData.Offset = m_offset;
            searchUserData.Type = m_type.ToString();
            searchUserData.Values = m_values;
        }

        #endregion public interface

        #region helper

        /// <summary>
        /// Acts only when the key is a defined member of its enum. Then Enum.Parse turns
        /// columnValue into that enum type, accepting member names or numeric text and throwing on
        /// other text, and the result goes to the field of that type; a key of any other enum type
        /// changes nothing.
        /// </summary>
        private void SetValue(ValueType valueType, string columnValue)
        {
            if (Enum.IsDefined(valueType.GetType(), valueType))
            {
                valueType = (ValueType)Enum.Parse(valueType.GetType(), columnValue);
                if (valueType is ColumnActive)
                {
                    m_active = (ColumnActive)valueType;
                }
                else if (valueType is ColumnDataType)
                {
                    m_dataType = (ColumnDataType)valueType;
                }
                else if (valueType is ColumnOperator)
                {
                    m_operator = (ColumnOperator)valueType;
                }
                else if (valueType is ColumnType)
                {
                    m_type = (ColumnType)valueType;
                }
            }
        }

        /// <summary>
        /// Compares columnValue with the member names of enumType, case included.
        /// </summary>
        private bool IsDefined(Type enumType, string columnValue)
        {
            return Enum.IsDefined(enumType, columnValue);
        }

        #endregion helper
    }
}
