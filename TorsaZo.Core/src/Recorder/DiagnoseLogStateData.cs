/*
 * Wraps one diagnose log entry built from already split rows, where three rows give file name,
 * date and message and any other count gives only date and message.
 */
namespace TorsaZo.Core.Recorder
{
    public class DiagnoseLogStateData
    {
        private const int NUM_FILE_ATTRIBUTES = 3;
        readonly string m_date;
        readonly string m_fileName;
        readonly string m_message;

        public DiagnoseLogStateData(string[] fileDataRows)
        {
            // Any other length, such as two or four, uses the first two rows; fewer than two rows
            // throws IndexOutOfRangeException.
            if (3 == fileDataRows.Length)
            {
                m_fileName = fileDataRows[0];
                m_date = fileDataRows[1];
                m_message = fileDataRows[2];
            }
            else
            {
                m_date = fileDataRows[0];
                m_message = fileDataRows[1];
            }
        }

        /// <summary>
        /// Null unless exactly three rows were given.
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
        }

        public string DateTime
        {
            get { return m_date; }
        }

        public string Message
        {
            get { return m_message; }
        }

    }
}
