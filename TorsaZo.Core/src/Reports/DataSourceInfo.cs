namespace TorsaZo.Core.Reports
{
    ///<summary>
    ///Container for reporting data source.
    ///</summary>
    public class DataSourceInfo
    {
        #region fields
        ///<summary>
        ///Name of the reporting data source.
        ///</summary>
        string m_dataSourceName;
        ///<summary>
        ///Value of the reporting data source.
        ///</summary>
        object m_dataSourceValue;
        #endregion fields.

        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        /// <param name="dataSourceName">Name of the reporting data source.</param>
        /// <param name="dataSourceValue">Value of the reporting data source.</param>
        public DataSourceInfo(string dataSourceName, object dataSourceValue)
        {
            // Neither argument is checked, so a null name or value is passed through as given.
            m_dataSourceName = dataSourceName;
            m_dataSourceValue = dataSourceValue;
        }

        #region properties
        ///<summary>
        ///Name of the reporting data source.
        ///</summary>
        public string DataSourceName
        {
            get
            {
                return m_dataSourceName;
            }
        }
        
        ///<summary>
        ///Value of the reporting data source.
        ///</summary>
        public object DataSourceValue
        {
            get
            {
                return m_dataSourceValue;
            }
        }
        #endregion properties.
    }
}
