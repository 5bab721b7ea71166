/*
 * Computes min, max and average quality, an evaluation text and an optional chart image for one
 * station of a quality logger file. GetQualityLoggerData creates an instance and runs Initialize.
 * Initialize selects the station on the shared reader, reads its QualityLogValues, and skips
 * entries equal to 65535 or 65534 in the statistics. The evaluation depends on the reader's
 * CriticalValue, which the measuring-point code sets beforehand. When the station has no values,
 * every field keeps its default of zero or null.
 */
namespace TorsaZo.ToolBC600.Viewers.Network
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;

    using TorsaZo.Common.Resources;
    

    public class QualityLoggerDataStation
    {
        #region Constants
        /// <summary>
        /// Label plus a whole-number percentage, e.g. "OK" and 97.6 give "OK (98%)".
        /// </summary>
        private const string EVALUATION_FORMAT_STRING = "{0} ({1:N0}%)";
        #endregion

        #region Members

        /// <summary>
        /// Stays null when no image size was given or the station has no values.
        /// </summary>
        private Image m_qualLoggerImage;
        
        private ushort m_minQualityValue;
        private ushort m_maxQualityValue;
        /// <summary>
        /// Holds the running sum inside Initialize before being divided into the average.
        /// </summary>
        private float m_avgQualityValue;

        /// <summary>
        /// "OK", "-", or the joined reader evaluations; null when the station has no values.
        /// </summary>
        private string m_qualLoggerEvaluation;

        #endregion

        #region Constructor

        private QualityLoggerDataStation()
        {
        }

        #endregion

        #region Public methods

        public ushort MinQualityValue
        {
            get { return m_minQualityValue; }
        }

        public ushort MaxQualityValue
        {
            get { return m_maxQualityValue; }
        }

        public float AvgQualityValue
        {
            get { return m_avgQualityValue; }
        }
              
        public string QualLoggerEvaluation
        {
            get { return m_qualLoggerEvaluation; }
        }

        public Image QualLoggerImage
        {
            get { return m_qualLoggerImage; }
        }

        /// <summary>
        /// Returns the same image as QualLoggerImage.
        /// </summary>
        public Image QualLevelImage
        {
            get { return m_qualLoggerImage; }
        }

        public static QualityLoggerDataStation GetQualityLoggerData(ushort address, QualityLoggerFileReader fileReader, Size imageSize, ushort qualityThreshold)
        {
            QualityLoggerDataStation qualityLoggerData = new QualityLoggerDataStation();
            qualityLoggerData.Initialize(address, fileReader, imageSize, qualityThreshold);
            return qualityLoggerData;
        }

        public static QualityLoggerDataStation GetQualityLoggerData(ushort address, QualityLoggerFileReader fileReader, ushort qualityThreshold)
        {
            return GetQualityLoggerData(address, fileReader, Size.Empty, qualityThreshold);
        }

        #endregion

        #region Private methods

        private void Initialize(ushort address, QualityLoggerFileReader fileReader, Size imageSize, ushort qualityThreshold)
        {
            // Set before QualityLogValues is read so the fetched list belongs to this address; the
            // reader keeps this selection afterwards.
            fileReader.SelectedStation = address;
            List<QualityLoggerValue> qualLogValues = fileReader.QualityLogValues;
            if (qualLogValues != null && qualLogValues.Count > 0)
            {
                // The first entry that is neither 65535 nor 65534 seeds min and max, so those two
                // values never enter the statistics.
                QualityLoggerValue firstValue = qualLogValues.Find(qualLogValue => qualLogValue.QualityValue != 65535 && qualLogValue.QualityValue != 65534);
                if (firstValue != null)
                {
                    m_minQualityValue = firstValue.QualityValue;
                    m_maxQualityValue = firstValue.QualityValue;
                    int firstIndex = qualLogValues.IndexOf(firstValue);
                    int numOfValidValuesUsed = 0;
                    // The loop starts at the seed and counts it once, e.g. 65535, 40, 60, 65534,
                    // 50 gives min 40, max 60, and sum 150 over 3 values, so the average is 50.
                    for (int i = firstIndex; i < qualLogValues.Count; i++)
                    {
                        if (qualLogValues[i].QualityValue != 65535 && qualLogValues[i].QualityValue != 65534)
                        {
                            // else-if is enough because one value cannot be both above max and
                            // below min.
                            if (qualLogValues[i].QualityValue > m_maxQualityValue)
                            {
                                m_maxQualityValue = qualLogValues[i].QualityValue;
                            }
                            else if (qualLogValues[i].QualityValue < m_minQualityValue)
                            {
                                m_minQualityValue = qualLogValues[i].QualityValue;
                            }
                            m_avgQualityValue += qualLogValues[i].QualityValue;
                            numOfValidValuesUsed++;
                        }
                    }
                    // The count is at least 1 here because the seed itself passes the filter.
                    m_avgQualityValue = m_avgQualityValue / numOfValidValuesUsed;
                }
                else
                {
                    // When every entry is excluded, the first raw entry is reported as min, max
                    // and average.
                    m_minQualityValue = qualLogValues[0].QualityValue;
                    m_maxQualityValue = qualLogValues[0].QualityValue;

                    m_avgQualityValue = qualLogValues[0].QualityValue;
                }
                // A null critical value means auto evaluation is off, and the text becomes "-".
                if (fileReader.CriticalValue != null)
                {
                    StringBuilder temp = new StringBuilder();
                    // Each non-empty reader evaluation is appended after its short label, in the
                    // order not-measured, timeout, below setpoint, separated by ", ".
                    string tempEvaluation = fileReader.EvalNotMeasured;
                    if (string.IsNullOrEmpty(tempEvaluation) == false)
                    {
                        temp.Append(Translation.QualogEvalNotMeasuredShort);
                        temp.Append(tempEvaluation);
                    }
                    tempEvaluation = fileReader.EvalTimeout;
                    if (string.IsNullOrEmpty(tempEvaluation) == false)
                    {
                        if (temp.Length > 0)
                        {
                            temp.Append(", ");
                        }

                        temp.Append(Translation.QualogEvalTimeoutShort);
                        temp.Append(tempEvaluation);
                    }
                    tempEvaluation = fileReader.EvalBelowSetPoint;
                    if (string.IsNullOrEmpty(tempEvaluation) == false)
                    {
                        if (temp.Length > 0)
                        {
                            temp.Append(", ");
                        }

                        // This label comes from the tool's own Translation class, unlike the two
                        // above, which use the common resources.
                        temp.Append(TorsaZo.ToolBC600.Resources.Translation.QualogEvalBelowSetpointShort);
                        temp.Append(tempEvaluation);
                    }
                    // An empty builder means no evaluation reported anything, so the station is
                    // "OK".
                    if (temp.Length > 0)
                    {
                        m_qualLoggerEvaluation = temp.ToString();
                    }
                    else
                    {
                        m_qualLoggerEvaluation = "OK";
                    }
                }
                else
                {
                    m_qualLoggerEvaluation = "-";
                }

                // Rendered only when a size was passed; the renderer receives every value,
                // including excluded ones, plus the header start time, interval, threshold and two
                // tool-type flags.
                if (imageSize.IsEmpty == false)
                {
                    m_qualLoggerImage = NetworkDataImageRenderer.RenderStationQualityLogImage(imageSize, qualLogValues, fileReader.LoggerFileHeader.Header.StartTimeDateTime,
                        fileReader.LoggerFileHeader.TimeInterval, qualityThreshold, (fileReader.ToolType == ToolType.BC600 || fileReader.ToolType == ToolType.BC4x0),
                        fileReader.ToolType == ToolType.BC600 || fileReader.ToolType == ToolType.PBT3);
                }
            }
        }

        #endregion
    }
}
