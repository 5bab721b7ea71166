/*
 * Bundles a measurement id with an OsciParam created at construction; both properties are
 * read-only, so the id and the OsciParam instance stay fixed for the object's lifetime.
 */
using System;

namespace TorsaZo.Core.Recorder
{
    public class StartOsciParam
    {
        #region Members

        private UInt16 m_measId;
        private OsciParam m_osciParam;

        #endregion // Members

        #region Constructors

        public StartOsciParam(UInt16 measId)
        {
            this.m_measId = measId;
            this.m_osciParam = new OsciParam();
        } // class constructor

        #endregion // Constructors

        #region Properties

        public UInt16 MesId
        {
            get
            {
                return m_measId;
            }
        } // property measurement id

        /// <summary>
        /// Always returns the same instance created in the constructor.
        /// </summary>
        public OsciParam OsciParam
        {
            get
            {
                return m_osciParam;
            }
        } // property OsciParam

        #endregion // Properties
    } // class StartOsciParam
}
