/*
 * Holds the four text cells of one table row. Col1 is handled apart from the other three cells,
 * which Reset sets to "-".
 */
namespace TorsaZo.ToolBC600.Viewers
{
    public class RowData
    {
        private string m_col1;

        /// <summary>
        /// id column
        /// </summary>
        public string Col1
        {
            get { return m_col1; }
            set { m_col1 = value; }
        }

        private string m_col2;

        /// <summary>
        /// 电平columm
        /// </summary>
        public string Col2
        {
            get { return m_col2; }
            set { m_col2 = value; }
        }

        private string m_col3;

        /// <summary>
        /// 时间Column
        /// </summary>
        public string Col3
        {
            get { return m_col3; }
            set { m_col3 = value; }
        }
        private string m_col4;

        /// <summary>
        /// 总线状态Column
        /// </summary>
        public string Col4
        {
            get { return m_col4; }
            set { m_col4 = value; }
        }

        /// <summary>
        /// A new row starts with an empty Col1 and "-" in the other cells.
        /// </summary>
        public RowData()
        {
            m_col1 = "";
            this.Reset();
        }

        public RowData(string col1, string col2, string col3, string col4)
        {
            m_col1 = col1;
            m_col2 = col2;
            m_col3 = col3;
            m_col4 = col4;
        }

        /// <summary>
        /// Col1 is left unchanged, so a row keeps its first cell while the others are cleared.
        /// </summary>
        public void Reset()
        {
            m_col2 = "-";
            m_col3 = "-";
            m_col4 = "-";
        }

        /// <summary>
        /// Writes all four cells through the destination's setters, so destRow must not be null;
        /// the same string instances are shared.
        /// </summary>
        public void CopyTo(RowData destRow)
        {
            destRow.Col1 = this.Col1;
            destRow.Col2 = this.Col2;
            destRow.Col3 = this.Col3;
            destRow.Col4 = this.Col4;
        }
    }
}
