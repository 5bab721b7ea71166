/*
 * Supplies the data for the "CustomerInfo.rdlc" report: tester and customer contact fields read
 * from ReportCommonSettings, visibility flags, and the logo as JPEG bytes. Contact fields are read
 * through the settings object on every access. The logo is found by matching the report entry in
 * the branding settings, then loaded from the images root and re-encoded on each read.
 */
using TorsaZo.Configuration;
using TorsaZo.Configuration.Definitions;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace TorsaZo.Core.Reports
{
    public class CustomerReportData
    {
        #region CONSTANTS

        /// <summary>
        /// Compared with each branding Report's Draft to find the entry whose logo belongs to this
        /// report.
        /// </summary>
        private const String CUSTOMER_INFO_REPORT = "CustomerInfo.rdlc";

        #endregion
        
        #region FIELDS
        private ReportCommonSettings m_bcrDataSettings;
        private bool m_bCustomerData;
        private bool m_bTesterData;

        #endregion

        #region CONSTRUCTORS

        public CustomerReportData(ReportCommonSettings bcrDataSettings, bool bCustomerData, bool bTesterData)
        {
            m_bcrDataSettings = bcrDataSettings;
            m_bCustomerData = bCustomerData;
            m_bTesterData = bTesterData;
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Inverted: the customer section is visible when the flag passed to the constructor is
        /// false.
        /// </summary>
        public bool IsVisibleCustomerData { get { return !m_bCustomerData; } }

        /// <summary>
        /// Inverted like IsVisibleCustomerData.
        /// </summary>
        public bool IsVisibleTesterData { get { return !m_bTesterData; } }

        public Byte[] LogoImg
        {
            get
            {
                    string nameOfLogoImg = String.Empty;
                    var reports = BrandingSettings.Instance.GetBrandingLanguage().Reports.Report;
                    foreach (Report report in reports)
                    {
                        // The first matching entry wins; if none matches, nameOfLogoImg stays
                        // empty.
                        if (report.Draft == CustomerReportData.CUSTOMER_INFO_REPORT)
                        {
                            nameOfLogoImg = report.FieldbusLogoImg;
                            break;
                        }
                    }

                    // With an empty name this gives the images root folder itself, which
                    // File.Exists reports as false, so the property returns null.
                    nameOfLogoImg = Path.Combine(TorsaZoConfiguration.ImagesRootPath, nameOfLogoImg);

                    if (File.Exists(nameOfLogoImg))
                    {
                        // Opened read-only with FileShare.Delete, so other processes may delete
                        // the file while it is being read.
                        using (FileStream tempImage = new System.IO.FileStream(nameOfLogoImg, FileMode.Open, FileAccess.Read, FileShare.Delete))
                        {
                            if (tempImage.CanRead)
                            {
                                var imgToArray = System.Drawing.Image.FromStream(tempImage);

                                if (imgToArray != null)
                                {
                                    using (var ms = new System.IO.MemoryStream())
                                    {
                                        // Re-encodes whatever format the file has into JPEG, so
                                        // the report always gets JPEG bytes.
                                        imgToArray.Save(ms, ImageFormat.Jpeg);
                                        return ms.ToArray();
                                    }
                                }
                            }
                        }
                    }

                // Reached when the file is missing or no image could be produced; the report gets
                // no logo.
                return null;
            }
        }

        /// <summary>
        /// Read through m_bcrDataSettings on each call, so later changes to the tester data show in
        /// the report.
        /// </summary>
        public String TesterFirma { get { return m_bcrDataSettings.TesterData.Firma; }}
        public String TesterName { get { return m_bcrDataSettings.TesterData.Tester; } }
        public String TesterStreetNumber { get { return m_bcrDataSettings.TesterData.StreetNumber; } }
        public String TesterPostalCode { get { return m_bcrDataSettings.TesterData.CityZIPCode; } }
        public String TesterCountry { get { return m_bcrDataSettings.TesterData.Country; } }
        public String TesterPhone { get { return m_bcrDataSettings.TesterData.Telephone; } }
        public String TesterEmail { get { return m_bcrDataSettings.TesterData.Email; } }
        
        /// <summary>
        /// Customer fields are read live from the settings, like the tester fields.
        /// </summary>
        public String CustomerFirma{ get { return m_bcrDataSettings.CustomerData.Firma; } }
        public String CustomerName { get { return m_bcrDataSettings.CustomerData.Name; } }
        public String CustomerStreetNumber { get { return m_bcrDataSettings.CustomerData.StreetNumber; } }
        public String CustomerPostalCode { get { return m_bcrDataSettings.CustomerData.CityZIPCode; } }
        public String CustomerCountry { get { return m_bcrDataSettings.CustomerData.Country; } }

        #endregion
    }
}
