using System;
using System.Windows.Forms;

namespace TorsaZo.Core.Viewers
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ViewerLicenseAttribute : Attribute
    {
        #region Fields

        private bool m_hasLicenseValidation = true;

        #endregion

        #region Constructors

        public ViewerLicenseAttribute()
        {
            m_hasLicenseValidation = true;
        }

        public ViewerLicenseAttribute(bool hasLicenseValidation)
        {
            m_hasLicenseValidation = hasLicenseValidation;
        }

        #endregion

        #region Properties

        public bool HasLicenseValidation
        {
            get { return m_hasLicenseValidation; }
            set { m_hasLicenseValidation = value; }
        }

        /// <summary>
        /// Returns true, meaning full, when validation is off, the key is missing or the key is
        /// shorter than 16 bytes. Otherwise only the first byte decides: zero means full.
        /// </summary>
        public bool IsLicenseFull(byte[] licenseKey)
        {
            if (!m_hasLicenseValidation || licenseKey == null || licenseKey.Length < 16)
            {
                // The viewer has not been protected with a license or we do not get any license mapping information,
                // let us support it fully.
                return true;
            }
            else
            {
                return licenseKey[0] == 0;
            }
        }
        #endregion
    }
}
